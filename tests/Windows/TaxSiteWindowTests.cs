/*
 * Drives the tax-site windows end to end by showing each form, reaching its private controls
 * through reflection, and steering its embedded browser against pages under Site. Pump spins the
 * WinForms message loop until a condition holds, so page loads and handlers can run between
 * checks, and Click and the reflected OnClick calls raise link and label handlers without mouse
 * input. Find picks pop-up windows out of Application.OpenForms, and LogIn brings an upload window
 * through its login step for the two upload tests. xUnit builds the class anew for each test, so
 * each test gets its own StubSite on port 7777, released in Dispose.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AxSHDocVw;
using eTax3.Windows;
using Xunit;

namespace Tests.Windows
{
	/// <summary>The tax-site windows against the stand-in site (stubs/taxsite) on 127.0.0.1:7777.</summary>
	public class TaxSiteWindowTests : IDisposable
	{
		/// <summary>
		/// Every URL navigated to or asserted is built from this, so it must match the port given
		/// to site below.
		/// </summary>
		private const string Site = "http://127.0.0.1:7777";
		private readonly StubSite site = new StubSite("taxsite", 7777);

		public void Dispose()
		{
			site.Dispose();
		}

		/// <summary>Pumps the message loop until the condition holds, at most ten seconds.</summary>
		private static void Pump(Func<bool> done, Func<string> what = null)
		{
			// The condition is checked before each DoEvents, so one that already holds returns at
			// once.
			Stopwatch watch = Stopwatch.StartNew();
			while (!done())
			{
				// The message, including what() when given, is built on every pass; on timeout it
				// reports, for example, the current LocationURL.
				Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "timed out " + (what == null ? "" : what()));
				Application.DoEvents();
			}
		}

		private static T Field<T>(object owner, string name)
		{
			// GetField looks only at the runtime type with these flags, so a renamed field, or a
			// private one declared on a base class, comes back null and GetValue throws.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		private static mshtml.HTMLDocumentClass Doc(AxWebBrowser browser)
		{
			// Yields null while no document is loaded, which is why the waits test
			// browser.Document first.
			return (mshtml.HTMLDocumentClass)browser.Document;
		}

		/// <summary>Clicks the shown page's link with this text, as a user would; false while there is none.</summary>
		private static bool Click(Control control, string text)
		{
			// Depth-first over child controls, so the first LinkLabel with matching text in child
			// order wins; false lets Pump retry until such a label exists.
			foreach (Control child in control.Controls)
			{
				LinkLabel link = child as LinkLabel;
				if (link != null && link.Text == text)
				{
					// OnLinkClicked is protected, so reflection raises LinkClicked with the
					// label's first link; a label with no links would throw on Links[0].
					typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
					return true;
				}
				if (Click(child, text)) return true;
			}
			return false;
		}

		[Fact]
		public void QueryFormLogsInMovesStepsQueriesAndOpensPopUp()
		{
			using (DJZ_SB_QueryForm form = new DJZ_SB_QueryForm(Site + "/sb/index.jsp", "110101000000001"))
			{
				form.Show();
				AxWebBrowser browser = Field<AxWebBrowser>(form, "browser");
				Label loginLabel = Field<Label>(form, "loginLabel");
				Label selectSbhLabel = Field<Label>(form, "selectSbhLabel");
				// Holds only once the username input carries the number passed to the constructor.
				Pump(() => browser.Document != null && ((mshtml.HTMLInputElement)Doc(browser).all.item("username", null)).value == "110101000000001");
				Assert.Equal(Site + "/sb/sb/queryExecute.action?actionFlag=Login", browser.LocationURL);
				Assert.True(loginLabel.Enabled);
				Assert.False(selectSbhLabel.Enabled);

				Pump(() => Click(browser, "登录"));
				// Waits for the form to enable the next step's label, reporting the URL if that
				// never happens.
				Pump(() => selectSbhLabel.Enabled, () => browser.LocationURL);
				Assert.False(loginLabel.Enabled);

				Pump(() => Click(browser, "保存查询结果"));
				Panel queryPanel = Field<Panel>(form, "queryPanel");
				Pump(() => queryPanel.Enabled && browser.LocationURL.EndsWith("queryResult.jsp"), () => browser.LocationURL);
				Label quotaPaymentLabel = Field<Label>(form, "quotaPaymentLabel");
				// Label.OnClick is protected; the assert right after needs the handler to have set
				// the browser's URL before returning.
				typeof(Label).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(quotaPaymentLabel, new object[] { EventArgs.Empty });
				Assert.Equal(Site + "/sb/sb/queryExecute.action?actionFlag=QueryExecute&dl=dzjk", browser.LocationURL);

				Pump(() => Click(browser, "查询结果"));
				DJZ_SB_FileForm popUp = null;
				// The assignment inside the lambda keeps the found window for the Owner check, and
				// the wait lasts until it has reached the result page.
				Pump(() => (popUp = Find<DJZ_SB_FileForm>()) != null && popUp.browser.LocationURL == Site + "/FormRV/TAX_SS2_Add_Result.jsp?mode=2");
				Assert.Same(form, popUp.Owner);
				popUp.Close();
			}
		}

		[Fact]
		public void QueryFormGoesOnToSelectTheDeclaringPartyAfterTheChoice()
		{
			using (DJZ_SB_QueryForm form = new DJZ_SB_QueryForm(Site + "/sb/index.jsp", "110101000000001"))
			{
				form.Show();
				AxWebBrowser browser = Field<AxWebBrowser>(form, "browser");
				Pump(() => browser.Document != null && browser.LocationURL.EndsWith("actionFlag=Login"));
				// Jumps straight to the result page, skipping the login and query steps.
				Navigate(browser, Site + "/sb/sb/queryResult.jsp");
				Pump(() => Click(browser, "选择"));
				Pump(() => browser.LocationURL == Site + "/sb/sb/queryExecute.action?actionFlag=QueryExecute&message=selectsbh", () => browser.LocationURL);
			}
		}

		[Fact]
		public void FileFormHandlesTheUploadPagesAndSavesTheTable()
		{
			DJZ_SB_FileForm form = new DJZ_SB_FileForm(Site + "/FormRV/SS2_Up.jsp");
			string xls = Path.Combine(Path.GetTempPath(), "DJZ_SB_FileForm.xls");
			try
			{
				form.Show();
				// panel2 is the save bar: shown on the add page and hidden on the result page, as
				// the waits below expect.
				Panel saveBar = Field<Panel>(form, "panel2");
				Navigate(form.browser, Site + "/FormRV/TAX_SS2_Add.jsp");
				Pump(() => saveBar.Visible);

				Navigate(form.browser, Site + "/FormRV/TAX_SS2_Add_Result.jsp?mode=2");
				mshtml.HTMLDocumentClass doc = Doc(form.browser);
				// Each INPUT in the TableData table must carry a disabled attribute once the save
				// bar has gone.
				mshtml.IHTMLElementCollection inputs = ((mshtml.HTMLTable)doc.getElementById("TaxTypeFileList:TableData")).getElementsByTagName("INPUT");
				Pump(() => !saveBar.Visible);
				for (int i = 0; i < inputs.length; i++)
					Assert.NotNull(((mshtml.HTMLInputElementClass)inputs.item(i, i)).getAttributeNode("disabled"));
				// The href attribute node holds the raw relative text, not the resolved URL.
				Assert.Equal("GET_SS2_DATA_RECORD.jsp", ((mshtml.HTMLAnchorElement)doc.getElementsByTagName("A").item(0, 0)).getAttributeNode("href").nodeValue);

				// saveExecl is private; the sheet checks expect a header in row 0, the first
				// person in row 1 and a solid fill on row 2, column 3.
				form.GetType().GetMethod("saveExecl", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { xls });
				using (FileStream stream = File.OpenRead(xls))
				{
					NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(stream).GetSheet("DataSheet");
					Assert.Equal("姓名", sheet.GetRow(0).GetCell(1).StringCellValue);
					Assert.Equal("1", sheet.GetRow(1).GetCell(0).StringCellValue);
					Assert.Equal("张三", sheet.GetRow(1).GetCell(1).StringCellValue);
					Assert.Equal("110101198001010011", sheet.GetRow(1).GetCell(4).StringCellValue);
					Assert.Equal(NPOI.SS.UserModel.FillPattern.SolidForeground, sheet.GetRow(2).GetCell(3).CellStyle.FillPattern);
				}

				Navigate(form.browser, Site + "/FormRV/TAX_SS2_Add_Submit_Success.jsp");
				Pump(() => form.SuccessType == DJZ_SB_Upload_Type.AddEmployees);
			}
			finally
			{
				form.Close();
				// File.Delete does not throw when the file was never written.
				File.Delete(xls);
			}
		}

		/// <summary>An upload of two added people and one removed, its window shown and logged in; returns the add step's page window.</summary>
		private static DJZ_SB_FileForm LogIn(out DJZ_SB_UploadForm form)
		{
			DataSet people = new DataSet();
			people.Tables.Add();
			// Ten untyped columns; each row puts its kind in column 2, a name in 3 and an ID
			// number in 4.
			for (int c = 0; c < 10; c++) people.Tables[0].Columns.Add();
			foreach (string kind in new[] { "增员", "增员", "减员" })
				people.Tables[0].Rows.Add("", "", kind, "王五", "110101199001010033", "", "", "", "", "");
			DataSet kinds = new DataSet();
			kinds.Tables.Add();
			// The kinds table is empty, yet the test using LogIn still expects a kinds file to be
			// written.
			form = new DJZ_SB_UploadForm(people, kinds, "2014-02", "110101000000001", "pw", "某公司", Site + "/sb/index.jsp", 2, 1, 0);
			form.Show();
			AxWebBrowser browser = Field<AxWebBrowser>(form, "browser");
			Pump(() => browser.Document != null && ((mshtml.HTMLInputElement)Doc(browser).all.item("username", null)).value == "110101000000001");
			Pump(() => Click(browser, "登录"));
			DJZ_SB_FileForm add = null;
			// Returns the first page window the form opens after login.
			Pump(() => (add = Find<DJZ_SB_FileForm>()) != null);
			return add;
		}

		[Fact]
		public void UploadFormWritesItsFilesAndOpensTheUploadPagesInTurn()
		{
			DJZ_SB_UploadForm form;
			DJZ_SB_FileForm add = LogIn(out form);
			using (form)
			{
				string folder = Path.Combine(System.Windows.Forms.Application.StartupPath, "社会保险", "TempFile");
				Assert.True(File.Exists(Path.Combine(folder, "社会保险-个体-2014-02-增员-存输.xls")));
				Assert.True(File.Exists(Path.Combine(folder, "社会保险-个体-2014-02-减员-存输.xls")));
				Assert.True(File.Exists(Path.Combine(folder, "社会保险-个体-2014-02-险种-存输.xls")));
				// No modify step is expected for this upload.
				Assert.False(Field<Label>(form, "modifyLabel").Visible);

				Assert.Equal(Site + "/FormRV/TAX_SS2_Add.jsp", add.browser.LocationURL);
				Assert.True(Field<Label>(form, "addLabel").Enabled);
				Pump(() => Click(add.browser, "上传"));
				Pump(() => Click(add.browser, "提交"));
				Pump(() => add.SuccessType == DJZ_SB_Upload_Type.AddEmployees);
				add.Close();

				DJZ_SB_FileForm remove = null;
				// Closing the add window is what lets the form open the next step's window.
				Pump(() => (remove = Find<DJZ_SB_FileForm>()) != null);
				Assert.Equal(Site + "/FormRV/TAX_SS2_Remove.jsp", remove.browser.LocationURL);
				Assert.True(Field<Label>(form, "removeLabel").Enabled);
				remove.Close();
				// The label stays enabled, and no further window opens after the remove window
				// closes.
				Assert.True(Field<Label>(form, "removeLabel").Enabled);
				Assert.Null(Find<DJZ_SB_FileForm>());
			}
		}

		[Fact]
		public void ClosingTheUploadWindowClosesItsPageWindowAndOpensNoFurtherStep()
		{
			DJZ_SB_UploadForm form;
			DJZ_SB_FileForm add = LogIn(out form);
			Pump(() => Click(add.browser, "上传"));
			Pump(() => Click(add.browser, "提交"));
			Pump(() => add.SuccessType == DJZ_SB_Upload_Type.AddEmployees);
			form.Close();
			// A single DoEvents must be enough for the page window to be disposed along with the
			// upload window.
			Application.DoEvents();
			Assert.True(add.IsDisposed);
			Assert.Null(Find<DJZ_SB_FileForm>());
		}

		private static void Navigate(AxWebBrowser browser, string url)
		{
			// Missing.Value fills the optional COM arguments of Navigate.
			object missing = Missing.Value;
			browser.Navigate(url, ref missing, ref missing, ref missing, ref missing);
		}

		private static T Find<T>() where T : Form
		{
			// Returns the first open form of type T, or null when none is open.
			foreach (Form open in Application.OpenForms)
				if (open is T) return (T)open;
			return null;
		}
	}
}
