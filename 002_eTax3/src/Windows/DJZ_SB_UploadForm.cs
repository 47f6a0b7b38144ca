using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using AxSHDocVw;
using mshtml;
using SHDocVw;
using System.Runtime.InteropServices;
using eTax3.Facade;
namespace eTax3.Windows
{
    /// <summary>
    /// The upload of a declaration's employee changes to the tax site. It writes the period's add,
    /// remove and modify files (Insurance.GetExportToTempFiles), logs in on the site's login page, then
    /// opens the site's upload page of each kind of change that has rows in a DJZ_SB_FileForm, and moves
    /// to the next step when that window closes having recorded the kind's success (SuccessType).
    /// </summary>
    public class DJZ_SB_UploadForm : System.Windows.Forms.Form, DWebBrowserEvents2
    {
        private UCOMIConnectionPoint connectionPoint;
        private int cookie = -1;
        private AxWebBrowser browser;
        private System.Windows.Forms.Splitter splitter;
        private System.Windows.Forms.Panel stepPanel;
        private System.Windows.Forms.Label loginLabel;
        private System.Windows.Forms.Label addLabel;
        private System.Windows.Forms.Label removeLabel;
        private System.Windows.Forms.Label modifyLabel;
        private System.Windows.Forms.Label fileLabel;
        private object missing = System.Reflection.Missing.Value;
        private string startUrl = "";
        private string siteUrl = "";
        private string baseUrl = "";
        private string taxpayerCode = "";
        private string password = "";
        private string addFile = "";
        private string removeFile = "";
        private string modifyFile = "";
        private int[] counts;
        private OperatorState state = OperatorState.None;

