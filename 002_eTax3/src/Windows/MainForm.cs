/*
 * Hosts a web page in an embedded browser and acts as that page's local back end. The form
 * registers itself as a browser event sink. When the page sets its title to a command followed by
 * a marker, TitleChange extracts the command and DispatchCommand routes it to one handler. Each
 * handler first pulls four values from script functions on the page through InitializeParams and
 * reads named fields from the parameter XML with GetParam. It then works on enterprise folders,
 * report files, XML declare-state files or OLE DB databases, and answers by calling a page script
 * function through CallScript. The in-memory EnterpriseUserInfos table, rebuilt by InitData, maps
 * each folder name to its path and storage type, and the file and database helpers look folders up
 * there.
 */
namespace eTax3.Windows
{
	using System;
	using System.Windows;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
	using System.Data.OleDb;
	using System.Data;
	using eTax3.Facade;
	using SHDocVw;
	using System.Diagnostics;
	using System.Runtime.InteropServices;
	using System.IO;
	using Microsoft.Win32;
	
	/// <summary>
	/// MainForm 的摘要说明。
	/// </summary>
	public class MainForm : System.Windows.Forms.Form, DWebBrowserEvents2
	{
		#region 定义不执行脚本的方法
		/// <summary>
		/// The form passes itself to the browser's event connection point in MainForm_Load, so it
		/// has to implement the DWebBrowserEvents2 members. These bodies are empty, so those events
		/// are ignored and only the public TitleChange method further down reacts to the page.
		/// </summary>
		public void NavigateComplete2(object pDisp,ref object URL){}
		public void DocumentComplete(object pDisp,ref object URL){}
		public void BeforeNavigate2(object sender,ref object URL,ref object Flags,ref object TargetFrameName,ref object PostData,ref object Headers,ref bool Cancel){}
		public void NewWindow3(ref object ppDisp,ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl){}
		public void FileDownload(ref bool Cancel){}
		public void ClientToHostWindow(ref int CX,ref int CY){}
		public void BeforeNavigate(String URL, int Flags, String TargetFrameName, ref Object PostData, String Headers, ref bool Cancel){}
		public void PropertyChange(String Property){}
		public void NavigateComplete(String URL){}
		public void DownloadComplete(){}
		public void WindowActivate(){}
		public void FrameBeforeNavigate(String URL, int Flags, String TargetFrameName, ref Object PostData, String Headers, ref bool Cancel){}
		public void NewWindow(String URL, int Flags, String TargetFrameName, ref Object PostData, String Headers, ref bool Processed){}
		public void FrameNewWindow(String URL, int Flags, String TargetFrameName, ref Object PostData, String Headers, ref bool Processed){}
		public void RedirectXDomainBlocked(object o, ref object a, ref object b, ref object c, ref object d){}
		public void ThirdPartyUrlBlocked(ref object a, uint b){}
		public void NewProcess(int a, object b, ref bool c){}
		public void DownloadBegin(){}
		public void WindowMove(){}
		public void WindowResize(){}
		public void Quit(ref bool Cancel){}
		public void ProgressChange(int Progress, int ProgressMax){}
		public void StatusTextChange(String Text){}
		public void CommandStateChange(int Command, bool Enable){}
		public void FrameNavigateComplete(String URL){}
		public void NavigateError(object a, ref object b, ref object c, ref object d, ref bool e){}
		public void NewWindow2(ref object a, ref bool b){}
		public void OnFullScreen(bool a){}
		public void OnMenuBar(bool a){}
		public void OnQuit(){}
		public void OnStatusBar(bool a){}
		public void OnTheaterMode(bool a){}
		public void OnToolBar(bool a){}
		public void OnVisible(bool a){}
		public void PrintTemplateInstantiation(object a){}
		public void PrintTemplateTeardown(object a){}
		public void PrivacyImpactedStateChange(bool a){}
		public void SetSecureLockIcon(int a){}
		public void UpdatePageStatus(object a, ref object b, ref object c){}
		public void WindowClosing(bool a, ref bool b){}
		public void WindowSetHeight(int a){}
		public void WindowSetLeft(int a){}
		public void WindowSetResizable(bool a){}
		public void WindowSetTop(int a){}
		public void WindowSetWidth(int a){}
		public void FileDownload(bool a, ref bool b){}
		public void WindowStateChanged(uint a, uint b){}
		public void SetPhishingFilterStatus(int a){}
		#endregion
		#region  定义顶级菜单和其关联的事件 
		/// <summary>
		/// Docked to fill the form. The page's title changes arrive from this control, and every
		/// navigation in this class goes through it.
		/// </summary>
		private AxSHDocVw.AxWebBrowser webBrowser;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		/// <summary>
		/// Stays null. InitializeComponent adds nothing to it and the constructor sets it to null
		/// again, so the check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		/// <summary>
		/// Connection point of the browser's DWebBrowserEvents2 interface, found in MainForm_Load.
		/// DocCookie holds the registration cookie that Advise returns and stays -1 until then.
		/// </summary>
		private UCOMIConnectionPoint connectionPoint;
		private int DocCookie;
		/// <summary>
		/// One table with six columns, created in MainForm_Load. InitData fills it in the row order
		/// folder name, taxpayer code, taxpayer name, folder path, storage type, password. Every
		/// helper that takes dirName reads its path and storage type from here, so a folder unknown
		/// to this table makes those helpers report failure.
		/// </summary>
		private DataSet EnterpriseUserInfos;
		/// <summary>
		/// Set by OnSetStorageMode and reset to false on load. It decides whether InitData also
		/// lists folders holding UpdateData.xml, and which storage type and initial contents
		/// SaveEnterprise gives a new folder.
		/// </summary>
		private bool storeRecord;
		/// <summary>
		/// Name text set by OnSetSaveState and placed at the start of the prompt in
		/// MainForm_Closing.
		/// </summary>
		private string returnState;
		/// <summary>
		/// Becomes false when the page reports an unsaved state through OnSetSaveState, and closing
		/// then asks for confirmation. It starts true, so the form closes without a prompt until
		/// the page reports otherwise.
		/// </summary>
		private bool UpdateSuccess;
		/// <summary>
		/// Progress window that DownLoad and setupdatelog use. Both check it for null and disposal
		/// first, and the constructor leaves it null.
		/// </summary>
		private UpdateForm updateform;
		/// <summary>
		/// commandParams, commandReportCode and commandContent are overwritten by InitializeParams
		/// before each command. Handlers read them, and CallScript sends the first two back
		/// unchanged together with redirecttimes.
		/// </summary>
		private string commandParams;
		/// <summary>
		/// Produced by int.Parse from a page value, so a non-numeric value throws inside
		/// InitializeParams and aborts the command.
		/// </summary>
		private int redirecttimes;
		private string commandReportCode;
		private string commandContent;

