using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using Microsoft.CSharp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs a static test method in a child mono process whose executable lies in the given folder,
    /// so that Application.StartupPath (the program's folder, where the settings, components and
    /// downloads go) is that temp folder and not the test host's.
    /// </summary>
    internal static class ChildProcess
    {
        private const string HostSource = @"
using System; using System.IO; using System.Reflection;
class Host {
    static int Main(string[] a) {
        AppDomain.CurrentDomain.AssemblyResolve += (s, e) => {
            string p = Path.Combine(a[0], new AssemblyName(e.Name).Name);
            return File.Exists(p + "".dll"") ? Assembly.LoadFrom(p + "".dll"") : File.Exists(p + "".exe"") ? Assembly.LoadFrom(p + "".exe"") : null; };
        try { Assembly.LoadFrom(Path.Combine(a[0], ""Tests.dll"")).GetType(a[1]).GetMethod(a[2]).Invoke(null, null); return 0; }
        catch (TargetInvocationException ex) { Console.Error.WriteLine(ex.InnerException); return 1; }
    }
}";

        public static void Run(string programFolder, Type type, string method)
        {
            Directory.CreateDirectory(programFolder);
            CompilerParameters options = new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(programFolder, "host.exe") };
            CompilerResults compiled = new CSharpCodeProvider().CompileAssemblyFromSource(options, HostSource);
            Assert.Empty(compiled.Errors);
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + options.OutputAssembly + "\" \"" + AppDomain.CurrentDomain.BaseDirectory + "\" " + type.FullName + " " + method);
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            start.RedirectStandardOutput = true;
            using (Process process = Process.Start(start))
            {
                // A dialog that nobody answers would keep the child open: give it three minutes.
                System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
                process.StandardOutput.ReadToEndAsync();
                bool ended = process.WaitForExit(180000);
                if (!ended) process.Kill();
                process.WaitForExit();
                Assert.True(ended && process.ExitCode == 0, (ended ? "" : "timed out\n") + (error.Wait(10000) ? error.Result : ""));
            }
        }
    }
}