        public DJZ_SB_UploadForm(DataSet rySet, DataSet xzSet, string qh, string nsrbm, string userpwd, string nsrmc, string url, int addCount, int removeCount, int modifyCount)
        {
            InitializeComponent();
            startUrl = url;
            taxpayerCode = nsrbm;
            password = userpwd;
            counts = new int[] { addCount, removeCount, modifyCount };
            Text = Text + nsrmc + " " + qh;
            string hostAndPath = startUrl.Substring("http://".Length, startUrl.Length - "http://".Length);
            int slash = hostAndPath.IndexOf("/");
            siteUrl = "http://" + (slash == -1 ? hostAndPath : hostAndPath.Substring(0, slash));
            baseUrl = siteUrl + "/sb/";
            new Insurance().GetExportToTempFiles(rySet, xzSet, qh, out addFile, out removeFile, out modifyFile);
            addLabel.Visible = addCount > 0;
            removeLabel.Visible = removeCount > 0;
            modifyLabel.Visible = modifyCount > 0;
            UCOMIConnectionPointContainer container = (UCOMIConnectionPointContainer)browser.GetOcx();
            Guid iid = typeof(DWebBrowserEvents2).GUID;
            container.FindConnectionPoint(ref iid, out connectionPoint);
            connectionPoint.Advise(this, out cookie);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (cookie != -1)
                    connectionPoint.Unadvise(cookie);
                cookie = -1;
            }
            base.Dispose(disposing);
        }
        /// <summary>The open step's page window closes with this form, and no further step opens.</summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!e.Cancel)
                foreach (Form owned in OwnedForms)
                {
                    owned.Closed -= new EventHandler(FileForm_Closed);
                    owned.Close();
                }
        }
        private void InitializeComponent()
        {
            this.browser = new AxSHDocVw.AxWebBrowser();
            this.splitter = new System.Windows.Forms.Splitter();
            this.stepPanel = new System.Windows.Forms.Panel();
            this.fileLabel = new System.Windows.Forms.Label();
            this.modifyLabel = new System.Windows.Forms.Label();
            this.removeLabel = new System.Windows.Forms.Label();
            this.addLabel = new System.Windows.Forms.Label();
            this.loginLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.browser)).BeginInit();
            this.stepPanel.SuspendLayout();
            this.SuspendLayout();
            this.browser.ContainingControl = this;
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.TabIndex = 2;
            this.splitter.Location = new System.Drawing.Point(160, 0);
            this.splitter.Size = new System.Drawing.Size(4, 680);
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            this.stepPanel.BackColor = System.Drawing.Color.White;
            this.stepPanel.Controls.Add(this.fileLabel);
            this.stepPanel.Controls.Add(this.modifyLabel);
            this.stepPanel.Controls.Add(this.removeLabel);
            this.stepPanel.Controls.Add(this.addLabel);
            this.stepPanel.Controls.Add(this.loginLabel);
            this.stepPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.stepPanel.Size = new System.Drawing.Size(160, 680);
            this.stepPanel.TabIndex = 0;
            this.fileLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.fileLabel.Padding = new System.Windows.Forms.Padding(4);
            SetStep(this.loginLabel, "用户登录", OperatorState.Login);
            SetStep(this.addLabel, "上传增员", OperatorState.AddEmployee);
            SetStep(this.removeLabel, "上传减员", OperatorState.RemoveEmployee);
            SetStep(this.modifyLabel, "上传险种变更", OperatorState.Modify);
            this.ClientSize = new System.Drawing.Size(936, 680);
            this.Controls.Add(this.browser);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.stepPanel);
            this.Name = "DJZ_SB_UploadForm";
            this.Text = "社会保险上传 ";
            this.Load += new System.EventHandler(this.DJZ_SB_UploadForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.browser)).EndInit();
            this.stepPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        private void SetStep(Label label, string text, OperatorState step)
        {
            label.BackColor = System.Drawing.Color.White;
            label.Dock = System.Windows.Forms.DockStyle.Top;
            label.ForeColor = System.Drawing.Color.Blue;
            label.Size = new System.Drawing.Size(160, 40);
            label.Tag = step;
            label.Text = text;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label.Click += new System.EventHandler(this.StepLabel_Click);
        }
        private void DJZ_SB_UploadForm_Load(object sender, System.EventArgs e)
        {
            browser.Navigate(baseUrl + "sb/queryExecute.action?actionFlag=Login", ref missing, ref missing, ref missing, ref missing);
            int number = 1;
            // The step labels are docked Top, so walking backwards numbers them in their on-screen
            // order; the file label (index 0) is left out and hidden steps are skipped.
            for (int i = stepPanel.Controls.Count - 1; i >= 1; i--)
            {
                Label label = (Label)stepPanel.Controls[i];
                if (label.Visible)
                {
                    label.Text = "  " + number.ToString() + label.Text.Trim();
                    number++;
                }
            }
            SetState(OperatorState.Login);
            WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// Only the current step is enabled. An upload step shows its file and opens the site's page
        /// for it; None means every change with rows has been uploaded.
        /// </summary>
        private void SetState(OperatorState newState)
        {
            state = newState;
            for (int i = 1; i < stepPanel.Controls.Count; i++)
                stepPanel.Controls[i].Enabled = (OperatorState)stepPanel.Controls[i].Tag == state;
            switch (state)
            {
                case OperatorState.AddEmployee:
                    OpenUploadPage(addFile, "/FormRV/TAX_SS2_Add.jsp");
                    break;
                case OperatorState.RemoveEmployee:
                    OpenUploadPage(removeFile, "/FormRV/TAX_SS2_Remove.jsp");
                    break;
                case OperatorState.Modify:
                    OpenUploadPage(modifyFile, "/FormRV/TAX_SS2_Modify.jsp");
                    break;
                case OperatorState.None:
                    fileLabel.Text = "上传完成";
                    break;
            }
        }
        /// <summary>The step after the given one whose kind of change has rows (AddEmployee, RemoveEmployee, Modify).</summary>
        private OperatorState NextState(OperatorState current)
        {
            for (OperatorState next = current + 1; next <= OperatorState.Modify; next++)
                if (next >= OperatorState.AddEmployee && counts[next - OperatorState.AddEmployee] > 0)
                    return next;
            return OperatorState.None;
        }
        private void OpenUploadPage(string file, string page)
        {
            fileLabel.Text = "上传文件：" + file;
            DJZ_SB_FileForm fileForm = new DJZ_SB_FileForm(startUrl);
            fileForm.Closed += new EventHandler(FileForm_Closed);
            fileForm.browser.Navigate(siteUrl + page, ref missing, ref missing, ref missing, ref missing);
            fileForm.Show();
            // Owner is set after Show, as the query window does; OnClosing closes the windows this form owns.
            fileForm.Owner = this;
        }
        /// <summary>
        /// The add and remove steps are done once their window has reached the submit-success page;
        /// the site has no success page for the modify step, so closing its window ends it.
        /// </summary>
        private void FileForm_Closed(object sender, EventArgs e)
        {
            DJZ_SB_Upload_Type success = ((DJZ_SB_FileForm)sender).SuccessType;
            if ((state == OperatorState.AddEmployee && success == DJZ_SB_Upload_Type.AddEmployees)
                || (state == OperatorState.RemoveEmployee && success == DJZ_SB_Upload_Type.RemoveEmployees)
                || state == OperatorState.Modify)
                SetState(NextState(state));
        }
        private void StepLabel_Click(object sender, System.EventArgs e)
        {
            // A step whose window was closed before it succeeded is opened again from its label.
            if ((OperatorState)((Label)sender).Tag == state && state != OperatorState.Login)
                SetState(state);
        }
        public void DocumentComplete(object pDisp, ref object URL)
        {
            if (browser.ReadyState != tagREADYSTATE.READYSTATE_COMPLETE)
                return;
            HTMLDocumentClass document = (HTMLDocumentClass)browser.Document;
            string location = browser.LocationURL;
            if (location.LastIndexOf("?") != -1)
                location = location.Substring(0, location.LastIndexOf("?"));
            if (location == baseUrl + "sb/queryExecute.action")
            {
                ((HTMLInputElement)document.all.item("username", null)).value = taxpayerCode;
                ((HTMLInputElement)document.all.item("userpwd", null)).value = password;
            }
            // Reaching login.jsp means the login went through: the first upload step opens.
            if (location == baseUrl + "login.jsp" && state == OperatorState.Login)
                SetState(NextState(OperatorState.Login));
        }
        public void BeforeNavigate2(object pDisp, ref object URL, ref object Flags,
                ref object TargetFrameName, ref object PostData, ref object Headers,
                ref bool Cancel)
        {
        }
        public void NavigateComplete2(object pDisp, ref object URL)
        {
        }
        public void TitleChange(string Text)
        {
        }
        public void NewWindow3(ref object pDisp, ref bool Cancel, uint dwFlags,
                string bstrUrlContext, string bstrUrl)
        {
        }
    }
}