		/// <summary>
		/// Native export that returns the disk serial as a string. OnGetClientInfo and
		/// SendHardDiskSerial call it; if the library cannot be loaded, the call throws, and in
		/// OnGetClientInfo that ends in DispatchCommand's message box.
		/// </summary>
		[DllImport("ProcessorInfo.dll", EntryPoint="GetHDiskSN")]
		private static extern  string GetHDiskSN();		
		/// <summary>
		/// Builds the controls and puts every command field into an empty start state. The
		/// enterprise table and the event sink are set up later in MainForm_Load.
		/// </summary>
		public MainForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			components = null;
			// -1 marks that no Advise registration has been made yet.
			this.DocCookie=-1;
			this.storeRecord=false;	
			this.returnState="";
			// Starting true means no unsaved work is assumed, so MainForm_Closing does not prompt.
			this.UpdateSuccess=true;
			this.updateform=null;
			this.commandParams="";
			this.redirecttimes=0;
			this.commandReportCode="";
			this.commandContent="";
		}
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.webBrowser = new AxSHDocVw.AxWebBrowser();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.webBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.Enabled = true;
			this.webBrowser.Location = new System.Drawing.Point(0, 0);
			this.webBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("webBrowser.OcxState")));
			this.webBrowser.Size = new System.Drawing.Size(576, 439);
			this.webBrowser.TabIndex = 0;
			this.webBrowser.TitleChange += new AxSHDocVw.DWebBrowserEvents2_TitleChangeEventHandler(this.webBrowser_TitleChange);
			this.webBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.webBrowser_NavigateComplete2);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem1,
																					   this.menuItem4});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItem6,
																					  this.menuItem7,
																					  this.menuItem3,
																					  this.menuItem10,
																					  this.menuItem9,
																					  this.menuItem11});
			this.menuItem1.Text = "页面";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 0;
			this.menuItem6.Text = "备份";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 1;
			this.menuItem7.Text = "恢复";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "-";
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 3;
			this.menuItem10.Text = "服务器地址";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 4;
			this.menuItem9.Text = StringResources.NativeMemory.VfhxylqfQP(38572);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 5;
			this.menuItem11.Text = StringResources.NativeMemory.VfhxylqfQP(38578);
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					   this.menuItem13,
																					   this.menuItem12});
			this.menuItem4.Text = "视图";
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 0;
			this.menuItem13.Text = StringResources.NativeMemory.VfhxylqfQP(38594);
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Checked = true;
			this.menuItem12.Index = 1;
			this.menuItem12.Text = "WEB版本";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(576, 439);
			this.Controls.Add(this.webBrowser);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.Text = "电子申报";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.webBrowser)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// 应用程序的主入口点。
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Runs the message loop until the form closes. The hosted ActiveX browser needs the
			// single-threaded apartment that the attribute above sets.
			Application.Run(new MainForm());
		}

		#region 定义顶级菜单和其关联的事件 
		/// <summary>
		/// Does nothing. Page commands are handled by the TitleChange sink method that
		/// MainForm_Load registers through the connection point.
		/// </summary>
		private void webBrowser_TitleChange(object sender, AxSHDocVw.DWebBrowserEvents2_TitleChangeEvent e)
		{
		
		}
		#endregion

		/// <summary>
		/// Reports whether the registry flag for runtime 2.0.50727 is set. The three numbers are
		/// substituted into a key-path format from the resources, and OnSetStorageMode returns the
		/// result to the page.
		/// </summary>
		private bool IsFrameworkInstalled()
		{
			int major=2;
			int minor=0;
			int build=50727;
			string keyPath=string.Format(StringResources.NativeMemory.VfhxylqfQP(38774),major.ToString(),minor.ToString(),build.ToString());
			return IsRegistryFlagSet(keyPath,StringResources.NativeMemory.VfhxylqfQP(38888));
		}

		/// <summary>
		/// Opens the key read-only under HKEY_LOCAL_MACHINE and returns true only when the value
		/// exists, is a 32-bit integer and equals 1. A missing key, a missing value, the string "1"
		/// or any other number all give false.
		/// </summary>
		private static bool IsRegistryFlagSet(string keyPath,string valueName)
		{
			// A null key from OpenSubKey is allowed in a using statement; Dispose is simply not
			// called on it.
			using(RegistryKey key=Registry.LocalMachine.OpenSubKey(keyPath,false))
			{
				object value=null;
				if(key!=null)value=key.GetValue(valueName);
				// The "is int" test alone already fails for null, so the first check changes
				// nothing.
				return value!=null && value is int && (int)value==1;
			}
		}

		/// <summary>
		/// Sets up per-session state in an order the rest of the class depends on. The enterprise
		/// table must exist before any page command runs, and the event sink must be registered
		/// before the first Navigate so the first page's title changes reach TitleChange.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			this.EnterpriseUserInfos=new DataSet();
			// Storage mode starts false on every load; only OnSetStorageMode switches it on.
			this.storeRecord=false;
			// Table 0 is the only table. Every lookup in this class uses Tables[0], and InitData
			// adds its rows in the column order created here.
			this.EnterpriseUserInfos.Tables.Add(StringResources.NativeMemory.VfhxylqfQP(38906));
			this.EnterpriseUserInfos.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(38918));
			this.EnterpriseUserInfos.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(38926));
			this.EnterpriseUserInfos.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(38940));
			this.EnterpriseUserInfos.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(38954));
			this.EnterpriseUserInfos.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(38966));
			this.EnterpriseUserInfos.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(38978));
			// Loads the running executable's assembly to read its four-part version, which goes
			// into the window title between two resource strings.
			System.Reflection.Assembly assembly=System.Reflection.Assembly.LoadFrom(Application.ExecutablePath);
			string version=assembly.GetName().Version.ToString();
			this.Text=StringResources.NativeMemory.VfhxylqfQP(38990)+version+StringResources.NativeMemory.VfhxylqfQP(39022);
			this.DocCookie=-1;
			// GetOcx returns the hosted browser's COM object, which exists once the control has
			// been created, as it is by Load. The cast gives access to the object's event
			// connection points.
			UCOMIConnectionPointContainer container=(UCOMIConnectionPointContainer)this.webBrowser.GetOcx();
			Guid guid=typeof(DWebBrowserEvents2).GUID;
			container.FindConnectionPoint(ref guid,out this.connectionPoint);
			// Advise routes DWebBrowserEvents2 calls to this form's methods and returns the cookie
			// into DocCookie. From here on, the public TitleChange method receives each title
			// change of the page.
			this.connectionPoint.Advise(this,out this.DocCookie);
			string localUrl=Application.StartupPath+StringResources.NativeMemory.VfhxylqfQP(39028);
			// The local view item is enabled only when the local start file exists at load time,
			// so menuItem13_Click can run only in that case.
			if(!File.Exists(localUrl))this.menuItem13.Enabled=false;
			else this.menuItem13.Enabled=true;
			// The server address from SystemArgsManager followed by a fixed page suffix from the
			// resources.
			string webUrl=new SystemArgsManager().GetServerAddr()+StringResources.NativeMemory.VfhxylqfQP(39072);
			SystemArgsManager.ViewType view=new SystemArgsManager().GetLastView();
			// Missing.Value fills Navigate's four optional COM arguments.
			object missing=System.Reflection.Missing.Value;
			// Picks the start page. The web view goes to the server page, and the local view goes
			// to the local file only if that file exists. Any other case falls back to the server
			// page and checks the web item. Example: the last view was local but the file is gone,
			// so menuItem13 was disabled above and the final branch loads the server page.
			if(view==SystemArgsManager.ViewType.Web版本)
			{
				this.menuItem12.Checked=true;
				this.menuItem13.Checked=false;
				this.webBrowser.Navigate(webUrl,ref missing,ref missing,ref missing,ref missing);
			}
			else if(view==SystemArgsManager.ViewType.虚拟场景版 && this.menuItem13.Enabled)
			{
				this.menuItem13.Checked=true;
				this.menuItem12.Checked=false;
				this.webBrowser.Navigate(localUrl,ref missing,ref missing,ref missing,ref missing);
			}
			else
			{
				this.menuItem12.Checked=true;
				this.menuItem13.Checked=false;
				this.webBrowser.Navigate(webUrl,ref missing,ref missing,ref missing,ref missing);
			}
		}

		#region 地方所属性

		/// <summary>
		/// Writes the downloaded bytes to FileName and closes the progress window if it is still
		/// open. It then starts the file with its associated program and blocks until that process
		/// exits, so the form does not respond in the meantime.
		/// </summary>
		private void DownLoad(byte[] Content,string FileName)
		{

			// Forward slashes become backslashes, e.g. "update/setup.exe" becomes
			// "update\setup.exe".
			FileName=FileName.Replace("/","\\");
			
			// Deleting first means OpenOrCreate always starts from an empty file; otherwise a
			// shorter download would leave old bytes at the end.
			if(File.Exists(FileName))File.Delete(FileName);
			FileStream stream=new FileStream(FileName,FileMode.OpenOrCreate,FileAccess.ReadWrite,FileShare.ReadWrite);
			stream.Write(Content,0,Content.Length);
			stream.Flush();
			stream.Close();
			// The window is closed only while it still exists and is not being torn down.
			if(this.updateform!=null && !this.updateform.IsDisposed && ! this.updateform.Disposing)
				this.updateform.Close();
			Process myprocess=new Process();
			// A start info holding just a file name lets the shell open the file with the program
			// associated with its extension.
			myprocess.StartInfo=new System.Diagnostics.ProcessStartInfo(FileName);
			myprocess.Start();
			// WaitForExit has no timeout, so DownLoad returns only when the started program ends.
			myprocess.WaitForExit();

		}
		/// <summary>
		/// 为升级log添加独特的显示方式
		/// </summary>
		/// <param name="done">已下载的大小</param>
		/// <param name="total">总大小</param>
		private void setupdatelog(int done,int total)
		{

			// A total of -1 means the size is unknown, and a missing or disposed window leaves
			// nowhere to show progress; both skip the update. A total of 0 is not filtered and
			// makes the decimal division below throw.
			if(total==-1 || this.updateform==null || this.updateform.IsDisposed || this.updateform.Disposing)
				return;
			// Computed in decimal and rounded to two places. Example: done 1536 of total 4096
			// gives 37.5.
			decimal percent=System.Math.Round((decimal)done*100/total,2);
			// "##0.00" always prints two decimals and at least one integer digit, so 37.5 shows as
			// 37.50 and 0.5 as 0.50.
			this.updateform.SetProgress("下载进度:"+percent.ToString("##0.00")+StringResources.NativeMemory.VfhxylqfQP(39142),total,done,total,done);
		}

		/// <summary>
		/// One-shot tick handler. It stops the timer that raised the event and detaches itself, so
		/// it runs once per subscription.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Timer t=(System.Windows.Forms.Timer)sender;
			t.Stop();
			t.Tick-=new EventHandler(this.timer1_Tick);
		}

		#endregion

		private void webBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
		{
		}
		/// <summary>
		/// Rebuilds the enterprise table from disk. Each subfolder of StartupPath\EnterpriseData
		/// that holds an EnterpriseInfo.mdb gives one row read from its BasicTable. When
		/// storeRecord is on, a folder's UpdateData.xml can also add a row or relabel one.
		/// OnGetClientInfo is the only caller, so the table matches the disk as of the last
		/// client-info request plus later SaveEnterprise additions.
		/// </summary>
		private void InitData()
		{
			// Clearing first means rows added by SaveEnterprise since the last call are dropped
			// and then re-read from their folders.
			this.EnterpriseUserInfos.Tables[0].Rows.Clear();

			string sConn="Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
			string connStr="";
			// GetDirectories runs outside the per-folder try, so a missing EnterpriseData folder
			// throws up to DispatchCommand.
			string [] myDirs=Directory.GetDirectories(Application.StartupPath+"\\EnterpriseData");
			for(int i=0;i<myDirs.Length;i++)
			{

				// Any failure inside one folder skips the rest of that folder and moves on to the
				// next. Examples are an unreadable database, an empty BasicTable or malformed XML.
				try
				{
					string dbPath=myDirs[i]+"\\EnterpriseInfo.mdb";
					// Last path segment, e.g. C:\eTax\EnterpriseData\ABC gives ABC. It is stored
					// as the row's first value.
					string dirName=myDirs[i].Substring(myDirs[i].LastIndexOf("\\")+1,myDirs[i].Length-(myDirs[i].LastIndexOf("\\")+1));
					if(File.Exists(dbPath))
					{
						// The Jet provider text in sConn and the folder path are joined with
						// resource strings into one connection string.
						connStr=string.Concat(StringResources.NativeMemory.VfhxylqfQP(39242),sConn,StringResources.NativeMemory.VfhxylqfQP(39302),myDirs[i],StringResources.NativeMemory.VfhxylqfQP(39332));
						string strSql="Select * from BasicTable";
						DataSet myDataSet=new DataSet();
							
						OleDbDataAdapter myAdapter=new OleDbDataAdapter(strSql,connStr);
						myAdapter.Fill(myDataSet);
						
						// Only the first row of BasicTable is read. Only the taxpayer code is
						// trimmed, which keeps it matching the trimmed code from UpdateData.xml in
						// the Select below.
						string NSRBM=myDataSet.Tables[0].Rows[0]["纳税人识别号"].ToString().Trim();
						string password=myDataSet.Tables[0].Rows[0]["用户口令"].ToString();
						string NSRMC=myDataSet.Tables[0].Rows[0]["纳税人名称"].ToString();
						string UPURL=myDirs[i];
						string DataType=StringResources.NativeMemory.VfhxylqfQP(39516);
						// Values follow the column order set in MainForm_Load, ending with the
						// stored password.
						this.EnterpriseUserInfos.Tables[0].Rows.Add(new object[]{dirName,NSRBM,NSRMC,UPURL,DataType,password});
					}
					//再判断是不是已经创建了Update数据文件夹
					string UpdateDataFilePath=myDirs[i]+"\\UpdateData.xml";
					
					// The update file counts only when storeRecord is true, and after a database
					// row for the same folder has been handled.
					if(File.Exists(UpdateDataFilePath) && this.storeRecord)
					{
						DataSet MyUpdateData=new DataSet();
						string UpdateData=eTaxFileManager.Read(UpdateDataFilePath);
						StringReader sr=new StringReader(UpdateData);
						MyUpdateData.ReadXml(sr,XmlReadMode.Auto);
						string NSRBM=MyUpdateData.Tables[0].Rows[0]["TaxpayerCode"].ToString().Trim();
						string NSRMC=MyUpdateData.Tables[0].Rows[0]["RegisterName"].ToString();
						string FZR=MyUpdateData.Tables[0].Rows[0]["Linkman"].ToString();
						string UPURL=myDirs[i];
						string DataType=StringResources.NativeMemory.VfhxylqfQP(39580);

						// A taxpayer code already listed keeps its row, but a Type of 更新 is
						// changed to 下载. A new code gets a row with five values, which leaves the
						// sixth column null.
						DataRow[] myRow=this.EnterpriseUserInfos.Tables[0].Select("NSRBM='"+NSRBM+"'");
						if(myRow.Length==0)
							this.EnterpriseUserInfos.Tables[0].Rows.Add(new object[]{dirName,NSRBM,NSRMC,UPURL,DataType});
						else if(myRow[0]["Type"].ToString()=="更新")
							myRow[0]["Type"]="下载";
					}
				}
				catch
				{
					
				}

			}
		}

		/// <summary>
		/// Sink method called through the connection point on every title change. It ignores Text
		/// and reads the live document title, taking everything before the first occurrence of a
		/// marker string as the command. Example: a title of CMD followed by the marker and more
		/// text yields CMD, while a title without the marker is ignored, so ordinary titles do
		/// nothing.
		/// </summary>
		public void TitleChange(string Text)
		{
			// The cast and the title read run outside DispatchCommand's try, so a failure here
			// does not become a message box.
			mshtml.HTMLDocumentClass doc=(mshtml.HTMLDocumentClass)this.webBrowser.Document;
			int index=doc.title.IndexOf(StringResources.NativeMemory.VfhxylqfQP(39658));
			string command="";
			if(index!=-1)
			{
				command=doc.title.Substring(0,index);
				DispatchCommand(command,doc);
			}
		}

		/// <summary>
		/// Compares the command with resource strings in order and calls the first matching
		/// handler. Several strings lead to the same handler: three to OnLoadReportData, two each
		/// to OnSaveReportData, OnDeleteEnterprise and OnQueryDeclareStates. One string calls
		/// GetEnterpriseXml and discards its result. A command that matches nothing is dropped, and
		/// the page gets no reply.
		/// </summary>
		private void DispatchCommand(string command,mshtml.HTMLDocumentClass doc)
		{
			try
			{
				if(command==null)return;
				if(command==StringResources.NativeMemory.VfhxylqfQP(39664))OnGetClientInfo(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39670))OnSaveReportData(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39676))OnExportExcel(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39682))OnImportExcel(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39688))OnQueryDeclareStates(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39694))OnLoadReportData(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39700))OnLoadReportData(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39714))OnDeleteReport(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39720))OnCreateReport(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39726))OnCopyReport(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39732))OnSaveAndReloadReport(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39740))OnSetStorageMode(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39748))OnDeleteEnterprise(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39756))OnAddEnterprise(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39764))OnPreview(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39772))OnPrint(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39780))OnUploadDeclaration(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39788))OnSaveReportProperties(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39796))OnSaveReportData(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39804))GetEnterpriseXml();
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39812))OnDeleteEnterprise(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39820))OnUpdateEnterprise(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39828))OnQueryDeclareStates(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39836))OnDeleteDeclareState(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39844))OnSetReportProperties(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39852))OnLoadReportData(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39860))OnRemoveDeclareState(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39868))OnSaveReportContent(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39876))OnCheckUpdate(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39884))OnQueryUpload(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39892))OnSetSaveState(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39900))OnGetReaderPath(doc);
				else if(command==StringResources.NativeMemory.VfhxylqfQP(39908))OnOpenFile(doc);
			}
			catch(Exception err)
			{
				// Any exception from a handler ends here as a message box, including a missing
				// parameter from GetParam or a failed parse in InitializeParams. The page's script
				// callback is then not called for that command.
				MessageBox.Show(StringResources.NativeMemory.VfhxylqfQP(39916)+err.Message);
			}
		}

		/// <summary>
		/// Invokes the named global script function of the page with six arguments in a fixed
		/// order. The first three are the report code, redirect count and parameter XML read by
		/// InitializeParams; then come this command's state, message and data. Every handler that
		/// replies goes through here, so changing the order changes what each page callback
		/// receives.
		/// </summary>
		private void CallScript(mshtml.HTMLDocumentClass doc,string method,string state,string message,string data)
		{
			object[] args={this.commandReportCode,this.redirecttimes,this.commandParams,state,message,data};
			// Late-bound call through the script object's IDispatch. An unknown function name or a
			// script error throws back into the calling handler.
			doc.Script.GetType().InvokeMember(method,System.Reflection.BindingFlags.InvokeMethod,null,doc.Script,args);
		}

		/// <summary>
		/// Sets storeRecord from one page parameter and replies with whether the runtime registry
		/// flag is set.
		/// </summary>
		private void OnSetStorageMode(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string state=StringResources.NativeMemory.VfhxylqfQP(39926);
			string message="";
			string data="";
			string storeMode=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(39934));
			// An empty value gives false. Otherwise bool.Parse accepts True or False in any letter
			// case and throws on anything else, e.g. "1", which ends the command in
			// DispatchCommand.
			this.storeRecord=!(storeMode=="") && bool.Parse(storeMode);
			// Sent as "True" or "False", the text of bool.ToString.
			data=IsFrameworkInstalled().ToString();
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(39952),state,message,data);
		}

		/// <summary>
		/// Replies with two XML payloads. message carries seven name and value pairs about this
		/// client built by BuildXml, and data carries the enterprise table freshly rebuilt by
		/// InitData. This is the only caller of InitData, so the folder lookups of other commands
		/// depend on it having run.
		/// </summary>
		private void OnGetClientInfo(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			System.Reflection.Assembly assembly=System.Reflection.Assembly.LoadFrom(Application.ExecutablePath);
			string version=assembly.GetName().Version.ToString();
			string diskSN=GetHDiskSN();
			// Always sent as an empty value.
			string ocx="";
			string startupPath=Application.StartupPath;
			string systemVersion=new SystemArgsManager().GetSystemVersion();
			string serverAddr=new SystemArgsManager().GetServerAddr();
			string osVersion=Environment.OSVersion.Version.ToString();
			string state=StringResources.NativeMemory.VfhxylqfQP(39972);
			string message="";
			string[,] info={
							   {StringResources.NativeMemory.VfhxylqfQP(39980),version},
							   {StringResources.NativeMemory.VfhxylqfQP(39994),diskSN},
							   {StringResources.NativeMemory.VfhxylqfQP(40008),ocx},
							   {StringResources.NativeMemory.VfhxylqfQP(40020),startupPath},
							   {StringResources.NativeMemory.VfhxylqfQP(40038),osVersion},
							   {StringResources.NativeMemory.VfhxylqfQP(40050),serverAddr},
							   {StringResources.NativeMemory.VfhxylqfQP(40064),systemVersion}};
			// items has seven rows here, so BuildXml emits seven name and value entries.
			message=BuildXml(info);
			InitData();
			string data=this.EnterpriseUserInfos.GetXml();
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(40076),state,message,data);
		}

		/// <summary>
		/// Registers an enterprise from page parameters. When no folder name is given, an existing
		/// row with the same taxpayer code supplies it; otherwise a name is derived from the
		/// taxpayer name and made unique. SaveEnterprise then stores the data, and on success the
		/// reply's message holds the folder name and taxpayer code.
		/// </summary>
		private void OnAddEnterprise(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string NSRBM=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40096));
			string NSRMC=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40110));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40124));
			string legalRepresentative=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40132));
			string address=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40144));
			string phone=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40156));
			string password=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40168));
			string state=StringResources.NativeMemory.VfhxylqfQP(40176);
			string message="";
			string data="";
			if(dirName=="")
			{
				// The filter is assembled from resource strings around the raw taxpayer code.
				DataRow[] rows=this.EnterpriseUserInfos.Tables[0].Select(StringResources.NativeMemory.VfhxylqfQP(40184)+NSRBM+StringResources.NativeMemory.VfhxylqfQP(40202));
				if(rows.Length!=0)
					dirName=rows[0][StringResources.NativeMemory.VfhxylqfQP(40208)].ToString();
				else
				{
					// The counter grows on every pass and is appended to the already extended
					// candidate, so the name grows cumulatively. Example with ABC and ABC1 taken:
					// pass 1 finds ABC taken and tries ABC1, pass 2 finds ABC1 taken and tries
					// ABC12, and pass 3 finds ABC12 free and uses it.
					bool searching=true;
					int suffix=1;
					string candidate=NSRMC;
					while(searching)
					{
						DataRow[] found=this.EnterpriseUserInfos.Tables[0].Select(StringResources.NativeMemory.VfhxylqfQP(40216)+candidate+StringResources.NativeMemory.VfhxylqfQP(40228));
						if(found.Length==0)
						{
							searching=false;
							dirName=candidate;
						}
						else candidate+=suffix.ToString();
						suffix++;
					}
				}
			}
			bool ok;
			// Values go in as taxpayer code, name, password, address, phone, legal representative.
			// SaveEnterprise arranges them differently for each storage type.
			SaveEnterprise(dirName,new EnterpriseUserInfo(NSRBM,NSRMC,password,address,phone,legalRepresentative),out ok,out message);
			// A true ok selects the first resource value and false the second; the handlers below
			// use the same pattern.
			state=ok?StringResources.NativeMemory.VfhxylqfQP(40258):StringResources.NativeMemory.VfhxylqfQP(40250);
			if(ok)
			{
				string[,] info={
								   {StringResources.NativeMemory.VfhxylqfQP(40266),dirName},
								   {StringResources.NativeMemory.VfhxylqfQP(40280),NSRBM}};
				message=BuildXml(info);
			}
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(40294),state,message,data);
		}

		/// <summary>
		/// Deletes a period in two steps: first its declare-state entry, then its data file. It can
		/// then load another period for display. The data-file delete leaves state unchanged, but
		/// its failure text replaces message. Example: nextQh empty and both deletes succeeding
		/// give the success state and empty data.
		/// </summary>
		private void OnDeleteReport(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40314));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40328));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40342));
			string nextQh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40350));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40362));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(40374);
			string message="";
			string data="";
			bool ok;
			// If the declare-state entry cannot be removed, the data file is not touched.
			DeleteDeclareState(dirName,reportCode,qh,out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(40390):StringResources.NativeMemory.VfhxylqfQP(40382);
			if(ok)
			{
				bool deleted;
				DeleteReportData(dirName,reportCode,qh,out deleted,out message);
				// When nextQh is set, ok and message describe reading that period, and its XML
				// becomes the reply data.
				if(nextQh!="")data=ReadReportData(dirName,reportCode,nextQh,out ok,out message);
				state=ok?StringResources.NativeMemory.VfhxylqfQP(40406):StringResources.NativeMemory.VfhxylqfQP(40398);
			}
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(40414),state,message,data);
		}

		/// <summary>
		/// Creates a period by saving its properties and then writing its initial content. For four
		/// report codes, the page's content is replaced by the XML schema of a typed personal tax
		/// dataset carrying five extended properties; other codes store the content as sent. The
		/// reply's data is always the content the page sent.
		/// </summary>
		private void OnCreateReport(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40434));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40448));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40462));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40470));
			string version=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40482));
			string startDate=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40494));
			string endDate=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40506));
			string declareState=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40518));
			string dataPath=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40530));
			string hash=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40542));
			string taxType=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40554));
			string memo=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40566));
			string content=this.commandContent;
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(40574);
			string message="";
			string data=this.commandContent;
			if(reportCode==StringResources.NativeMemory.VfhxylqfQP(40582) || reportCode==StringResources.NativeMemory.VfhxylqfQP(40602) || reportCode==StringResources.NativeMemory.VfhxylqfQP(40622) || reportCode==StringResources.NativeMemory.VfhxylqfQP(40642))
			{
				DataSet schema=null;
				// Two of the four codes use the local dataset and the other two the foreign one.
				if(reportCode==StringResources.NativeMemory.VfhxylqfQP(40662) || reportCode==StringResources.NativeMemory.VfhxylqfQP(40682))
					schema=new eTax3.Windows.Schema.LocalPersonalTaxDataset();
				else
					schema=new eTax3.Windows.Schema.ForeignPersonalTaxDataset();
				schema.ExtendedProperties.Add(StringResources.NativeMemory.VfhxylqfQP(40702),StringResources.NativeMemory.VfhxylqfQP(40720));
				schema.ExtendedProperties.Add(StringResources.NativeMemory.VfhxylqfQP(40732),"");
				schema.ExtendedProperties.Add(StringResources.NativeMemory.VfhxylqfQP(40748),StringResources.NativeMemory.VfhxylqfQP(40766));
				schema.ExtendedProperties.Add(StringResources.NativeMemory.VfhxylqfQP(40772),StringResources.NativeMemory.VfhxylqfQP(40792));
				schema.ExtendedProperties.Add(StringResources.NativeMemory.VfhxylqfQP(40798),"");
				content=schema.GetXmlSchema();
			}
			bool ok;
			// Properties go first; if they cannot be saved, no data file is written.
			SaveReportProperties(dirName,new ReportProperties(reportCode,version,qh,startDate,endDate,declareState,dataPath,hash,taxType,memo),out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(40820):StringResources.NativeMemory.VfhxylqfQP(40812);
			if(ok)
			{
				bool written;
				WriteReportData(dirName,reportCode,qh,content,out written,out message);
				// state is overwritten with the write result, so a failed write reports failure
				// even though the properties were saved.
				state=written?StringResources.NativeMemory.VfhxylqfQP(40836):StringResources.NativeMemory.VfhxylqfQP(40828);
			}
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(40844),state,message,data);
		}

		/// <summary>
		/// Copies the data of period sourceQh into period qh. For four report codes, the source
		/// rows get the new start and end dates and are merged into a typed dataset written with
		/// its schema; other codes copy the text unchanged. The new period's properties are then
		/// saved and its data written. The reply's data is the unmodified source XML.
		/// </summary>
		private void OnCopyReport(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40864));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40878));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40892));
			string sourceQh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40900));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40912));
			string version=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40924));
			string startDate=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40936));
			string endDate=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40948));
			string declareState=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40960));
			string dataPath=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40972));
			string hash=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40984));
			string taxType=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(40996));
			string memo=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41008));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(41016);
			string message="";
			string data="";
			string merged="";
			bool ok;
			// Nothing is saved if the source period cannot be read.
			data=ReadReportData(dirName,reportCode,sourceQh,out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(41032):StringResources.NativeMemory.VfhxylqfQP(41024);
			if(ok)
			{
				if(reportCode==StringResources.NativeMemory.VfhxylqfQP(41040) || reportCode==StringResources.NativeMemory.VfhxylqfQP(41060) || reportCode==StringResources.NativeMemory.VfhxylqfQP(41080) || reportCode==StringResources.NativeMemory.VfhxylqfQP(41100))
				{
					StringReader reader=new StringReader(data);
					DataSet target=null;
					if(reportCode==StringResources.NativeMemory.VfhxylqfQP(41120) || reportCode==StringResources.NativeMemory.VfhxylqfQP(41140))
						target=new eTax3.Windows.Schema.LocalPersonalTaxDataset();
					else
						target=new eTax3.Windows.Schema.ForeignPersonalTaxDataset();
					DataSet source=new DataSet();
					// ReadXml infers tables from the data, and Tables[0] must exist, so a source
					// that yields no table throws and ends the command.
					source.ReadXml(reader);
					foreach(DataRow row in source.Tables[0].Rows)
					{
						// Every row gets the new period's dates in two columns, so the copy does
						// not keep the source dates.
						row[StringResources.NativeMemory.VfhxylqfQP(41160)]=startDate;
						row[StringResources.NativeMemory.VfhxylqfQP(41174)]=endDate;
					}
					// With MissingSchemaAction.Ignore, source columns that the typed dataset lacks
					// are dropped instead of added.
					target.Merge(source.Tables[0],true,MissingSchemaAction.Ignore);
					StringWriter writer=new StringWriter();
					// WriteSchema puts the typed dataset's schema in front of the data in the
					// resulting string.
					target.WriteXml(writer,XmlWriteMode.WriteSchema);
					merged=writer.GetStringBuilder().ToString();
				}
				SaveReportProperties(dirName,new ReportProperties(reportCode,version,qh,startDate,endDate,declareState,dataPath,hash,taxType,memo),out ok,out message);
				state=ok?StringResources.NativeMemory.VfhxylqfQP(41196):StringResources.NativeMemory.VfhxylqfQP(41188);
				if(ok)
				{
					bool written;
					// A second set of four code checks chooses between the merged text and the raw
					// source text.
					if(reportCode==StringResources.NativeMemory.VfhxylqfQP(41204) || reportCode==StringResources.NativeMemory.VfhxylqfQP(41224) || reportCode==StringResources.NativeMemory.VfhxylqfQP(41244) || reportCode==StringResources.NativeMemory.VfhxylqfQP(41264))
						WriteReportData(dirName,reportCode,qh,merged,out written,out message);
					else
						WriteReportData(dirName,reportCode,qh,data,out written,out message);
					state=written?StringResources.NativeMemory.VfhxylqfQP(41292):StringResources.NativeMemory.VfhxylqfQP(41284);
				}
			}
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(41300),state,message,data);
		}

		/// <summary>
		/// Saves page content for a period. When the page also sends a declare state, the state is
		/// updated first and the content is written only if that update succeeded. An empty
		/// declareState skips the update, and ok starts true, so the content is written directly.
		/// </summary>
		private void OnSaveReportData(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41320));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41334));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41348));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41356));
			string declareState=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41368));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(41380);
			string message="";
			string content=this.commandContent;
			string data="";
			bool ok=true;
			if(declareState!="")UpdateDeclareState(dirName,reportCode,qh,declareState,out ok,out message);
			if(ok)WriteReportData(dirName,reportCode,qh,content,out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(41396):StringResources.NativeMemory.VfhxylqfQP(41388);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(41404),state,message,data);
		}

		/// <summary>
		/// Writes the current period's content. When nextQh is set and the write succeeded, it also
		/// reads that period and returns its XML as data.
		/// </summary>
		private void OnSaveAndReloadReport(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41424));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41438));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41452));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41460));
			string nextQh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41472));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(41484);
			string message="";
			string content=this.commandContent;
			string data="";
			bool ok;
			WriteReportData(dirName,reportCode,qh,content,out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(41500):StringResources.NativeMemory.VfhxylqfQP(41492);
			// A failed write skips the read and leaves data empty.
			if(ok && nextQh!="")
			{
				data=ReadReportData(dirName,reportCode,nextQh,out ok,out message);
				state=ok?StringResources.NativeMemory.VfhxylqfQP(41516):StringResources.NativeMemory.VfhxylqfQP(41508);
			}
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(41524),state,message,data);
		}

		/// <summary>
		/// Lets the user pick a spreadsheet, reads its first listed sheet over OLE DB into a
		/// DataSet, and returns that DataSet's XML as data. Cancelling sends a separate state with
		/// no data. A read failure sends an error state with the exception text, plus the XML of
		/// whatever was filled.
		/// </summary>
		private void OnImportExcel(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41544));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41558));
			string param3=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41572));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(41588);
			string message="";
			string data="";
			OpenFileDialog dialog=new OpenFileDialog();
			dialog.Filter=StringResources.NativeMemory.VfhxylqfQP(41596);
			dialog.Title=StringResources.NativeMemory.VfhxylqfQP(41640);
			if(dialog.ShowDialog(this)==DialogResult.OK)
			{
				string fileName=dialog.FileName;
				DataSet sheet=new DataSet();
				// The chosen file name sits between two resource strings that form the connection
				// string.
				string connStr=StringResources.NativeMemory.VfhxylqfQP(41670)+fileName+StringResources.NativeMemory.VfhxylqfQP(41764);
				OleDbConnection conn=new OleDbConnection(connStr);
				try
				{
					conn.Open();
					// The schema table lists the tables the provider sees. Only the first row's
					// name is used, so only that sheet is imported.
					DataTable tables=conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables,null);
					string query=StringResources.NativeMemory.VfhxylqfQP(41862)+tables.Rows[0][StringResources.NativeMemory.VfhxylqfQP(41896)].ToString()+StringResources.NativeMemory.VfhxylqfQP(41920);
					OleDbDataAdapter adapter=new OleDbDataAdapter(query,conn);
					adapter.Fill(sheet);
					// Closed here and again in finally; a second Close on an OleDbConnection does
					// nothing.
					conn.Close();
				}
				catch(Exception err)
				{
					state=StringResources.NativeMemory.VfhxylqfQP(41926);
					message=err.Message;
				}
				finally
				{
					conn.Close();
				}
				GC.Collect();
				// GetXml of an empty DataSet still yields a root element, so data is never null
				// here.
				data=sheet.GetXml();
			}
			else state=StringResources.NativeMemory.VfhxylqfQP(41934);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(41942),state,message,data);
		}

		/// <summary>
		/// Asks for a target file and exports the page's content through the exporter that matches
		/// the report code. The checks are separate ifs, so a code matching none of them writes
		/// nothing and still reports the initial state. Cancelling the dialog sends no reply.
		/// </summary>
		private void OnExportExcel(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41962));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41976));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41990));
			string namePrefix=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(41998));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(42018);
			string message="";
			string data="";
			string content=this.commandContent;
			SaveFileDialog dialog=new SaveFileDialog();
			dialog.Filter=StringResources.NativeMemory.VfhxylqfQP(42026);
			dialog.Title=StringResources.NativeMemory.VfhxylqfQP(42070);
			// The suggested name is the page's prefix, the period and a resource suffix, e.g.
			// prefix Tax and period 07 give Tax07 followed by the suffix.
			dialog.FileName=namePrefix+qh+StringResources.NativeMemory.VfhxylqfQP(42100);
			if(dialog.ShowDialog(this)==DialogResult.OK)
			{
				try
				{
					if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42112))new LocalRegiestReport().ExportToExcel(content,dialog.FileName);
					if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42132) || reportCode==StringResources.NativeMemory.VfhxylqfQP(42152))new LocalPersonalTax(qh).ExportToExcel(content,dialog.FileName);
					if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42172))new ForeingRegeistReport().ExportToExcel(content,dialog.FileName);
					if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42192) || reportCode==StringResources.NativeMemory.VfhxylqfQP(42212))new ForeignPersonalTax().ExportToExcel(content,dialog.FileName);
					if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42232))new Insurance().ExportToExcel(content,dialog.FileName);
					// The two PersonalTotalReport codes differ only in the bool passed to the
					// exporter.
					if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42252))new PersonalTotalReport().ExportToExcel(content,dialog.FileName,true);
					if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42272))new PersonalTotalReport().ExportToExcel(content,dialog.FileName,false);
				}
				catch(Exception err)
				{
					state=StringResources.NativeMemory.VfhxylqfQP(42292);
					message=err.Message;
				}
				CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(42300),state,message,data);
			}
		}

		/// <summary>
		/// Prints directly. It has no catch, so a failure reaches DispatchCommand's message box and
		/// the page gets no reply.
		/// </summary>
		private void OnPrint(mshtml.HTMLDocumentClass doc)
		{
			PrintReport(doc,true);
		}

		/// <summary>
		/// Shows a preview. A failure is shown in a message box here, and the page then gets no
		/// reply, because CallScript is the last step of PrintReport.
		/// </summary>
		private void OnPreview(mshtml.HTMLDocumentClass doc)
		{
			try
			{
				PrintReport(doc,false);
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message);
			}
		}

		/// <summary>
		/// Builds a printable document for the report code from the page's content and identity
		/// parameters, then prints it or opens a preview. A code with no matching builder leaves
		/// flexDoc null, so nothing is printed or shown, but the page still gets a reply.
		/// </summary>
		private void PrintReport(mshtml.HTMLDocumentClass doc,bool print)
		{
			InitializeParams(doc);
			string NSRBM=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42320));
			string NSRMC=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42334));
			string FR=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42348));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42356));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(42372);
			string message="";
			string data="";
			string content=this.commandContent;
			FlexPrinter.FlexDoc flexDoc=null;
			if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42380))flexDoc=new LocalRegiestReport().GetPrintDocument(NSRBM,NSRMC,content,qh);
			if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42400) || reportCode==StringResources.NativeMemory.VfhxylqfQP(42420))flexDoc=new LocalPersonalTax(qh).GetPrintDocument(NSRBM,NSRMC,content,qh);
			if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42440))flexDoc=new ForeingRegeistReport().GetPrintDocument(NSRBM,NSRMC,content,qh);
			if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42460) || reportCode==StringResources.NativeMemory.VfhxylqfQP(42480))flexDoc=new ForeignPersonalTax().GetPrintDocument(NSRBM,NSRMC,content,qh);
			// Only the insurance report reads this extra parameter, so the parameter XML needs it
			// only for that code.
			if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42500))
			{
				string DWSBH=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42520));
				flexDoc=new Insurance().GetPrintDocument(content,NSRBM,NSRMC,DWSBH,FR,qh);
			}
			// The bool picks between the two PersonalTotalReport variants, as in the exporter.
			if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42534))flexDoc=new PersonalTotalReport().GetPrintDocument(true,content,NSRBM,NSRMC,FR,qh);
			if(reportCode==StringResources.NativeMemory.VfhxylqfQP(42554))flexDoc=new PersonalTotalReport().GetPrintDocument(false,content,NSRBM,NSRMC,FR,qh);
			if(flexDoc!=null)
			{
				// Show returns at once, so the reply below goes out while the preview is open;
				// Print finishes before the reply.
				if(!print)new eTax3.Controls.PreviewForm(flexDoc).Show();
				else flexDoc.Print();
			}
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(42574),state,message,data);
		}

		/// <summary>
		/// Parses two XML parameters into DataSets and replies to the page. It then opens the
		/// upload dialog modally with those sets, the taxpayer identity, the target address and
		/// three counts.
		/// </summary>
		private void OnUploadDeclaration(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string NSRBM=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42594));
			string p2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42608));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42622));
			string NSRMC=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42630));
			string url=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42638));
			string password=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42648));
			string firstXml=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42662));
			string secondXml=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42678));
			string addCount=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42694));
			string removeCount=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42706));
			string modifyCount=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42722));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(42742);
			string message="";
			string data="";
			StringReader firstReader=new StringReader(firstXml);
			DataSet firstSet=new DataSet();
			// InferSchema builds tables and string columns from the XML itself. An empty or
			// malformed parameter throws before any reply.
			firstSet.ReadXml(firstReader,XmlReadMode.InferSchema);
			StringReader secondReader=new StringReader(secondXml);
			DataSet secondSet=new DataSet();
			secondSet.ReadXml(secondReader,XmlReadMode.InferSchema);
			// The reply goes out before the dialog opens. A non-numeric count makes int.Parse
			// below throw after the page was answered, and the dialog is not shown.
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(42750),state,message,data);
			new DJZ_SB_UploadForm(firstSet,secondSet,qh,NSRBM,password,NSRMC,url,int.Parse(addCount),int.Parse(removeCount),int.Parse(modifyCount)).ShowDialog();
		}

		/// <summary>
		/// Opens the upload query dialog for a taxpayer and address; no reply is sent to the page.
		/// </summary>
		private void OnQueryUpload(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string NSRBM=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42770));
			string url=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42784));
			new DJZ_SB_QueryForm(url,NSRBM).ShowDialog();
		}

		/// <summary>
		/// Records the page's save state without replying. The name goes into the closing prompt.
		/// Only a value that equals the resource string after lower-casing marks the work as
		/// unsaved; any other value marks it saved.
		/// </summary>
		private void OnSetSaveState(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string name=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42794));
			string saved=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42806));
			this.returnState=name;
			this.UpdateSuccess=saved.ToLower()!=StringResources.NativeMemory.VfhxylqfQP(42816);
		}

		/// <summary>
		/// Saves a period's properties and then its content, as OnCreateReport does but without the
		/// schema replacement. The reply echoes the page's content as data.
		/// </summary>
		private void OnSaveReportProperties(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42830));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42844));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42858));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42866));
			string version=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42878));
			string startDate=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42890));
			string endDate=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42902));
			string declareState=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42914));
			string dataPath=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42926));
			string hash=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42938));
			string taxType=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42950));
			string memo=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(42962));
			string content=this.commandContent;
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(42970);
			string message="";
			string data=this.commandContent;
			bool ok;
			SaveReportProperties(dirName,new ReportProperties(reportCode,version,qh,startDate,endDate,declareState,dataPath,hash,taxType,memo),out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(42986):StringResources.NativeMemory.VfhxylqfQP(42978);
			if(ok)
			{
				bool written;
				WriteReportData(dirName,reportCode,qh,content,out written,out message);
				state=written?StringResources.NativeMemory.VfhxylqfQP(43002):StringResources.NativeMemory.VfhxylqfQP(42994);
			}
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(43010),state,message,data);
		}

		/// <summary>
		/// Calls a script function on the current page directly, without InitializeParams. It
		/// passes a fixed report code, 100 as the second value, three empty strings and the disk
		/// serial as data. hardDiskItem_Click calls it.
		/// </summary>
		private void SendHardDiskSerial()
		{
			mshtml.HTMLDocumentClass doc=(mshtml.HTMLDocumentClass)this.webBrowser.Document;
			object[] args={StringResources.NativeMemory.VfhxylqfQP(43030),100,"","","",GetHDiskSN()};
			doc.Script.GetType().InvokeMember(StringResources.NativeMemory.VfhxylqfQP(43054),System.Reflection.BindingFlags.InvokeMethod,null,doc.Script,args);
		}

		/// <summary>
		/// Builds an update window from the page's address, version, description, title and
		/// content. The window is shown modally only when CheckIsUpdate returns true, and the page
		/// is answered after it closes with a fixed state and no message or data.
		/// </summary>
		private void OnCheckUpdate(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string url=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43074));
			string version=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43084));
			string description=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43096));
			string title=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43108));
			string content=this.commandContent;
			UpdateForm form=new UpdateForm(url,version,description,content,title);
			if(form.CheckIsUpdate())form.ShowDialog(this);
			string state=StringResources.NativeMemory.VfhxylqfQP(43122);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(43130),state,"","");
		}

		/// <summary>
		/// Returns the enterprise table as XML.
		/// </summary>
		private string GetEnterpriseXml()
		{
			return this.EnterpriseUserInfos.GetXml();
		}

		/// <summary>
		/// Deletes an enterprise folder and its table row through DeleteEnterprise and reports the
		/// outcome.
		/// </summary>
		private void OnDeleteEnterprise(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43150));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43164));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43178));
			string state=StringResources.NativeMemory.VfhxylqfQP(43186);
			string message="";
			string data="";
			bool ok=true;
			DeleteEnterprise(dirName,out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(43202):StringResources.NativeMemory.VfhxylqfQP(43194);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(43210),state,message,data);
		}

		/// <summary>
		/// Looks up the folder by name, deletes its directory tree if present, and removes the row.
		/// The row is removed even when the directory delete fails, so the folder stays on disk but
		/// is unknown to other commands until InitData runs again. An unknown name changes nothing
		/// and reports success.
		/// </summary>
		private void DeleteEnterprise(string dirName,out bool ok,out string message)
		{
			ok=true;
			message="";
			DataRow[] rows=this.EnterpriseUserInfos.Tables[0].Select(StringResources.NativeMemory.VfhxylqfQP(43230)+dirName+StringResources.NativeMemory.VfhxylqfQP(43242));
			if(rows.Length!=0)
			{
				string path=rows[0][StringResources.NativeMemory.VfhxylqfQP(43248)].ToString();
				if(Directory.Exists(path))
				{
					try
					{
						// The true argument removes all files and subfolders too.
						Directory.Delete(path,true);
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(43260)+err.Message;
					}
				}
				this.EnterpriseUserInfos.Tables[0].Rows.Remove(rows[0]);
			}
		}

		/// <summary>
		/// Saves edited enterprise data for the given folder name through SaveEnterprise. No name
		/// is derived here, so an unknown name makes SaveEnterprise create a new folder and row
		/// under that name.
		/// </summary>
		private void OnUpdateEnterprise(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string NSRBM=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43308));
			string NSRMC=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43322));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43336));
			string legalRepresentative=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43344));
			string address=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43356));
			string phone=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43368));
			string password=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(43380));
			string state=StringResources.NativeMemory.VfhxylqfQP(43388);
			string message="";
			string data="";
			bool ok;
			SaveEnterprise(dirName,new EnterpriseUserInfo(NSRBM,NSRMC,password,address,phone,legalRepresentative),out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(43404):StringResources.NativeMemory.VfhxylqfQP(43396);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(43412),state,message,data);
		}

		/// <summary>
		/// Stores enterprise data in the folder known by dirName, creating the folder and its row
		/// first when the name is unknown. The row's storage type decides the target: one type runs
		/// a parameterized OLE DB command on the folder's database, the other writes a one-row
		/// UpdateData.xml through eTaxFileManager. A new folder gets a template file when
		/// storeRecord is off or a subfolder when it is on, and its storage type follows
		/// storeRecord.
		/// </summary>
		private void SaveEnterprise(string dirName,EnterpriseUserInfo info,out bool ok,out string message)
		{
			ok=true;
			message="";
			// Used only by the XML branch. Its column order is code, name, password, legal
			// representative, address, phone, which differs from the parameter order below.
			DataSet basic=new DataSet(StringResources.NativeMemory.VfhxylqfQP(43432));
			basic.Tables.Add(StringResources.NativeMemory.VfhxylqfQP(43446));
			basic.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(43458));
			basic.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(43472));
			basic.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(43486));
			basic.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(43494));
			basic.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(43506));
			basic.Tables[0].Columns.Add(StringResources.NativeMemory.VfhxylqfQP(43518));
			basic.Tables[0].Rows.Add(new object[]{info.TaxpayerNo,info.TaxpayerName,info.PASSWORD,info.LegalRepresentative,info.Address,info.Phone});
			DataRow[] rows=this.EnterpriseUserInfos.Tables[0].Select(StringResources.NativeMemory.VfhxylqfQP(43530)+dirName+StringResources.NativeMemory.VfhxylqfQP(43542));
			string path="";
			string dataType="";
			if(rows.Length==0)
			{
				path=Application.StartupPath+StringResources.NativeMemory.VfhxylqfQP(43548)+dirName;
				try
				{
					Directory.CreateDirectory(path);
				}
				catch(Exception err)
				{
					// A failed CreateDirectory sets the failure but does not stop the method. The
					// template copy or subfolder creation below still runs and can throw to
					// DispatchCommand.
					ok=false;
					message=StringResources.NativeMemory.VfhxylqfQP(43564)+err.Message;
				}
				if(!this.storeRecord)
				{
					string template=Application.StartupPath+StringResources.NativeMemory.VfhxylqfQP(43608);
					// Overwrite is true, so a file already at the destination is replaced.
					File.Copy(template,path+StringResources.NativeMemory.VfhxylqfQP(43640),true);
				}
				else
				{
					Directory.CreateDirectory(path+StringResources.NativeMemory.VfhxylqfQP(43662));
				}
				dataType=this.storeRecord?StringResources.NativeMemory.VfhxylqfQP(43696):StringResources.NativeMemory.VfhxylqfQP(43686);
				// The row is added before any write, so it stays in the table even if the write
				// below fails.
				this.EnterpriseUserInfos.Tables[0].Rows.Add(new object[]{dirName,info.TaxpayerNo,info.TaxpayerName,path,dataType,info.PASSWORD});
			}
			else
			{
				// An existing folder keeps its stored path and storage type; storeRecord does not
				// change them.
				path=rows[0][StringResources.NativeMemory.VfhxylqfQP(43706)].ToString();
				dataType=rows[0][StringResources.NativeMemory.VfhxylqfQP(43718)].ToString();
			}
			if(dataType==StringResources.NativeMemory.VfhxylqfQP(43730))
			{
				string provider=StringResources.NativeMemory.VfhxylqfQP(43740);
				string connStr=string.Concat(StringResources.NativeMemory.VfhxylqfQP(43776),provider,StringResources.NativeMemory.VfhxylqfQP(43836),path,StringResources.NativeMemory.VfhxylqfQP(43866));
				//各值以参数(?)传入，语句中值两边的引号去掉
				string command=string.Concat(new string[]{
															 StringResources.NativeMemory.VfhxylqfQP(43954).TrimEnd('\''),"?",
															 StringResources.NativeMemory.VfhxylqfQP(43998).Trim('\''),"?",
															 StringResources.NativeMemory.VfhxylqfQP(44014).Trim('\''),"?",
															 StringResources.NativeMemory.VfhxylqfQP(44036).Trim('\''),"?",
															 StringResources.NativeMemory.VfhxylqfQP(44052).Trim('\''),"?",
															 StringResources.NativeMemory.VfhxylqfQP(44068).Trim('\''),"?",
															 StringResources.NativeMemory.VfhxylqfQP(44084).TrimStart('\'')});
				OleDbConnection conn=new OleDbConnection(connStr);
				OleDbCommand cmd=new OleDbCommand(command,conn);
				// OLE DB parameters are positional, so this order must match the order of the ?
				// marks in the command text.
				foreach(string value in new string[]{info.TaxpayerNo,info.TaxpayerName,info.PASSWORD,info.Address,info.Phone,info.LegalRepresentative})
					cmd.Parameters.AddWithValue("?",value);
				// Open runs outside the try, so a connection failure throws to DispatchCommand
				// instead of setting ok.
				conn.Open();
				try
				{
					cmd.ExecuteNonQuery();
					conn.Close();
				}
				catch(Exception err)
				{
					ok=false;
					message=StringResources.NativeMemory.VfhxylqfQP(44090)+err.Message;
				}
				finally
				{
					conn.Close();
				}
			}
			else
			{
				try
				{
					// The same file name that InitData reads in each folder.
					eTaxFileManager.Write(path+"\\UpdateData.xml",basic.GetXml());
				}
				catch(Exception err)
				{
					ok=false;
					message=StringResources.NativeMemory.VfhxylqfQP(44134)+err.Message;
				}
			}
		}

		/// <summary>
		/// Returns the declare-state list for one report code of a folder as XML in data.
		/// </summary>
		private void OnQueryDeclareStates(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(44178));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(44192));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(44206));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(44218);
			string message="";
			string data="";
			bool ok;
			data=QueryDeclareStates(dirName,reportCode,out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(44234):StringResources.NativeMemory.VfhxylqfQP(44226);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(44242),state,message,data);
		}

		/// <summary>
		/// Fills a typed declare-state dataset for the folder in one of three ways. A database
		/// folder runs a query built on the report code; otherwise the folder's XML state file is
		/// read, or an empty one is written when it is missing. The XML branch returns every stored
		/// entry, not only those of reportCode. An unknown folder yields an empty list and a
		/// failure message.
		/// </summary>
		private string QueryDeclareStates(string dirName,string reportCode,out bool ok,out string message)
		{
			ok=true;
			message="";
			DataRow[] rows=this.EnterpriseUserInfos.Tables[0].Select(StringResources.NativeMemory.VfhxylqfQP(44262)+dirName+StringResources.NativeMemory.VfhxylqfQP(44274));
			// A new typed dataset on every call; nothing is kept between commands.
			eTax3.Windows.Schema.DeclareStateDataset states=new eTax3.Windows.Schema.DeclareStateDataset();
			if(rows.Length!=0)
			{
				string path=rows[0][StringResources.NativeMemory.VfhxylqfQP(44280)].ToString();
				// The row's storage type chooses between the database and the XML state file.
				if(rows[0][StringResources.NativeMemory.VfhxylqfQP(44292)].ToString()==StringResources.NativeMemory.VfhxylqfQP(44304))
				{
					string provider=StringResources.NativeMemory.VfhxylqfQP(44314);
					string connStr=string.Concat(StringResources.NativeMemory.VfhxylqfQP(44350),provider,StringResources.NativeMemory.VfhxylqfQP(44410),path,StringResources.NativeMemory.VfhxylqfQP(44440));
					string query=StringResources.NativeMemory.VfhxylqfQP(44528)+reportCode+StringResources.NativeMemory.VfhxylqfQP(44596);
					try
					{
						new OleDbDataAdapter(query,connStr).Fill(states);
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(44602)+err.Message;
					}
				}
				else if(File.Exists(path+StringResources.NativeMemory.VfhxylqfQP(44646)))
				{
					try
					{
						string content=eTaxFileManager.Read(path+StringResources.NativeMemory.VfhxylqfQP(44680));
						StringReader reader=new StringReader(content);
						// The namespace is cleared before ReadXml so that XML stored without a
						// namespace maps onto the typed tables.
						states.Namespace="";
						states.ReadXml(reader,XmlReadMode.Auto);
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(44714)+err.Message;
					}
				}
				else
				{
					try
					{
						eTaxFileManager.Write(path+StringResources.NativeMemory.VfhxylqfQP(44758),states.GetXml());
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(44792)+err.Message;
					}
				}
			}
			else
			{
				ok=false;
				message=StringResources.NativeMemory.VfhxylqfQP(44838);
			}
			// Cleared again so the XML sent to the page has no namespace.
			states.Namespace="";
			return states.GetXml();
		}

		/// <summary>
		/// Removes one period's declare-state entry and reports the outcome; the data file is left
		/// as is.
		/// </summary>
		private void OnDeleteDeclareState(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(44884));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(44898));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(44912));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(44920));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(44932);
			string message="";
			string data="";
			bool ok;
			DeleteDeclareState(dirName,reportCode,qh,out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(44948):StringResources.NativeMemory.VfhxylqfQP(44940);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(44956),state,message,data);
		}

		/// <summary>
		/// Removes the entry for reportCode and qh. A database folder gets an OLE DB command built
		/// from both values; otherwise the first matching row of the XML state file is deleted and
		/// the file written back. A missing state file is a failure. A file with no matching row is
		/// rewritten unchanged and counts as success.
		/// </summary>
		private void DeleteDeclareState(string dirName,string reportCode,string qh,out bool ok,out string message)
		{
			ok=true;
			message="";
			DataRow[] rows=this.EnterpriseUserInfos.Tables[0].Select(StringResources.NativeMemory.VfhxylqfQP(44976)+dirName+StringResources.NativeMemory.VfhxylqfQP(44988));
			if(rows.Length==0)
			{
				ok=false;
				message=StringResources.NativeMemory.VfhxylqfQP(44994);
			}
			else
			{
				string path=rows[0][StringResources.NativeMemory.VfhxylqfQP(45040)].ToString();
				if(rows[0][StringResources.NativeMemory.VfhxylqfQP(45052)].ToString()==StringResources.NativeMemory.VfhxylqfQP(45064))
				{
					string provider=StringResources.NativeMemory.VfhxylqfQP(45074);
					string connStr=string.Concat(StringResources.NativeMemory.VfhxylqfQP(45110),provider,StringResources.NativeMemory.VfhxylqfQP(45170),path,StringResources.NativeMemory.VfhxylqfQP(45200));
					string command=string.Concat(StringResources.NativeMemory.VfhxylqfQP(45288),reportCode,StringResources.NativeMemory.VfhxylqfQP(45354),qh,StringResources.NativeMemory.VfhxylqfQP(45386));
					OleDbConnection conn=new OleDbConnection(connStr);
					OleDbCommand cmd=new OleDbCommand(command,conn);
					conn.Open();
					try
					{
						cmd.ExecuteNonQuery();
					}
					catch(Exception)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(45394);
					}
					finally
					{
						conn.Close();
					}
				}
				else if(File.Exists(path+StringResources.NativeMemory.VfhxylqfQP(45442)))
				{
					// This read and the write below run outside any try, so their failures throw
					// to DispatchCommand.
					string content=eTaxFileManager.Read(path+StringResources.NativeMemory.VfhxylqfQP(45476));
					StringReader reader=new StringReader(content);
					DataSet states=new eTax3.Windows.Schema.DeclareStateDataset();
					states.Namespace="";
					states.ReadXml(reader,XmlReadMode.Auto);
					DataRow[] found=states.Tables[0].Select(string.Concat(StringResources.NativeMemory.VfhxylqfQP(45510),reportCode,StringResources.NativeMemory.VfhxylqfQP(45526),qh,StringResources.NativeMemory.VfhxylqfQP(45558)));
					// Delete marks the row as deleted, and GetXml writes only current rows, so the
					// entry is gone from the saved file.
					if(found.Length!=0)found[0].Delete();
					states.Namespace="";
					eTaxFileManager.Write(path+StringResources.NativeMemory.VfhxylqfQP(45564),states.GetXml());
				}
				else
				{
					ok=false;
					message=StringResources.NativeMemory.VfhxylqfQP(45598);
				}
			}
		}

		/// <summary>
		/// Saves only a period's properties and leaves its data file as is.
		/// </summary>
		private void OnSetReportProperties(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45644));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45658));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45672));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45680));
			string version=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45692));
			string startDate=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45704));
			string endDate=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45716));
			string declareState=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45728));
			string dataPath=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45740));
			string hash=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45752));
			string taxType=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45764));
			string memo=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(45776));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(45784);
			string message="";
			string data="";
			bool ok;
			SaveReportProperties(dirName,new ReportProperties(reportCode,version,qh,startDate,endDate,declareState,dataPath,hash,taxType,memo),out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(45800):StringResources.NativeMemory.VfhxylqfQP(45792);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(45808),state,message,data);
		}

		/// <summary>
		/// Inserts or updates the properties of one period. A database folder queries the existing
		/// entry and runs an update command if one exists or an insert otherwise. An XML folder
		/// reads the state file when present, updates the matching row or adds one, and writes the
		/// file. Adding a row parses both dates with DateTime.Parse, so an unparsable date throws
		/// out of this method.
		/// </summary>
		private void SaveReportProperties(string dirName,ReportProperties props,out bool ok,out string message)
		{
			ok=true;
			message="";
			DataRow[] rows=this.EnterpriseUserInfos.Tables[0].Select(StringResources.NativeMemory.VfhxylqfQP(45828)+dirName+StringResources.NativeMemory.VfhxylqfQP(45840));
			// A new typed dataset on every call, filled only for this period.
			eTax3.Windows.Schema.DeclareStateDataset states=new eTax3.Windows.Schema.DeclareStateDataset();
			if(rows.Length!=0)
			{
				string path=rows[0][StringResources.NativeMemory.VfhxylqfQP(45846)].ToString();
				if(rows[0][StringResources.NativeMemory.VfhxylqfQP(45858)].ToString()==StringResources.NativeMemory.VfhxylqfQP(45870))
				{
					string provider=StringResources.NativeMemory.VfhxylqfQP(45880);
					string connStr=string.Concat(StringResources.NativeMemory.VfhxylqfQP(45916),provider,StringResources.NativeMemory.VfhxylqfQP(45976),path,StringResources.NativeMemory.VfhxylqfQP(46006));
					string query=string.Concat(StringResources.NativeMemory.VfhxylqfQP(46094),props.ReportCode,StringResources.NativeMemory.VfhxylqfQP(46164),props.QH,StringResources.NativeMemory.VfhxylqfQP(46196));
					try
					{
						// A failed query returns at once with ok false, before any command is
						// built.
						new OleDbDataAdapter(query,connStr).Fill(states,StringResources.NativeMemory.VfhxylqfQP(46204));
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(46218)+err.Message;
						return;
					}
					string command="";
					// The row count of the first typed table decides between the update and insert
					// commands.
					if(states.Tables[0].Rows.Count!=0)
					{
						command=string.Concat(new string[]{
															  StringResources.NativeMemory.VfhxylqfQP(46266),props.ReportCode,
															  StringResources.NativeMemory.VfhxylqfQP(46316),props.Version,
															  StringResources.NativeMemory.VfhxylqfQP(46332),props.QH,
															  StringResources.NativeMemory.VfhxylqfQP(46356),props.StartDate,
															  StringResources.NativeMemory.VfhxylqfQP(46376),props.EndDate,
															  StringResources.NativeMemory.VfhxylqfQP(46396),props.DeclareState,
															  StringResources.NativeMemory.VfhxylqfQP(46416),props.DataPath,
															  StringResources.NativeMemory.VfhxylqfQP(46436),props.HASH,
															  StringResources.NativeMemory.VfhxylqfQP(46456),props.TaxType,
															  StringResources.NativeMemory.VfhxylqfQP(46476),props.Memo,
															  StringResources.NativeMemory.VfhxylqfQP(46492),props.ReportCode,
															  StringResources.NativeMemory.VfhxylqfQP(46526),props.QH,
															  StringResources.NativeMemory.VfhxylqfQP(46558)});
					}
					else
					{
						command=string.Concat(new string[]{
															  StringResources.NativeMemory.VfhxylqfQP(46566),props.ReportCode,
															  StringResources.NativeMemory.VfhxylqfQP(46722),props.Version,
															  StringResources.NativeMemory.VfhxylqfQP(46732),props.QH,
															  StringResources.NativeMemory.VfhxylqfQP(46742),props.StartDate,
															  StringResources.NativeMemory.VfhxylqfQP(46752),props.EndDate,
															  StringResources.NativeMemory.VfhxylqfQP(46762),props.DeclareState,
															  StringResources.NativeMemory.VfhxylqfQP(46772),props.DataPath,
															  StringResources.NativeMemory.VfhxylqfQP(46782),props.HASH,
															  StringResources.NativeMemory.VfhxylqfQP(46792),props.TaxType,
															  StringResources.NativeMemory.VfhxylqfQP(46802),props.Memo,
															  StringResources.NativeMemory.VfhxylqfQP(46812)});
					}
					OleDbConnection conn=new OleDbConnection(connStr);
					OleDbCommand cmd=new OleDbCommand(command,conn);
					conn.Open();
					try
					{
						cmd.ExecuteNonQuery();
						conn.Close();
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(46820)+err.Message;
					}
					finally
					{
						conn.Close();
					}
				}
				else
				{
					// When the state file exists, it is written here and again by the try below.
					// When it does not, a dataset holding only the new row is written below, which
					// creates the file.
					if(File.Exists(path+StringResources.NativeMemory.VfhxylqfQP(46870)))
					{
						try
						{
							string content=eTaxFileManager.Read(path+StringResources.NativeMemory.VfhxylqfQP(46904));
							StringReader reader=new StringReader(content);
							states.Namespace="";
							states.ReadXml(reader,XmlReadMode.Auto);
						}
						catch(Exception err)
						{
							ok=false;
							message=StringResources.NativeMemory.VfhxylqfQP(46938)+err.Message;
						}
						DataRow[] found=states.申报情况表.Select(string.Concat(StringResources.NativeMemory.VfhxylqfQP(46986),props.ReportCode,StringResources.NativeMemory.VfhxylqfQP(47002),props.QH,StringResources.NativeMemory.VfhxylqfQP(47034)));
						// Rows are matched on report code and period; with no match a new row is
						// added.
						if(found.Length==0)
							states.申报情况表.Add申报情况表Row(props.ReportCode,props.Version,props.QH,DateTime.Parse(props.StartDate),DateTime.Parse(props.EndDate),props.DeclareState,props.DataPath,props.HASH,props.TaxType,props.Memo);
						else
						{
							// A matching row gets every field except report code and period
							// replaced.
							found[0][StringResources.NativeMemory.VfhxylqfQP(47040)]=props.Version;
							found[0][StringResources.NativeMemory.VfhxylqfQP(47048)]=props.StartDate;
							found[0][StringResources.NativeMemory.VfhxylqfQP(47060)]=props.EndDate;
							found[0][StringResources.NativeMemory.VfhxylqfQP(47072)]=props.DeclareState;
							found[0][StringResources.NativeMemory.VfhxylqfQP(47084)]=props.DataPath;
							found[0][StringResources.NativeMemory.VfhxylqfQP(47096)]=props.HASH;
							found[0][StringResources.NativeMemory.VfhxylqfQP(47108)]=props.TaxType;
							found[0][StringResources.NativeMemory.VfhxylqfQP(47120)]=props.Memo;
						}
						states.Namespace="";
						eTaxFileManager.Write(path+StringResources.NativeMemory.VfhxylqfQP(47128),states.GetXml());
					}
					else
						states.申报情况表.Add申报情况表Row(props.ReportCode,props.Version,props.QH,DateTime.Parse(props.StartDate),DateTime.Parse(props.EndDate),props.DeclareState,props.DataPath,props.HASH,props.TaxType,props.Memo);
					try
					{
						states.Namespace="";
						eTaxFileManager.Write(path+StringResources.NativeMemory.VfhxylqfQP(47162),states.GetXml());
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(47196)+err.Message;
					}
				}
			}
			else
			{
				ok=false;
				message=StringResources.NativeMemory.VfhxylqfQP(47246);
			}
		}

		/// <summary>
		/// Reads one period's data file and returns its XML as data.
		/// </summary>
		private void OnLoadReportData(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(47290));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(47304));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(47318));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(47326));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(47338);
			string message="";
			string data="";
			bool ok;
			data=ReadReportData(dirName,reportCode,qh,out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(47354):StringResources.NativeMemory.VfhxylqfQP(47346);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(47362),state,message,data);
		}

		/// <summary>
		/// Returns the XML of one period's data file. The row's storage type picks the file-name
		/// pattern and the reading method: one type reads the file straight into a DataSet and, for
		/// one report code, drops every table but one; the other reads the text through
		/// eTaxFileManager. The report code and period are joined with nothing between them, e.g.
		/// code A and period 07 give A07. Each failure returns an empty string with ok false and a
		/// message.
		/// </summary>
		private string ReadReportData(string dirName,string reportCode,string qh,out bool ok,out string message)
		{
			ok=true;
			message="";
			DataRow[] rows=this.EnterpriseUserInfos.Tables[0].Select(StringResources.NativeMemory.VfhxylqfQP(47382)+dirName+StringResources.NativeMemory.VfhxylqfQP(47394));
			if(rows.Length==0)
			{
				ok=false;
				message=StringResources.NativeMemory.VfhxylqfQP(47400);
				return "";
			}
			string path="";
			if(rows[0][StringResources.NativeMemory.VfhxylqfQP(47454)].ToString()==StringResources.NativeMemory.VfhxylqfQP(47466))
			{
				path=string.Concat(rows[0][StringResources.NativeMemory.VfhxylqfQP(47476)].ToString(),StringResources.NativeMemory.VfhxylqfQP(47488),reportCode,qh,StringResources.NativeMemory.VfhxylqfQP(47494));
				if(!File.Exists(path))
				{
					ok=false;
					message=StringResources.NativeMemory.VfhxylqfQP(47506);
					return "";
				}
				DataSet data=new DataSet();
				try
				{
					data.ReadXml(path);
					// Cleared so the returned XML carries no namespace.
					data.Namespace="";
					if(reportCode==StringResources.NativeMemory.VfhxylqfQP(47544))
					{
						// Table names are collected first and removed in a second loop, because
						// removing tables while walking them by index would skip entries.
						ArrayList extraTables=new ArrayList();
						for(int i=0;i<data.Tables.Count;i++)
						{
							string tableName=data.Tables[i].TableName;
							if(tableName!=StringResources.NativeMemory.VfhxylqfQP(47564))extraTables.Add(tableName);
						}
						for(int i=0;i<extraTables.Count;i++)data.Tables.Remove(extraTables[i].ToString());
					}
					return data.GetXml();
				}
				catch(Exception err)
				{
					ok=false;
					message=StringResources.NativeMemory.VfhxylqfQP(47578)+err.Message;
					return "";
				}
			}
			path=string.Concat(rows[0][StringResources.NativeMemory.VfhxylqfQP(47622)].ToString(),StringResources.NativeMemory.VfhxylqfQP(47634),reportCode,qh,StringResources.NativeMemory.VfhxylqfQP(47660));
			if(File.Exists(path))
			{
				DataSet data=new DataSet();
				try
				{
					string content=eTaxFileManager.Read(path);
					StringReader reader=new StringReader(content);
					data.ReadXml(reader,XmlReadMode.Auto);
				}
				catch(Exception err)
				{
					ok=false;
					message=StringResources.NativeMemory.VfhxylqfQP(47672)+err.Message;
					return "";
				}
				data.Namespace="";
				return data.GetXml();
			}
			ok=false;
			message=StringResources.NativeMemory.VfhxylqfQP(47720);
			return "";
		}

		/// <summary>
		/// Removes one period's declare-state entry as OnDeleteDeclareState does. It reads one more
		/// parameter, so that element must be present too, since GetParam throws on any missing
		/// name.
		/// </summary>
		private void OnRemoveDeclareState(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(47758));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(47772));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(47786));
			string param4=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(47794));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(47806));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(47818);
			string message="";
			string data="";
			bool ok;
			DeleteDeclareState(dirName,reportCode,qh,out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(47834):StringResources.NativeMemory.VfhxylqfQP(47826);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(47842),state,message,data);
		}

		/// <summary>
		/// Deletes one period's data file. The name is built from the folder path, report code and
		/// period with a pattern chosen by the row's storage type. An unknown folder or a missing
		/// file is reported as a failure.
		/// </summary>
		private void DeleteReportData(string dirName,string reportCode,string qh,out bool ok,out string message)
		{
			ok=true;
			message="";
			DataRow[] rows=this.EnterpriseUserInfos.Tables[0].Select(StringResources.NativeMemory.VfhxylqfQP(47862)+dirName+StringResources.NativeMemory.VfhxylqfQP(47874));
			if(rows.Length==0)
			{
				ok=false;
				message=StringResources.NativeMemory.VfhxylqfQP(47880);
			}
			else
			{
				string path="";
				if(rows[0][StringResources.NativeMemory.VfhxylqfQP(47926)].ToString()==StringResources.NativeMemory.VfhxylqfQP(47938))
					path=string.Concat(rows[0][StringResources.NativeMemory.VfhxylqfQP(47948)].ToString(),StringResources.NativeMemory.VfhxylqfQP(47960),reportCode,qh,StringResources.NativeMemory.VfhxylqfQP(47966));
				else
					path=string.Concat(rows[0][StringResources.NativeMemory.VfhxylqfQP(47978)].ToString(),StringResources.NativeMemory.VfhxylqfQP(47990),reportCode,qh,StringResources.NativeMemory.VfhxylqfQP(48016));
				if(!File.Exists(path))
				{
					ok=false;
					message=StringResources.NativeMemory.VfhxylqfQP(48028);
				}
				else
				{
					try
					{
						File.Delete(path);
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(48066)+err.Message;
					}
				}
			}
		}

		/// <summary>
		/// Writes the page's content for a period without touching its declare state.
		/// </summary>
		private void OnSaveReportContent(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string param1=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(48106));
			string param2=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(48120));
			string qh=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(48134));
			string dirName=GetParam(this.commandParams,StringResources.NativeMemory.VfhxylqfQP(48142));
			string reportCode=this.commandReportCode;
			string state=StringResources.NativeMemory.VfhxylqfQP(48154);
			string message="";
			string content=this.commandContent;
			string data="";
			bool ok;
			WriteReportData(dirName,reportCode,qh,content,out ok,out message);
			state=ok?StringResources.NativeMemory.VfhxylqfQP(48170):StringResources.NativeMemory.VfhxylqfQP(48162);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(48178),state,message,data);
		}

		/// <summary>
		/// Writes content as one period's data file. For one storage type, six report codes go
		/// through a typed dataset: four personal tax codes are written with their schema and two
		/// register codes without. Empty content then writes just the empty typed dataset, and any
		/// other code writes the text as is. For the other storage type the text goes through
		/// eTaxFileManager. An unknown folder or a failed write sets ok false with a message.
		/// </summary>
		private void WriteReportData(string dirName,string reportCode,string qh,string content,out bool ok,out string message)
		{
			ok=true;
			message="";
			DataRow[] rows=this.EnterpriseUserInfos.Tables[0].Select(StringResources.NativeMemory.VfhxylqfQP(48198)+dirName+StringResources.NativeMemory.VfhxylqfQP(48210));
			if(rows.Length==0)
			{
				ok=false;
				message=StringResources.NativeMemory.VfhxylqfQP(48216);
			}
			else
			{
				string path="";
				if(rows[0][StringResources.NativeMemory.VfhxylqfQP(48262)].ToString()==StringResources.NativeMemory.VfhxylqfQP(48274))
				{
					path=string.Concat(rows[0][StringResources.NativeMemory.VfhxylqfQP(48284)].ToString(),StringResources.NativeMemory.VfhxylqfQP(48296),reportCode,qh,StringResources.NativeMemory.VfhxylqfQP(48302));
					try
					{
						DataSet typed=null;
						bool withSchema=false;
						if(reportCode==StringResources.NativeMemory.VfhxylqfQP(48314) || reportCode==StringResources.NativeMemory.VfhxylqfQP(48334))
						{
							typed=new eTax3.Windows.Schema.LocalPersonalTaxDataset();
							withSchema=true;
						}
						if(reportCode==StringResources.NativeMemory.VfhxylqfQP(48354) || reportCode==StringResources.NativeMemory.VfhxylqfQP(48374))
						{
							typed=new eTax3.Windows.Schema.ForeignPersonalTaxDataset();
							withSchema=true;
						}
						if(reportCode==StringResources.NativeMemory.VfhxylqfQP(48394))
						{
							typed=new eTax3.Windows.Schema.LocalPersonRegiestDataset();
							withSchema=false;
						}
						if(reportCode==StringResources.NativeMemory.VfhxylqfQP(48414))
						{
							typed=new eTax3.Windows.Schema.ForeignPersonRegiestDataset();
							withSchema=false;
						}
						if(typed!=null)
						{
							if(content!="")
							{
								StringReader reader=new StringReader(content);
								// When a dataset already has a schema, InferSchema extends it with
								// any new tables or columns found in the content instead of
								// skipping them.
								typed.ReadXml(reader,XmlReadMode.InferSchema);
							}
							if(withSchema)typed.WriteXml(path,XmlWriteMode.WriteSchema);
							else typed.WriteXml(path);
						}
						else
						{
							// StreamWriter on a path creates or overwrites the file.
							StreamWriter writer=new StreamWriter(path);
							writer.Write(content);
							writer.Flush();
							writer.Close();
						}
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(48434)+err.Message;
					}
				}
				else
				{
					path=string.Concat(rows[0][StringResources.NativeMemory.VfhxylqfQP(48474)].ToString(),StringResources.NativeMemory.VfhxylqfQP(48486),reportCode,qh,StringResources.NativeMemory.VfhxylqfQP(48512));
					try
					{
						eTaxFileManager.Write(path,content);
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(48524)+err.Message;
					}
				}
			}
		}

		/// <summary>
		/// Sets the declare state of one period, with an OLE DB command for a database folder or in
		/// the folder's XML state file. A period with no entry in the file is left unchanged and
		/// still counts as success. A folder with neither a database type nor a state file is left
		/// unchanged and reports success.
		/// </summary>
		private void UpdateDeclareState(string dirName,string reportCode,string qh,string declareState,out bool ok,out string message)
		{
			ok=true;
			message="";
			DataRow[] rows=this.EnterpriseUserInfos.Tables[0].Select(StringResources.NativeMemory.VfhxylqfQP(48564)+dirName+StringResources.NativeMemory.VfhxylqfQP(48576));
			// Used only in the XML branch below.
			eTax3.Windows.Schema.DeclareStateDataset states=new eTax3.Windows.Schema.DeclareStateDataset();
			if(rows.Length!=0)
			{
				string path=rows[0][StringResources.NativeMemory.VfhxylqfQP(48582)].ToString();
				if(rows[0][StringResources.NativeMemory.VfhxylqfQP(48594)].ToString()==StringResources.NativeMemory.VfhxylqfQP(48606))
				{
					string provider=StringResources.NativeMemory.VfhxylqfQP(48616);
					string connStr=string.Concat(StringResources.NativeMemory.VfhxylqfQP(48652),provider,StringResources.NativeMemory.VfhxylqfQP(48712),path,StringResources.NativeMemory.VfhxylqfQP(48742));
					string command=string.Concat(new string[]{
																 StringResources.NativeMemory.VfhxylqfQP(48830),declareState,
																 StringResources.NativeMemory.VfhxylqfQP(48880),reportCode,
																 StringResources.NativeMemory.VfhxylqfQP(48914),qh,
																 StringResources.NativeMemory.VfhxylqfQP(48946)});
					OleDbConnection conn=new OleDbConnection(connStr);
					OleDbCommand cmd=new OleDbCommand(command,conn);
					conn.Open();
					try
					{
						cmd.ExecuteNonQuery();
						conn.Close();
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(48954)+err.Message;
					}
					finally
					{
						conn.Close();
					}
				}
				else if(File.Exists(path+StringResources.NativeMemory.VfhxylqfQP(49004)))
				{
					try
					{
						string content=eTaxFileManager.Read(path+StringResources.NativeMemory.VfhxylqfQP(49038));
						StringReader reader=new StringReader(content);
						states.Namespace="";
						states.ReadXml(reader,XmlReadMode.Auto);
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(49072)+err.Message;
					}
					DataRow[] found=states.申报情况表.Select(string.Concat(StringResources.NativeMemory.VfhxylqfQP(49120),reportCode,StringResources.NativeMemory.VfhxylqfQP(49136),qh,StringResources.NativeMemory.VfhxylqfQP(49168)));
					if(found.Length!=0)found[0][StringResources.NativeMemory.VfhxylqfQP(49174)]=declareState;
					try
					{
						states.Namespace="";
						eTaxFileManager.Write(path+StringResources.NativeMemory.VfhxylqfQP(49186),states.GetXml());
					}
					catch(Exception err)
					{
						ok=false;
						message=StringResources.NativeMemory.VfhxylqfQP(49220)+err.Message;
					}
				}
			}
			else
			{
				ok=false;
				message=StringResources.NativeMemory.VfhxylqfQP(49270);
			}
		}

		/// <summary>
		/// Looks up a program path in HKEY_LOCAL_MACHINE by opening six nested keys and reading one
		/// value. It appends a file-name part and returns the full path as data only if that file
		/// exists. Any missing key or value throws inside the try and is swallowed, leaving data
		/// empty; the state is the same in every case.
		/// </summary>
		private void OnGetReaderPath(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string message="";
			string data="";
			try
			{
				RegistryKey root=Registry.LocalMachine;
				RegistryKey software=root.OpenSubKey(StringResources.NativeMemory.VfhxylqfQP(49322),false);
				RegistryKey key=software.OpenSubKey(StringResources.NativeMemory.VfhxylqfQP(49342),false);
				key=key.OpenSubKey(StringResources.NativeMemory.VfhxylqfQP(49364),false);
				key=key.OpenSubKey(StringResources.NativeMemory.VfhxylqfQP(49382),false);
				key=key.OpenSubKey(StringResources.NativeMemory.VfhxylqfQP(49414),false);
				key=key.OpenSubKey(StringResources.NativeMemory.VfhxylqfQP(49436),false);
				data=key.GetValue(StringResources.NativeMemory.VfhxylqfQP(49454)).ToString();
				data+=StringResources.NativeMemory.VfhxylqfQP(49466);
				if(!File.Exists(data))data="";
			}
			catch(Exception)
			{
			}
			string state=StringResources.NativeMemory.VfhxylqfQP(49484);
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(49492),state,message,data);
		}

		/// <summary>
		/// Opens a file named in the page's content with its associated program. The folder gets
		/// exactly one trailing separator, so with C:\eTax\ a path in C:\eTax2 fails the prefix
		/// test. Relative parts are resolved first, so ..\x.exe is rejected. An absolute path
		/// replaces the folder in Path.Combine and must pass the same test. Any failure, including
		/// that rejection, only changes the state sent back.
		/// </summary>
		private void OnOpenFile(mshtml.HTMLDocumentClass doc)
		{
			InitializeParams(doc);
			string fileName=this.commandContent;
			string state=StringResources.NativeMemory.VfhxylqfQP(49512);
			string message="";
			try
			{
				//只打开程序目录下的文件
				string folder=Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar)+Path.DirectorySeparatorChar;
				fileName=Path.GetFullPath(Path.Combine(folder,fileName));
				if(!fileName.StartsWith(folder,StringComparison.OrdinalIgnoreCase))throw new ArgumentException(fileName);
				ProcessStartInfo startInfo=new ProcessStartInfo(fileName);
				Process.Start(startInfo);
			}
			catch
			{
				state=StringResources.NativeMemory.VfhxylqfQP(49520);
			}
			CallScript(doc,StringResources.NativeMemory.VfhxylqfQP(49528),state,message,"");
		}

		/// <summary>
		/// Builds an XML string by concatenation: a header from two resource strings, then for each
		/// row its name, value and name again between resource pieces, then a closing resource
		/// string. items.GetLength(0) is the row count, e.g. seven from OnGetClientInfo. Column 0
		/// holds the name and column 1 the value.
		/// </summary>
		private string BuildXml(string[,] items)
		{
			string xml=StringResources.NativeMemory.VfhxylqfQP(49548);
			xml+=StringResources.NativeMemory.VfhxylqfQP(49628);
			int count=items.GetLength(0);
			for(int i=0;i<count;i++)
			{
				xml=string.Concat(new string[]{
												  xml,
												  StringResources.NativeMemory.VfhxylqfQP(49644),items[i,0],
												  StringResources.NativeMemory.VfhxylqfQP(49650),items[i,1],
												  StringResources.NativeMemory.VfhxylqfQP(49656),items[i,0],
												  StringResources.NativeMemory.VfhxylqfQP(49664)});
			}
			xml+=StringResources.NativeMemory.VfhxylqfQP(49670);
			return xml;
		}

		/// <summary>
		/// Refreshes the command fields by calling four script functions of the page with no
		/// arguments and turning each result into a string. DocCookie gives the redirect count,
		/// returnState the parameter XML, currentURL the report code and myTaxpayerCode the
		/// content. Handlers call this first because GetParam and CallScript read these fields. A
		/// missing function or a result int.Parse rejects throws and aborts the command.
		/// </summary>
		private void InitializeParams(mshtml.HTMLDocumentClass myDoc)
		{
			this.redirecttimes=int.Parse(myDoc.scripts.GetType().InvokeMember("DocCookie",System.Reflection.BindingFlags.InvokeMethod,null,myDoc.Script,null).ToString());
			this.commandParams=myDoc.scripts.GetType().InvokeMember("returnState",System.Reflection.BindingFlags.InvokeMethod,null,myDoc.Script,null).ToString();
			this.commandReportCode=myDoc.scripts.GetType().InvokeMember("currentURL",System.Reflection.BindingFlags.InvokeMethod,null,myDoc.Script,null).ToString();
			this.commandContent=myDoc.scripts.GetType().InvokeMember("myTaxpayerCode",System.Reflection.BindingFlags.InvokeMethod,null,myDoc.Script,null).ToString();
		}		

		/// <summary>
		/// Returns the inner XML of the first node at a resource path prefix plus name. A missing
		/// node throws with the name in the message, so every name a handler asks for must be
		/// present. The XML is parsed again on each call, e.g. twelve times in OnCreateReport.
		/// </summary>
		private string GetParam(string xml,string name)
		{
			XmlDocument doc=new XmlDocument();
			// With no resolver, DTDs and external entities in the page's XML are not fetched.
			doc.XmlResolver=null;
			doc.InnerXml=xml;
			XmlNode node=doc.SelectSingleNode(StringResources.NativeMemory.VfhxylqfQP(49784)+name);
			if(node==null)throw new Exception(StringResources.NativeMemory.VfhxylqfQP(49798)+name);
			return node.InnerXml;
		}

		/// <summary>
		/// Backs up StartupPath\Data into one .bak archive chosen by the user. The suggested name
		/// includes today's date in yyyy-MM-dd form.
		/// </summary>
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog dialog=new SaveFileDialog();
			dialog.Filter="备份文件*.bak|*.bak";
			dialog.FileName="电子申报系统数据备份("+DateTime.Today.ToString("yyyy-MM-dd")+")";
			if(dialog.ShowDialog(this)==DialogResult.OK)
			{
				string FileName=dialog.FileName;
				string dataPath=Application.StartupPath+"\\Data";
				new Backuper().ZipFile(dataPath,FileName);
				MessageBox.Show("备份完成！");
			}
		}

		/// <summary>
		/// Restores a .bak archive into StartupPath\Data, creating the folder first. It then clears
		/// the enterprise table, so the restored folders are read by InitData when OnGetClientInfo
		/// next runs.
		/// </summary>
		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog=new OpenFileDialog();
			dialog.Filter="备份文件*.bak|*.bak";
			dialog.Title="请选择需要恢复的备份文件";
			if(dialog.ShowDialog(this)==DialogResult.OK)
			{
				string FileName=dialog.FileName;
				string dataPath=Application.StartupPath+"\\Data";
				if(! Directory.Exists(dataPath))
					Directory.CreateDirectory(dataPath);
				new eTax3.Facade.Backuper().UnZipFile(FileName,dataPath);
				MessageBox.Show("系统数据恢复成功!");
				object missing=System.Reflection.Missing.Value;
					
				this.EnterpriseUserInfos.Tables[0].Rows.Clear();
				// Navigating to LocationURL reloads the page shown now, whichever view it belongs
				// to.
				this.webBrowser.Navigate(this.webBrowser.LocationURL,ref missing,ref missing,ref missing,ref missing);
			}
		}

		/// <summary>
		/// Sends the disk serial to the current page through SendHardDiskSerial.
		/// </summary>
		private void hardDiskItem_Click(object sender, System.EventArgs e)
		{
			this.SendHardDiskSerial();
		}

		/// <summary>
		/// Opens the server address dialog; only a Yes result reloads the current view.
		/// </summary>
		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			if(new SetServerAddrForm().ShowDialog(this)==DialogResult.Yes)this.SetViewWithLastTime();
		}
		/// <summary>
		/// Reloads the view chosen by the checked menu item.
		/// </summary>
		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			this.SetViewWithLastTime();
		}
		/// <summary>
		/// Navigates by the checked state of the two view items: the local index.htm when the local
		/// item is checked, the server page when the web item is. MainForm_Load and both click
		/// handlers check exactly one item, so one navigation runs.
		/// </summary>
		private void SetViewWithLastTime()
		{
			object missing=System.Reflection.Missing.Value;
			string url="";
			if(this.menuItem13.Checked)
			{
				url=Application.StartupPath+@"\EnterpriseData\index.htm";
				this.webBrowser.Navigate(url,ref missing,ref missing,ref missing,ref missing);
			}
			if(this.menuItem12.Checked)
			{
				url=new SystemArgsManager().GetServerAddr()+StringResources.NativeMemory.VfhxylqfQP(50204);
				this.webBrowser.Navigate(url,ref missing,ref missing,ref missing,ref missing);
			}
		}		
		/// <summary>
		/// Switches to the server view. It checks the web item and stores the choice for
		/// MainForm_Load at the next start, then navigates.
		/// </summary>
		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			this.menuItem13.Checked=false;
			this.menuItem12.Checked=true;
			new SystemArgsManager().SetView(SystemArgsManager.ViewType.Web版本);
			string url=new SystemArgsManager().GetServerAddr()+StringResources.NativeMemory.VfhxylqfQP(49814);
			object missing=System.Reflection.Missing.Value;
			this.webBrowser.Navigate(url,ref missing,ref missing,ref missing,ref missing);
		}

		/// <summary>
		/// Switches to the local view the same way. The item is enabled only when MainForm_Load
		/// found the local start file.
		/// </summary>
		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			this.menuItem12.Checked=false;
			this.menuItem13.Checked=true;
			new SystemArgsManager().SetView(SystemArgsManager.ViewType.虚拟场景版);
			string url=Application.StartupPath+@"\EnterpriseData\index.htm";
			object missing=System.Reflection.Missing.Value;
			this.webBrowser.Navigate(url,ref missing,ref missing,ref missing,ref missing);
		}

		/// <summary>
		/// While UpdateSuccess is false, asks before closing and cancels the close on a No answer.
		/// The prompt starts with the name from OnSetSaveState.
		/// </summary>
		private void MainForm_Closing(object sender, CancelEventArgs e)
		{
			if(! UpdateSuccess  && MessageBox.Show(returnState + "申报尚未保存，是否强行退出本系统？警告：退出后您刚才录入或修改的数据将不被保存，这可能导致您的业务出现问题。","系统退出提示",MessageBoxButtons.YesNo)==DialogResult.No)e.Cancel=true;
		}

		/// <summary>
		/// Returns 1 when another process has this one's name and the same main module file or
		/// module name. It returns 2 when a process with a name from the resources is running, and
		/// 0 otherwise. Reading another process's MainModule can throw; a value is then removed
		/// from a writable HKEY_LOCAL_MACHINE key if that key exists, a message is shown, and 0 is
		/// returned.
		/// </summary>
		public static int IsRunningInstance()
		{
			try
			{
				Process current=Process.GetCurrentProcess();
				Process[] processes=Process.GetProcessesByName(current.ProcessName);
				foreach(Process process in processes)
				{
					// GetProcessesByName includes the current process, so it is skipped by Id.
					if(process.Id!=current.Id)
					{
						if(current.MainModule.FileName==process.MainModule.FileName || current.MainModule.ModuleName==process.MainModule.ModuleName)
							return 1;
					}
				}
				Process[] others=Process.GetProcessesByName(StringResources.NativeMemory.VfhxylqfQP(50280));
				if(others.Length!=0)return 2;
			}
			catch
			{
				RegistryKey key=Registry.LocalMachine.OpenSubKey(StringResources.NativeMemory.VfhxylqfQP(50296),true);
				if(key!=null)
				{
					// With false, a value that is already gone does not throw.
					key.DeleteValue(StringResources.NativeMemory.VfhxylqfQP(50408),false);
					MessageBox.Show(StringResources.NativeMemory.VfhxylqfQP(50468));
				}
			}
			return 0;
		}
		
	}
}
