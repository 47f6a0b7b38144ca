/*
 * Hosts an embedded web browser that shows pages from a server derived from the given URL, and
 * changes some of those pages after they load. The constructor registers the form as the browser's
 * COM event sink, so the browser calls the DWebBrowserEvents2 methods here; only DocumentComplete
 * and NewWindow3 do any work. DocumentComplete matches the loaded path and query against fixed
 * pages: it records a success type, rewrites links, disables inputs, and shows or hides the save
 * bar. The save button exports the page's "TaxTypeFileList:TableData" table to an Excel file.
 * While the form is loaded it also filters the application's window messages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using SHDocVw;
using System.Runtime.InteropServices;
using NHDigital.Spreadsheet;

namespace eTax3.Windows
{
	public class DJZ_SB_FileForm : System.Windows.Forms.Form,
		DWebBrowserEvents2, System.Windows.Forms.IMessageFilter
	{
		/// <summary>
		/// Connection point for DWebBrowserEvents2, kept so Dispose can call Unadvise with the
		/// cookie in m_BrowserConnectionKey; a key of -1 means the form is not registered.
		/// </summary>
		private System.Runtime.InteropServices.UCOMIConnectionPoint m_BrowserConnectionPoint;
		private int m_BrowserConnectionKey;

		#region "Variable"
		/// <summary>
		/// Stays None until DocumentComplete loads one of the two success pages; no later page load
		/// resets it.
		/// </summary>
		private DJZ_SB_Upload_Type _SuccessType = DJZ_SB_Upload_Type.None;
		private System.Windows.Forms.Panel Panel1;
		public AxSHDocVw.AxWebBrowser browser;

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnSave;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private string baseURL = "";
		/// <summary>
		/// Passed by ref in place of Navigate's optional flags, target frame, post data and
		/// headers.
		/// </summary>
		private Object missing = System.Reflection.Missing.Value;
		/// <summary>
		/// The constructor always replaces this value with a host built from webURL, so the page
		/// checks in DocumentComplete compare against that host.
		/// </summary>
		private string destURL = "https://www.misthai.com";
		#endregion

		#region "Property"
		public DJZ_SB_Upload_Type SuccessType
		{
			get
			{
				return _SuccessType;
			}
		}
		#endregion

		public DJZ_SB_FileForm(string webURL)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_BrowserConnectionKey = -1;
			baseURL = webURL;
			string hostAndPath;
			hostAndPath = webURL.Substring("http://".Length, webURL.Length - "http://".Length);
			string host;
			host = hostAndPath.Substring(0, hostAndPath.IndexOf(@":7777"));
			destURL = "http://" + host + ":7777";
			// The browser must already be created by InitializeComponent before its OCX can be
			// cast to a connection point container.
			UCOMIConnectionPointContainer ConnectionPointContainer = (UCOMIConnectionPointContainer)browser.GetOcx();

			Guid WebBrowser2Events = typeof(DWebBrowserEvents2).GUID;
			ConnectionPointContainer.FindConnectionPoint(ref WebBrowser2Events,
				out m_BrowserConnectionPoint);
			// After Advise the browser calls this form's DWebBrowserEvents2 methods; the returned
			// cookie is needed later to unregister.
			m_BrowserConnectionPoint.Advise(this, out m_BrowserConnectionKey);
			// Hiding the browser control closes the form through WhenBrowserClose.
			browser.VisibleChanged += new EventHandler(WhenBrowserClose);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Unadvise runs only while registered, and the key is then reset to -1 so a second
				// Dispose does not unregister twice.
				if (-1 != m_BrowserConnectionKey)
					m_BrowserConnectionPoint.Unadvise(
						m_BrowserConnectionKey);
				m_BrowserConnectionKey = -1;

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region "Windows Form Designer generated code"
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DJZ_SB_FileForm));
			this.Panel1 = new System.Windows.Forms.Panel();
			this.browser = new AxSHDocVw.AxWebBrowser();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnSave = new System.Windows.Forms.Button();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.browser)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// Panel1
			// 
			this.Panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.Panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.browser,
																				 this.panel2});
			this.Panel1.Location = new System.Drawing.Point(16, 40);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(504, 376);
			this.Panel1.TabIndex = 5;
			// 
			// browser
			// 
			this.browser.ContainingControl = this;
			this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.browser.Enabled = true;
			this.browser.Location = new System.Drawing.Point(0, 32);
			this.browser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browser.OcxState")));
			this.browser.Size = new System.Drawing.Size(504, 344);
			this.browser.TabIndex = 47;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.LightSteelBlue;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.btnSave});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(504, 32);
			this.panel2.TabIndex = 48;
			this.panel2.Visible = false;
			// 
			// btnSave
			// 
			this.btnSave.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.btnSave.ForeColor = System.Drawing.Color.Red;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave.Location = new System.Drawing.Point(0, 0);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(136, 30);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "บันทึก Execl";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// DJZ_SB_FileForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(528, 432);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.Panel1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "DJZ_SB_FileForm";
			this.Text = "รายละเอียด";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DJZ_SB_FileForm_Closing);
			this.Load += new System.EventHandler(this.DJZ_SB_FileForm_Load);
			this.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.browser)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region "Function"

		public void DocumentComplete(object pDisp, ref object URL)
		{
			// DocumentComplete can be raised before the whole browser is ready, so work only
			// starts once its ReadyState is complete.
			if (browser.ReadyState != tagREADYSTATE.READYSTATE_COMPLETE) return;
			string loc = browser.LocationURL;
			if (loc == "")
			{
				// A load with an empty location URL closes the form.
				this.Close();
				return;
			}

			string query = "";
			// The query string is split off so pages match on path alone and their mode is tested
			// separately in query.
			int i = loc.LastIndexOf("?");
			if (i != -1)
			{
				query = loc.Substring(i + 1, loc.Length - i - 1);
				loc = loc.Substring(0, i);
			}

			//add
			if (loc == destURL + @"/FormRV/TAX_SS2_Add_Submit_Success.jsp")
				_SuccessType = DJZ_SB_Upload_Type.AddEmployees;

			//remove
			if (loc == destURL + @"/FormRV/TAX_SS2_Remove_Submit_Success.jsp")
				_SuccessType = DJZ_SB_Upload_Type.RemoveEmployees;

			// On the add-result page, only these two exact query strings trigger the changes; any
			// other query, including one that differs only in pair order, leaves the page as it
			// is.
			if (loc == destURL + @"/FormRV/TAX_SS2_Add_Result.jsp")
				if (query == "mode=2" || query == "mode=1&TaxTypeFileList:TableData:TableData:CheckBoxLine:0:CheckBoxLine=on")
				{
					mshtml.HTMLDocumentClass doc = (mshtml.HTMLDocumentClass)browser.Document;
					mshtml.IHTMLElementCollection tables = doc.getElementsByTagName("Table");
					for (int i1 = 0; i1 < tables.length; i1++)
					{
						mshtml.HTMLTable linkTable = (mshtml.HTMLTable)tables.item(i1, i1);

						// list of all links
						mshtml.IHTMLElementCollection links = linkTable.getElementsByTagName("A");
						for (int ii = 0; ii < links.length; ii++)
						{
							mshtml.HTMLAnchorElement link = (mshtml.HTMLAnchorElement)links.item(ii, ii);
							try
							{
								mshtml.IHTMLDOMAttribute nativeHREF = link.getAttributeNode("href");

								// Only links whose href attribute text is exactly
								// "GET_DATA_RECORD.jsp" are pointed at "GET_SS2_DATA_RECORD.jsp";
								// a failure on one link shows its message and the loop moves on to
								// the next link.
								if (nativeHREF.nodeValue.ToString() == "GET_DATA_RECORD.jsp")
									nativeHREF.nodeValue = "GET_SS2_DATA_RECORD.jsp";
							}
							catch (Exception ex)
							{
								MessageBox.Show(ex.Message);
							}
						}
					}
					// Every INPUT inside this table is disabled; those whose type is "submit" also
					// get their checked attributes set.
					mshtml.HTMLTable table = ((mshtml.HTMLTable)doc.getElementById("TaxTypeFileList:TableData"));

					mshtml.IHTMLElementCollection inputs = table.getElementsByTagName("INPUT");
					for (int z_z = 0; z_z < inputs.length; z_z++)
					{
						mshtml.HTMLInputElement input = (mshtml.HTMLInputElement)inputs.item(z_z, z_z);
						input.setAttribute("disabled", true, 0);
						if (input.type == "submit")
						{
							input.setAttribute("defaultChecked", true, 0);
							input.setAttribute("checked", true, 0);
						}
					}
				}

			if (loc == destURL + @"/FormRV/TAX_SS2_Remove.jsp")
			{
				// Split('&')[0] takes the first query pair, so "TaxTypeRpt3=on&x=1" matches. An
				// empty query gives "" and does not match.
				if ((query == "mode=&mode2=2") || (query == "mode=2&mode2=2") || query.Split('&')[0] == "TaxTypeRpt3=on")
				{
					//Disable element
					mshtml.HTMLDocumentClass doc = (mshtml.HTMLDocumentClass)this.browser.Document;

					mshtml.HTMLTable table = ((mshtml.HTMLTable)doc.getElementById("TaxTypeFileList:TableData"));
					table.setAttribute("disabled", true, 0);

					mshtml.IHTMLElementCollection eleCol = table.getElementsByTagName("INPUT");

					for (int z = 0; z < eleCol.length; z++)
					{
						mshtml.HTMLInputElement input = (mshtml.HTMLInputElement)eleCol.item(z, z);
						// Disable element

						input.setAttribute("disabled", true, 0);
					}
				}
			}

			// The save bar shows when the path is the add page, or when the query matches either
			// test here on any page. For example, "x.jsp?TaxTypeRpt3=on" shows it, and every other
			// load hides it.
			if ((loc == destURL + @"/FormRV/TAX_SS2_Add.jsp") || (query == "mode=&mode2=2") || query.Split('&')[0] == "TaxTypeRpt3=on")
			{
				this.panel2.Dock = DockStyle.Top;
				this.panel2.Visible = true;
			}
			else
				this.panel2.Visible = false;
		}

		public void NewWindow3(ref object ppDisp, ref bool Cancel,
			uint dwFlags, string bstrUrlContext, string bstrUrl)
		{
			// ppDisp is finally set to the Application of a new form of this class, so the new
			// window opens in that form. The new form is built from the same baseURL and so checks
			// pages against the same host.
			ppDisp = browser.Application;


			DJZ_SB_FileForm popUp = new DJZ_SB_FileForm(baseURL);

			// RegisterAsBrowser is set before Show and Navigate, so the new browser is registered
			// before it loads bstrUrl.
			popUp.browser.RegisterAsBrowser = true;
			popUp.Show();
			popUp.browser.Navigate(bstrUrl, ref this.missing, ref this.missing, ref this.missing, ref this.missing);
			ppDisp = popUp.browser.Application;
		}

		/// <summary>
		/// This handler and every handler below up to WindowStateChanged has an empty body, so
		/// those events reach the form and are ignored.
		/// </summary>
		public void NavigateComplete2(object pDisp, ref object URL)
		{
		}

		public void FileDownload(bool b, ref bool a)
		{

		}

		public void BeforeNavigate2(object sender, ref object URL, ref object Flags,
			ref object TargetFrameName, ref object PostData, ref object Headers,
			ref bool Cancel)
		{
		}

		public void ClientToHostWindow(ref int CX, ref int CY)
		{
		}

		public void BeforeNavigate(string URL, int Flags, string TargetFrameName,
			ref object PostData, string Headers, ref bool Cancel)
		{

		}

		public void PropertyChange(string Property)
		{
		}
		public void NavigateComplete(string URL)
		{
		}

		public void DownloadComplete()
		{
		}

		public void WindowActivate()
		{
		}

		public void FrameBeforeNavigate(string URL, int Flags, string TargetFrameName,
			ref object PostData, string Headers, ref bool Cancel)
		{
		}

		public void NewWindow(string URL, int Flags, string TargetFrameName,
			ref object PostData, string Headers, ref bool Processed)
		{
		}

		public void FrameNewWindow(string URL, int Flags, string TargetFrameName,
			ref object PostData, string Headers, ref bool Processed)
		{
		}

		public void TitleChange(string Text)
		{
		}

		public void DownloadBegin()
		{
		}

		public void WindowMove()
		{
		}

		public void WindowResize()
		{
		}

		public void Quit(ref bool Cancel)
		{

		}

		public void ProgressChange(int Progress, int ProgressMax)
		{
		}

		public void StatusTextChange(string Text)
		{
		}

		public void CommandStateChange(int Command, bool Enable)
		{
		}

		public void FrameNavigateComplete(string URL)
		{
		}

		public void NavigateError(object pDisp, ref object URL, ref object Frame,
			ref object StatusCode, ref bool Cancel)
		{
		}

		public void NewWindow2(ref object ppDisp, ref bool Cancel)
		{

		}

		public void OnFullScreen(bool FullScreen)
		{
		}

		public void OnMenuBar(bool MenuBar)
		{
		}

		public void OnQuit()
		{
		}

		public void OnStatusBar(bool StatusBar)
		{
		}

		public void OnTheaterMode(bool TheaterMode)
		{
		}

		public void OnToolBar(bool ToolBar)
		{
		}

		public void OnVisible(bool Visible)
		{
		}

		public void PrintTemplateInstantiation(object pDisp)
		{
		}

		public void PrintTemplateTeardown(object pDisp)
		{
		}

		public void PrivacyImpactedStateChange(bool bImpacted)
		{
		}

		public void SetSecureLockIcon(int SecureLockIcon)
		{
		}

		public void UpdatePageStatus(object pDisp, ref object nPage, ref object fDone)
		{
		}

		public void WindowClosing(bool IsChildWindow, ref bool Cancel)
		{
		}

		public void WindowSetHeight(int Height)
		{
		}

		public void WindowSetLeft(int Left)
		{
		}

		public void WindowSetResizable(bool Resizable)
		{
		}

		public void WindowSetTop(int Top)
		{
		}

		public void WindowSetWidth(int Width)
		{
		}

		public void SetPhishingFilterStatus(int PhishingFilterStatus)
		{
		}

		public void WindowStateChanged(uint dwFlags, uint dwValidFlagsMask)
		{
		}


		private void WhenBrowserClose(object sender, EventArgs e)
		{
			// The form closes only when the browser has become hidden, not when it is shown.
			if (!browser.Visible)
				this.Close();
		}
		private void DJZ_SB_FileForm_Load(object sender, System.EventArgs e)
		{
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			// The filter covers every message in the application's message loop from now on, until
			// the Closing handler removes it.
			Application.AddMessageFilter(this);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.Filter = "ไฟล์ Ms Excel2003 (*.xls)|*.xls";

				if (dlg.ShowDialog() == DialogResult.OK)
				{
					// The success message shows only if saveExecl returns; any exception while
					// saving is caught and its message is shown.
					saveExecl(dlg.FileName);
					MessageBox.Show("บันทึกเป็น Excel สำเร็จ");
				}
			}
			catch (Exception ex1)
			{
				MessageBox.Show("เกิดข้อผิดพลาดในการบันทึกเป็น Excel : " + ex1.Message);
			}
		}

		/// <summary>
		/// Copies each row of the page's "TaxTypeFileList:TableData" table into a sheet named
		/// "DataSheet", keeping the same row and column positions, and saves the result in xls
		/// format.
		/// </summary>
		private void saveExecl(string output)
		{
			ExcelFile ef = new ExcelFile();
			ExcelWorksheetCollection ews = ef.Worksheets;
			ExcelWorksheet ws = ews.Add("DataSheet");
			mshtml.HTMLDocumentClass doc = (mshtml.HTMLDocumentClass)browser.Document;
			mshtml.HTMLTable table = ((mshtml.HTMLTable)doc.getElementById("TaxTypeFileList:TableData"));

			int nRow = 0;
			for (int i = 0; i < table.rows.length; i++)
			{
				mshtml.HTMLTableRowClass row = (mshtml.HTMLTableRowClass)table.rows.item(i, i);
				int cellCounts = row.cells.length;
				for (int j = 0; j < cellCounts; j++)
				{
					mshtml.HTMLTableCellClass cell = (mshtml.HTMLTableCellClass)row.cells.item(j, j);
					// nRow goes up once for every row, so it always equals i. Row 0 is copied as
					// plain cell text. In later rows, the first cell takes the value of its INPUT
					// named "LabelLine" and the last cell takes the value of "CheckBoxLine".
					if (j == 0 && nRow >= 1)
					{
						mshtml.HTMLInputElementClass input = (mshtml.HTMLInputElementClass)cell.getElementsByTagName("INPUT").item("LabelLine", 0);
						ws.Cells[nRow, j].Value = input.value;
						ws.Cells[nRow, j].Style.Borders.SetBorders(MultipleBorders.Outline, Color.Black, LineStyle.Thin);
						continue;
					}
					// In a data row with three cells, j=0 uses LabelLine, j=2 uses CheckBoxLine,
					// and only j=1 reaches the innerText path. In a one-cell row, the j==0 branch
					// wins.
					if (j == cellCounts - 1 && nRow >= 1)
					{
						mshtml.HTMLInputElementClass input = (mshtml.HTMLInputElementClass)cell.getElementsByTagName("INPUT").item("CheckBoxLine", 0);
						ws.Cells[nRow, j].Value = input.value;
						ws.Cells[nRow, j].Style.Borders.SetBorders(MultipleBorders.Outline, Color.Black, LineStyle.Thin);
						continue;
					}
					if (cell != null)
					{
						// A null innerText is written as an empty string, so the cell still gets
						// its border.
						string strValue = cell.innerText == null ? "" : cell.innerText;
						ws.Cells[nRow, j].Value = strValue;
						ws.Cells[nRow, j].Style.Borders.SetBorders(MultipleBorders.Outline, Color.Black, LineStyle.Thin);

						object objectColor = cell.bgColor;
						// The color match ignores case, so "#cccccc" also matches. Those cells get
						// a solid fill with red 255, green 34 and blue 170.
						if (objectColor != null && objectColor.ToString().ToUpper() == "#CCCCCC")
						{
							Color fillColor = Color.FromArgb(0xff, 0x22, 0xaa);
							ws.Cells[nRow, j].Style.FillPattern.SetSolid(fillColor);
						}
					}
				}
				nRow++;
			}
			ef.SaveXls(output);
		}

		#endregion

		#region "IMessageFilter Members"
		public bool PreFilterMessage(ref System.Windows.Forms.Message msg)
		{

			// Returning true stops this message before any control in the application gets it. All
			// other messages are passed on.
			if (msg.Msg == 0x0205)
			{
				MessageBox.Show("ระบบได้บันทึกข้อมูลเรียบร้อยแล้ว");
				return true;
			}
			return false;
		}
		#endregion

		private void DJZ_SB_FileForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Removes the filter added in Load, so it stops handling messages once this form
			// closes.
			Application.RemoveMessageFilter(this);
		}

	}
}
