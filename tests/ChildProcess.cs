using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Threading;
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
    static void Main(string[] a) {
        System.Threading.ThreadPool.SetMinThreads(32, 32);
        AppDomain.CurrentDomain.AssemblyResolve += (s, e) => {
            string p = Path.Combine(a[0], new AssemblyName(e.Name).Name);
            return File.Exists(p + "".dll"") ? Assembly.LoadFrom(p + "".dll"") : File.Exists(p + "".exe"") ? Assembly.LoadFrom(p + "".exe"") : null; };
        int code = 0;
        try { Assembly.LoadFrom(Path.Combine(a[0], ""Tests.dll"")).GetType(a[1]).GetMethod(a[2]).Invoke(null, null); }
        catch (TargetInvocationException ex) { Console.Error.WriteLine(ex.InnerException); code = 1; }
        // Ends the threads the test left waiting too (a download that never answered, say).
        Environment.Exit(code);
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
            // A home of its own: the file dialogs start in its folders and remember them there,
            // whatever home (or none) the machine gives.
            start.EnvironmentVariables["HOME"] = programFolder;
            using (Process process = Process.Start(start))
            {
                // Read on threads of their own: the thread pool's few workers are needed by the
                // stand-in servers this process runs for the child.
                string error = "";
                Thread errorReader = new Thread(() => error = process.StandardError.ReadToEnd()) { IsBackground = true };
                Thread outputReader = new Thread(() => process.StandardOutput.ReadToEnd()) { IsBackground = true };
                errorReader.Start();
                outputReader.Start();
                // A dialog that nobody answers would keep the child open: give it three minutes.
                bool ended = process.WaitForExit(180000);
                if (!ended) process.Kill();
                process.WaitForExit();
                errorReader.Join(10000);
                Assert.True(ended && process.ExitCode == 0, (ended ? "" : "timed out\n") + error);
            }
        }
    }
}
