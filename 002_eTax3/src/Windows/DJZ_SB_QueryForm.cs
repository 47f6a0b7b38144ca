/*
 * Hosts an embedded web browser that takes the user through a login page and then a set of query
 * pages on a server whose host comes from the start URL passed in. The constructor registers the
 * form as the browser's DWebBrowserEvents2 sink through a COM connection point, and Dispose
 * removes that registration. Browser events drive the flow: DocumentComplete fills in the login
 * name and advances the step labels, and NavigateComplete2 redirects between pages and handles the
 * SaveXml result. Clickable labels on the left keep a relative path in Tag, which is appended to
 * baseUrl on click. Popup windows opened by the page are sent to a separate DJZ_SB_FileForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using AxSHDocVw;
using mshtml;
using SHDocVw;
using System.Runtime.InteropServices;
namespace eTax3.Windows
{
    public class DJZ_SB_QueryForm : System.Windows.Forms.Form, DWebBrowserEvents2
    {
        /// <summary>
        /// Found in the constructor and kept so Dispose can call Unadvise with the matching cookie.
        /// </summary>
        private UCOMIConnectionPoint connectionPoint;
        /// <summary>
        /// -1 means no sink is registered; Dispose checks it before calling Unadvise and resets it
        /// afterwards.
        /// </summary>
        private int cookie = -1;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.Panel leftPanel;
        private System.Windows.Forms.Panel stepPanel;
        private System.Windows.Forms.Label selectSbhLabel;
        private System.Windows.Forms.Label loginLabel;
        private System.Windows.Forms.ImageList imageList;
        private System.ComponentModel.IContainer components;
        private string baseUrl = "http://server.example/";
        /// <summary>
        /// Passed by ref for each optional Navigate argument that is not supplied.
        /// </summary>
        private object missing = System.Reflection.Missing.Value;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel queryPanel;
        private System.Windows.Forms.Label paymentHeaderLabel;
        private System.Windows.Forms.Label recentChangeLabel;
        private System.Windows.Forms.Label changeStatusHeaderLabel;
        private System.Windows.Forms.Label registrationTypeLabel;
        private System.Windows.Forms.Label legalAddressLabel;
        private System.Windows.Forms.Label reliefCategoryLabel;
        private System.Windows.Forms.Label taxAuthorityLabel;
        private System.Windows.Forms.Label reliefApprovalLabel;
        private System.Windows.Forms.Label businessPaymentLabel;
        private System.Windows.Forms.Label quotaPaymentLabel;
        private AxWebBrowser browser;
        private string startUrl = "";
        private System.Windows.Forms.Label errorDeclarationLabel;
        private System.Windows.Forms.Splitter splitter;
        /// <summary>
        /// Written into the page's "username" input when the query action page finishes loading.
        /// </summary>
        private string taxpayerCode = "";
        /// <summary>
        /// Set when querySelect.action completes, then consumed and cleared the next time
        /// queryResult.jsp completes.
        /// </summary>
        private bool selectPending = false;
        /// <summary>
        /// SetState acts only on Login, SelectSBH and AddEmployee; any other value leaves every
        /// step label and the query panel disabled.
        /// </summary>
        public enum OperatorState : int
        {
            ShowError = 0,
            Login = 1,
            SelectSBH = 2,
            AddEmployee = 3,
            RemoveEmployee = 4,
            Modify = 5,
            None = 6
        }
        public DJZ_SB_QueryForm(string url, string nsrbm)
        {
            InitializeComponent();
            startUrl = url;
            taxpayerCode = nsrbm;
            browser.Dock = DockStyle.Fill;
            string hostAndPath = startUrl.Substring("http://".Length, startUrl.Length - "http://".Length);
            int slash = hostAndPath.IndexOf("/");
            string host = slash == -1 ? hostAndPath : hostAndPath.Substring(0, slash);
            baseUrl = "http://" + host + "/sb/";
            // GetOcx returns the underlying COM browser, which is cast to the container that
            // exposes its event connection points.
            System.Runtime.InteropServices.UCOMIConnectionPointContainer container = (UCOMIConnectionPointContainer)(browser.GetOcx());
            Guid iid;
            //This is the IID of the WebBrowser event dispinterface.
            iid = typeof(SHDocVw.DWebBrowserEvents2).GUID;
            container.FindConnectionPoint(ref iid, out connectionPoint);
            // From here the browser calls this form's DWebBrowserEvents2 methods; cookie
            // identifies this registration.
            connectionPoint.Advise(this, out cookie);
            loginLabel.Tag = baseUrl + "sb/queryExecute.action";
            selectSbhLabel.Tag = baseUrl + "sb/queryExecute.action?actionFlag=QueryExecute&message=selectsbh";
            browser.VisibleChanged += new EventHandler(Browser_VisibleChanged);
        }
        protected override void Dispose(bool disposing)
        {
            // Unadvise runs only on an explicit dispose, not during finalization.
            if (disposing)
            {
                //Detach the event and release the reference.
                if (cookie != -1)
                    connectionPoint.Unadvise(cookie);
                cookie = -1;
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Top-docked children stack in reverse of their Controls order, so the last one added
        /// (paymentHeaderLabel) sits at the top. The link labels' Tags are relative paths that
        /// QueryLabel_Click appends to baseUrl, and queryPanel starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DJZ_SB_QueryForm));
            this.mainPanel = new System.Windows.Forms.Panel();
            this.browser = new AxSHDocVw.AxWebBrowser();
            this.splitter = new System.Windows.Forms.Splitter();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.queryPanel = new System.Windows.Forms.Panel();
            this.errorDeclarationLabel = new System.Windows.Forms.Label();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.quotaPaymentLabel = new System.Windows.Forms.Label();
            this.businessPaymentLabel = new System.Windows.Forms.Label();
            this.reliefApprovalLabel = new System.Windows.Forms.Label();
            this.taxAuthorityLabel = new System.Windows.Forms.Label();
            this.reliefCategoryLabel = new System.Windows.Forms.Label();
            this.legalAddressLabel = new System.Windows.Forms.Label();
            this.registrationTypeLabel = new System.Windows.Forms.Label();
            this.changeStatusHeaderLabel = new System.Windows.Forms.Label();
            this.recentChangeLabel = new System.Windows.Forms.Label();
            this.paymentHeaderLabel = new System.Windows.Forms.Label();
            this.stepPanel = new System.Windows.Forms.Panel();
            this.selectSbhLabel = new System.Windows.Forms.Label();
            this.loginLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.browser)).BeginInit();
            this.leftPanel.SuspendLayout();
            this.queryPanel.SuspendLayout();
            this.stepPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.browser);
            this.mainPanel.Controls.Add(this.splitter);
            this.mainPanel.Controls.Add(this.leftPanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(936, 680);
            this.mainPanel.TabIndex = 4;
            // 
            // browser
            // 
            this.browser.ContainingControl = this;
            this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browser.Enabled = true;
            this.browser.Location = new System.Drawing.Point(164, 0);
            this.browser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browser.OcxState")));
            this.browser.Size = new System.Drawing.Size(772, 680);
            this.browser.TabIndex = 40;
            this.browser.VisibleChanged += new System.EventHandler(this.Browser_VisibleChanged);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(160, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(4, 680);
            this.splitter.TabIndex = 51;
            this.splitter.TabStop = false;
            // 
            // leftPanel
            // 
            this.leftPanel.Controls.Add(this.queryPanel);
            this.leftPanel.Controls.Add(this.stepPanel);
            this.leftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftPanel.Location = new System.Drawing.Point(0, 0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(160, 680);
            this.leftPanel.TabIndex = 38;
            // 
            // queryPanel
            // 
            this.queryPanel.BackColor = System.Drawing.Color.White;
            this.queryPanel.Controls.Add(this.errorDeclarationLabel);
            this.queryPanel.Controls.Add(this.quotaPaymentLabel);
            this.queryPanel.Controls.Add(this.businessPaymentLabel);
            this.queryPanel.Controls.Add(this.reliefApprovalLabel);
            this.queryPanel.Controls.Add(this.taxAuthorityLabel);
            this.queryPanel.Controls.Add(this.reliefCategoryLabel);
            this.queryPanel.Controls.Add(this.legalAddressLabel);
            this.queryPanel.Controls.Add(this.registrationTypeLabel);
            this.queryPanel.Controls.Add(this.changeStatusHeaderLabel);
            this.queryPanel.Controls.Add(this.recentChangeLabel);
            this.queryPanel.Controls.Add(this.paymentHeaderLabel);
            this.queryPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryPanel.Enabled = false;
            this.queryPanel.Location = new System.Drawing.Point(0, 80);
            this.queryPanel.Name = "queryPanel";
            this.queryPanel.Size = new System.Drawing.Size(160, 600);
            this.queryPanel.TabIndex = 42;
            // 
            // errorDeclarationLabel
            // 
            this.errorDeclarationLabel.BackColor = System.Drawing.Color.White;
            this.errorDeclarationLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.errorDeclarationLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.errorDeclarationLabel.ForeColor = System.Drawing.Color.Blue;
            this.errorDeclarationLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.errorDeclarationLabel.ImageList = this.imageList;
            this.errorDeclarationLabel.Location = new System.Drawing.Point(0, 351);
            this.errorDeclarationLabel.Name = "errorDeclarationLabel";
            this.errorDeclarationLabel.Size = new System.Drawing.Size(160, 40);
            this.errorDeclarationLabel.TabIndex = 50;
            this.errorDeclarationLabel.Tag = "sb/queryExecute.action?actionFlag=QueryExecute&dl=dzswj";
            this.errorDeclarationLabel.Text = "【定率】错误申报列表";
            this.errorDeclarationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.errorDeclarationLabel.Click += new System.EventHandler(this.QueryLabel_Click);
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // quotaPaymentLabel
            // 
            this.quotaPaymentLabel.BackColor = System.Drawing.Color.White;
            this.quotaPaymentLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.quotaPaymentLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.quotaPaymentLabel.ForeColor = System.Drawing.Color.Blue;
            this.quotaPaymentLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.quotaPaymentLabel.ImageList = this.imageList;
            this.quotaPaymentLabel.Location = new System.Drawing.Point(0, 311);
            this.quotaPaymentLabel.Name = "quotaPaymentLabel";
            this.quotaPaymentLabel.Size = new System.Drawing.Size(160, 40);
            this.quotaPaymentLabel.TabIndex = 49;
            this.quotaPaymentLabel.Tag = "sb/queryExecute.action?actionFlag=QueryExecute&dl=dzjk";
            this.quotaPaymentLabel.Text = "【定额】缴款书查询";
            this.quotaPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.quotaPaymentLabel.Click += new System.EventHandler(this.QueryLabel_Click);
            // 
            // businessPaymentLabel
            // 
            this.businessPaymentLabel.BackColor = System.Drawing.Color.White;
            this.businessPaymentLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.businessPaymentLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.businessPaymentLabel.ForeColor = System.Drawing.Color.Blue;
            this.businessPaymentLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.businessPaymentLabel.ImageList = this.imageList;
            this.businessPaymentLabel.Location = new System.Drawing.Point(0, 271);
            this.businessPaymentLabel.Name = "businessPaymentLabel";
            this.businessPaymentLabel.Size = new System.Drawing.Size(160, 40);
            this.businessPaymentLabel.TabIndex = 48;
            this.businessPaymentLabel.Tag = "sb/queryExecute.action?actionFlag=QueryExecute&dl=yyjk";
            this.businessPaymentLabel.Text = "【营业】缴款书查询";
            this.businessPaymentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.businessPaymentLabel.Click += new System.EventHandler(this.QueryLabel_Click);
            // 
            // reliefApprovalLabel
            // 
            this.reliefApprovalLabel.BackColor = System.Drawing.Color.White;
            this.reliefApprovalLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.reliefApprovalLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.reliefApprovalLabel.ForeColor = System.Drawing.Color.Blue;
            this.reliefApprovalLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.reliefApprovalLabel.ImageList = this.imageList;
            this.reliefApprovalLabel.Location = new System.Drawing.Point(0, 231);
            this.reliefApprovalLabel.Name = "reliefApprovalLabel";
            this.reliefApprovalLabel.Size = new System.Drawing.Size(160, 40);
            this.reliefApprovalLabel.TabIndex = 47;
            this.reliefApprovalLabel.Tag = "sb/queryExecute.action?actionFlag=QueryExecute&dl=sb";
            this.reliefApprovalLabel.Text = "【优惠】减免审批表查询";
            this.reliefApprovalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.reliefApprovalLabel.Click += new System.EventHandler(this.QueryLabel_Click);
            // 
            // taxAuthorityLabel
            // 
            this.taxAuthorityLabel.BackColor = System.Drawing.Color.White;
            this.taxAuthorityLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.taxAuthorityLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.taxAuthorityLabel.ForeColor = System.Drawing.Color.Blue;
            this.taxAuthorityLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.taxAuthorityLabel.ImageList = this.imageList;
            this.taxAuthorityLabel.Location = new System.Drawing.Point(0, 191);
            this.taxAuthorityLabel.Name = "taxAuthorityLabel";
            this.taxAuthorityLabel.Size = new System.Drawing.Size(160, 40);
            this.taxAuthorityLabel.TabIndex = 46;
            this.taxAuthorityLabel.Tag = "sb/queryExecute.action?actionFlag=QueryExecute&dl=bdcwz";
            this.taxAuthorityLabel.Text = "【变更】主管税务机关查询";
            this.taxAuthorityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.taxAuthorityLabel.Click += new System.EventHandler(this.QueryLabel_Click);
            // 
            // reliefCategoryLabel
            // 
            this.reliefCategoryLabel.BackColor = System.Drawing.Color.White;
            this.reliefCategoryLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.reliefCategoryLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.reliefCategoryLabel.ForeColor = System.Drawing.Color.Blue;
            this.reliefCategoryLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.reliefCategoryLabel.ImageList = this.imageList;
            this.reliefCategoryLabel.Location = new System.Drawing.Point(0, 151);
            this.reliefCategoryLabel.Name = "reliefCategoryLabel";
            this.reliefCategoryLabel.Size = new System.Drawing.Size(160, 40);
            this.reliefCategoryLabel.TabIndex = 45;
            this.reliefCategoryLabel.Tag = "sb/queryExecute.action?actionFlag=QueryExecute&dl=bdclb";
            this.reliefCategoryLabel.Text = "【变更】减免类别查询";
            this.reliefCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.reliefCategoryLabel.Click += new System.EventHandler(this.QueryLabel_Click);
            // 
            // legalAddressLabel
            // 
            this.legalAddressLabel.BackColor = System.Drawing.Color.White;
            this.legalAddressLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.legalAddressLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.legalAddressLabel.ForeColor = System.Drawing.Color.Blue;
            this.legalAddressLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.legalAddressLabel.ImageList = this.imageList;
            this.legalAddressLabel.Location = new System.Drawing.Point(0, 111);
            this.legalAddressLabel.Name = "legalAddressLabel";
            this.legalAddressLabel.Size = new System.Drawing.Size(160, 40);
            this.legalAddressLabel.TabIndex = 44;
            this.legalAddressLabel.Tag = "sb/queryExecute.action?actionFlag=QueryExecute&dl=bdcdz";
            this.legalAddressLabel.Text = "【变更】法人地址查询";
            this.legalAddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.legalAddressLabel.Click += new System.EventHandler(this.QueryLabel_Click);
            // 
            // registrationTypeLabel
            // 
            this.registrationTypeLabel.BackColor = System.Drawing.Color.White;
            this.registrationTypeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.registrationTypeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.registrationTypeLabel.ForeColor = System.Drawing.Color.Blue;
            this.registrationTypeLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.registrationTypeLabel.ImageList = this.imageList;
            this.registrationTypeLabel.Location = new System.Drawing.Point(0, 71);
            this.registrationTypeLabel.Name = "registrationTypeLabel";
            this.registrationTypeLabel.Size = new System.Drawing.Size(160, 40);
            this.registrationTypeLabel.TabIndex = 43;
            this.registrationTypeLabel.Tag = "sb/queryExecute.action?actionFlag=QueryExecute&dl=bdclx";
            this.registrationTypeLabel.Text = "【变更】登记类型查询";
            this.registrationTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.registrationTypeLabel.Click += new System.EventHandler(this.QueryLabel_Click);
            // 
            // changeStatusHeaderLabel
            // 
            this.changeStatusHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.changeStatusHeaderLabel.Enabled = false;
            this.changeStatusHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.changeStatusHeaderLabel.Location = new System.Drawing.Point(0, 48);
            this.changeStatusHeaderLabel.Name = "changeStatusHeaderLabel";
            this.changeStatusHeaderLabel.Size = new System.Drawing.Size(160, 23);
            this.changeStatusHeaderLabel.TabIndex = 42;
            this.changeStatusHeaderLabel.Text = "    查询【变更】状态";
            this.changeStatusHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // recentChangeLabel
            // 
            this.recentChangeLabel.BackColor = System.Drawing.Color.White;
            this.recentChangeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.recentChangeLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.recentChangeLabel.ForeColor = System.Drawing.Color.Blue;
            this.recentChangeLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.recentChangeLabel.ImageList = this.imageList;
            this.recentChangeLabel.Location = new System.Drawing.Point(0, 23);
            this.recentChangeLabel.Name = "recentChangeLabel";
            this.recentChangeLabel.Size = new System.Drawing.Size(160, 25);
            this.recentChangeLabel.TabIndex = 41;
            this.recentChangeLabel.Tag = "sb/queryExecute.action?actionFlag=QueryExecute&message=bdccx";
            this.recentChangeLabel.Text = "　 查询最近【变更】";
            this.recentChangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.recentChangeLabel.Click += new System.EventHandler(this.QueryLabel_Click);
            // 
            // paymentHeaderLabel
            // 
            this.paymentHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.paymentHeaderLabel.Enabled = false;
            this.paymentHeaderLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.paymentHeaderLabel.Location = new System.Drawing.Point(0, 0);
            this.paymentHeaderLabel.Name = "paymentHeaderLabel";
            this.paymentHeaderLabel.Size = new System.Drawing.Size(160, 23);
            this.paymentHeaderLabel.TabIndex = 40;
            this.paymentHeaderLabel.Text = "    查询缴款书";
            this.paymentHeaderLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stepPanel
            // 
            this.stepPanel.BackColor = System.Drawing.Color.White;
            this.stepPanel.Controls.Add(this.selectSbhLabel);
            this.stepPanel.Controls.Add(this.loginLabel);
            this.stepPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.stepPanel.Location = new System.Drawing.Point(0, 0);
            this.stepPanel.Name = "stepPanel";
            this.stepPanel.Size = new System.Drawing.Size(160, 80);
            this.stepPanel.TabIndex = 38;
            // 
            // selectSbhLabel
            // 
            this.selectSbhLabel.BackColor = System.Drawing.Color.White;
            this.selectSbhLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectSbhLabel.ForeColor = System.Drawing.Color.Blue;
            this.selectSbhLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.selectSbhLabel.ImageList = this.imageList;
            this.selectSbhLabel.Location = new System.Drawing.Point(0, 40);
            this.selectSbhLabel.Name = "selectSbhLabel";
            this.selectSbhLabel.Size = new System.Drawing.Size(160, 40);
            this.selectSbhLabel.TabIndex = 7;
            this.selectSbhLabel.Text = "选择申报户";
            this.selectSbhLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // loginLabel
            // 
            this.loginLabel.BackColor = System.Drawing.Color.White;
            this.loginLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.loginLabel.ForeColor = System.Drawing.Color.Blue;
            this.loginLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.loginLabel.ImageList = this.imageList;
            this.loginLabel.Location = new System.Drawing.Point(0, 0);
            this.loginLabel.Name = "loginLabel";
            this.loginLabel.Size = new System.Drawing.Size(160, 40);
            this.loginLabel.TabIndex = 6;
            this.loginLabel.Text = "用户登录";
            this.loginLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.TabIndex = 0;
            // 
            // timer
            // 
            this.timer.Interval = 200;
            // 
            // DJZ_SB_QueryForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(936, 680);
            this.Controls.Add(this.mainPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DJZ_SB_QueryForm";
            this.Text = "电子退税 3.0 ";
            this.Load += new System.EventHandler(this.DJZ_SB_QueryForm_Load);
            this.mainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.browser)).EndInit();
            this.leftPanel.ResumeLayout(false);
            this.queryPanel.ResumeLayout(false);
            this.stepPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private void DJZ_SB_QueryForm_Load(object sender, System.EventArgs e)
        {
            string loginUrl = baseUrl + "sb/queryExecute.action?actionFlag=Login";
            // Loading the page is asynchronous; the event handlers take over once navigation
            // finishes.
            browser.Navigate(loginUrl, ref missing, ref missing, ref missing, ref missing);
            int number = 1;
            // Walks backwards because stepPanel.Controls holds selectSbhLabel at 0 and loginLabel
            // at 1, so this numbers loginLabel 1 and selectSbhLabel 2, giving text such as "
            // 1用户登录".
            for (int i = stepPanel.Controls.Count - 1; i >= 0; i--)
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
        /// Every completed document hands off to handleDocument, which ignores calls made before
        /// the browser is ready.
        /// </summary>
        public void DocumentComplete(object pDisp, ref object URL)
        {
            handleDocument();
        }
        public bool handleDocument()
        {
            // Returns false and does nothing until the whole browser reports READYSTATE_COMPLETE.
            if (browser.ReadyState != tagREADYSTATE.READYSTATE_COMPLETE)
                return false;

            HTMLDocumentClass document = (HTMLDocumentClass)browser.Document;
            string location = browser.LocationURL;
            // Drops the query string so the page can be matched on its path alone.
            if (location.LastIndexOf("?") != -1)
                location = location.Substring(0, location.LastIndexOf("?"));
            if (location == baseUrl + "sb/queryExecute.action")
            {
                // Precondition: the page must contain an input named "username"; if the lookup
                // yields null, the assignment below throws.
                HTMLInputElement username = (HTMLInputElement)document.all.item("username", null);
                HTMLInputElement userpwd = (HTMLInputElement)document.all.item("userpwd", null);
                username.value = taxpayerCode;
            }
            // Reaching login.jsp moves the step highlight from login to selecting the SBH.
            if (location == baseUrl + "login.jsp")
                SetState(OperatorState.SelectSBH);

            return true;

        }


        public void NavigateComplete2(object pDisp, ref object URL)
        {
            // Clears the wait cursor set in BeforeNavigate2.
            this.Cursor = Cursors.Default;
            string location = browser.LocationURL;
            string query = "";
            int index = location.LastIndexOf("?");
            if (index != -1)
            {
                // Splits "path?query" at the last '?', so query holds everything after it and
                // location holds everything before it.
                query = location.Substring(index + 1, location.Length - index - 1);
                location = location.Substring(0, index);
            }
            // A bare action URL with no query string is redirected back to the Login action.
            if (location == baseUrl + "sb/queryExecute.action" && query == "")
            {
                browser.Navigate(baseUrl + "sb/queryExecute.action?actionFlag=Login", ref missing, ref missing, ref missing, ref missing);
            }
            // Each completed queryResult.jsp triggers navigation to querySelect.action; if
            // querySelect.action completed earlier, the selectsbh query is also requested and the
            // flag is cleared.
            if (location == baseUrl + "sb/queryResult.jsp")
            {
                browser.Navigate(baseUrl + "sb/querySelect.action", ref missing, ref missing, ref missing, ref missing);
                if (selectPending)
                {
                    browser.Navigate(baseUrl + "sb/queryExecute.action?actionFlag=QueryExecute&message=selectsbh", ref missing, ref missing, ref missing, ref missing);
                    selectPending = false;
                }
            }
            if (location == baseUrl + "sb/querySelect.action")
                selectPending = true;

            // This path is built without the "sb/" segment that the other comparisons use.
            if (location == baseUrl + "queryExecute.action" && query == "actionFlag=SaveXml")
            {
                HTMLDocumentClass document = (HTMLDocumentClass)browser.Document;
                // Overwrites the file in the application's startup folder on each SaveXml
                // completion, writing UTF-8 text, and then loads that local file in the browser.
                string path = System.Windows.Forms.Application.StartupPath + "\\queryResult.jsp";
                System.IO.StreamWriter writer = new System.IO.StreamWriter(path, false, System.Text.Encoding.UTF8);
                writer.Write("InvokeUSBKey('queryReturnFileToClient','请插入USBKey','')");
                writer.Flush();
                writer.Close();
                browser.Navigate(path, ref missing, ref missing, ref missing, ref missing);
                // After this result the step labels are locked and the query links become usable.
                stepPanel.Enabled = false;
                queryPanel.Enabled = true;
            }
        }

        public void BeforeNavigate2(object pDisp, ref object URL, ref object Flags,
                ref object TargetFrameName, ref object PostData, ref object Headers,
                ref bool Cancel)
        {
            // The cursor stays busy until NavigateComplete2 resets it.
            this.Cursor = Cursors.WaitCursor;
        }

        public void NewWindow3(ref object pDisp, ref bool Cancel, uint dwFlags,
                string bstrUrlContext, string bstrUrl)
        {
            // The popup is redirected so it opens in the browser of a new DJZ_SB_FileForm, which
            // is given startUrl. Handing back that browser's Application in pDisp lets the page's
            // new window load there.
            pDisp = browser.Application;
            DJZ_SB_FileForm fileForm = new DJZ_SB_FileForm(startUrl);
            fileForm.browser.RegisterAsBrowser = true;
            fileForm.browser.Navigate(bstrUrl, ref missing, ref missing, ref missing, ref missing);
            pDisp = fileForm.browser.Application;
            fileForm.Show();
            // Owner is set after Show, so the file window stays tied to this form.
            fileForm.Owner = this;
        }

        /// <summary>
        /// This handler and the ones below are empty; they exist so the form implements the full
        /// event interface it registers for.
        /// </summary>
        public void FileDownload(ref bool ActiveDocument)
        {
        }

        public void ClientToHostWindow(ref int CX, ref int CY)
        {
        }

        public void BeforeNavigate(string URL, int Flags,
            string TargetFrameName, ref object PostData, string Headers,
            ref bool Cancel)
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

        public void FrameBeforeNavigate(string URL, int Flags,
            string TargetFrameName, ref object PostData, string Headers,
            ref bool Cancel)
        {
        }

        public void NewWindow(string URL, int Flags,
            string TargetFrameName, ref object PostData, string Headers,
            ref bool Processed)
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

        public void NavigateError(object pDisp, ref object URL,
            ref object Frame, ref object StatusCode, ref bool Cancel)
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

        public void UpdatePageStatus(object pDisp, ref object nPage,
            ref object fDone)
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

        public void FileDownload(bool ActiveDocument, ref bool Cancel)
        {
        }

        public void WindowStateChanged(uint dwFlags, uint dwValidFlagsMask)
        {
        }

        public void SetPhishingFilterStatus(int PhishingFilterStatus)
        {
        }
        /// <summary>
        /// Disables every step label, removes its icon and disables the query panel, then enables
        /// only what the given state needs. Image 0 marks the active step.
        /// </summary>
        private void SetState(OperatorState state)
        {
            foreach (Label label in stepPanel.Controls)
            {
                label.Enabled = false;
                label.ImageIndex = -1;
            }
            queryPanel.Enabled = false;

            switch (state)
            {
                case OperatorState.Login:
                    loginLabel.Enabled = true;
                    loginLabel.ImageIndex = 0;
                    break;
                case OperatorState.SelectSBH:
                    selectSbhLabel.Enabled = true;
                    selectSbhLabel.ImageIndex = 0;
                    break;
                case OperatorState.AddEmployee:
                    queryPanel.Enabled = true;
                    break;
            }

        }
        private void QueryLabel_Click(object sender, System.EventArgs e)
        {
            // The sender's Tag must be non-null; for example, errorDeclarationLabel navigates to
            // baseUrl + "sb/queryExecute.action?actionFlag=QueryExecute&dl=dzswj".
            browser.Navigate(baseUrl + ((Label)sender).Tag.ToString(), ref missing, ref missing, ref missing, ref missing);
        }
        private void Browser_VisibleChanged(object sender, System.EventArgs e)
        {
            // When the browser control becomes hidden, the whole form closes.
            if (!browser.Visible)
                Close();
        }
    }
}
