/*
 * Shows a print preview window for either FlexPrinter documents or a single .NET PrintDocument,
 * hosting a PreviewControl beside a thumbnail tree, with a toolbar for printing, page setup,
 * layout, zoom, paging and image export. Each constructor builds the designer layout, creates the
 * PreviewControl, subscribes to its page-info events and hands it the documents. Those events
 * rebuild the tree, whose node tags are page indexes that send the preview to a page when a node
 * is selected. Toolbar clicks are matched on the button's display text, and the bPrintDocumentMode
 * flag picks between the FlexPrinter and PrintDocument code paths.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using FlexPrinter;


namespace eTax3.Controls
{
	public class PreviewForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBar toolBar1;
        private System.Windows.Forms.ToolBarButton PrintSetupButton;
		private System.Windows.Forms.ToolBarButton tb_Print;
		private System.Windows.Forms.ToolBarButton toolBarButton3;
		private System.Windows.Forms.ToolBarButton SinglePageButton;
		private System.Windows.Forms.ToolBarButton tb_Continue;
		private System.Windows.Forms.ToolBarButton tbbConti2x2;
		private System.Windows.Forms.ToolBarButton BackButton;
		private System.Windows.Forms.ToolBarButton FowardButton;
		private System.Windows.Forms.ToolBarButton ListButton;
		private System.Windows.Forms.ToolBarButton toolBarButton6;
		private System.Windows.Forms.ToolBarButton ZoomOutButton;
		private System.Windows.Forms.ToolBarButton toolBarButton7;
		private System.Windows.Forms.ToolBarButton ExportButton;
		private System.Windows.Forms.ToolBarButton FirstButton;
		private System.Windows.Forms.ToolBarButton PreviousButton;
		private System.Windows.Forms.ToolBarButton NextButton;
		private System.Windows.Forms.ToolBarButton LastButton;
		private System.Windows.Forms.ToolBarButton toolBarButton8;
		private System.Windows.Forms.ToolBarButton CloseButton;
		private System.Windows.Forms.ContextMenu ZoomOutButton_ContextMenu;
		private System.Windows.Forms.MenuItem ShowToFit;
		private System.Windows.Forms.MenuItem Percent10;
		private System.Windows.Forms.MenuItem Percent50;
		private System.Windows.Forms.MenuItem Percent75;
		private System.Windows.Forms.MenuItem Percent100;
		private System.Windows.Forms.MenuItem Percent150;
		private System.Windows.Forms.MenuItem Percent200;
		private System.Windows.Forms.MenuItem Percent100Width;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TabPage tabPage1;
		/// <summary>
		/// Set up in InitializeComponent to collapse panelWhiteSpace, the left panel holding the
		/// thumbnail tab and tree.
		/// </summary>
		private CollapsibleSplitter panelSplitter;
		private System.Windows.Forms.Panel panelWhiteSpace;
		private System.Windows.Forms.MenuItem ByX_NCol;
		/// <summary>
		/// Created in code, not by the designer, and docked to fill panel2; every toolbar, menu and
		/// tree action works through it.
		/// </summary>
		private eTax3.Controls.PreviewControl m_PreviewControl;
		/// <summary>
		/// Holds the FlexPrinter documents in the two FlexPrinter constructors; the PrintDocument
		/// constructor never assigns it, so it stays null there and code must check
		/// bPrintDocumentMode before using it.
		/// </summary>
		private FlexPrinter.DocumentsManager m_documents;
		private System.Windows.Forms.ImageList imageList2;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TreeView treeView;
		private System.Windows.Forms.ContextMenu ExportButton_ContextMenu;
		private System.Windows.Forms.MenuItem menuItem_FullScreen_Save;
		private System.Windows.Forms.MenuItem menuItem_Thumbnail_Save;
		private System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// False for FlexPrinter documents and true only after the PrintDocument constructor
		/// finishes; the print and page-setup buttons branch on it.
		/// </summary>
		private bool bPrintDocumentMode = false;
		/// <summary>
		/// Raised after a page-setup change with the resulting PageSettings, so callers can keep
		/// their own layout in step.
		/// </summary>
		public event AfterPageSettingEventHandler AfterPageSetting;
		/// <summary>
		/// Running page index used as the tag of each tree node; it is reset when page info is
		/// about to be rebuilt and advanced as each document's pages are added.
		/// </summary>
		int iIndex = 0;
		/// <summary>
		/// Uses the caller's DocumentsManager as it is, so later changes made through it are seen
		/// by this form.
		/// </summary>
		public PreviewForm(DocumentsManager documents)
		{
			//
			// Windows Form 設計工具支援的必要項。
			//
			bPrintDocumentMode = false;		// 一般 FlexPrint 模式
			iIndex = 0;
			InitializeComponent();
			m_documents = documents;
			AddPreviewControl(documents);
			bPrintDocumentMode = false;
		}


		/// <summary>
		/// Wraps one FlexDoc in a new DocumentsManager so the rest of the form can treat it like
		/// the multi-document case.
		/// </summary>
		public PreviewForm(FlexDoc doc)
		{
			//
			// Windows Form 設計工具支援的必要項。
			//
			bPrintDocumentMode = false;		// 一般 FlexPrint 模式
			iIndex = 0;
			InitializeComponent();
			DocumentsManager dm = new DocumentsManager();
			dm.Add(doc);
			m_documents = dm;
			AddPreviewControl(dm);
		}

		/// <summary>
		/// Creates the preview, docks it into panel2 and attaches the handlers before assigning
		/// Document, so any page-info events raised by that assignment already reach the tree.
		/// </summary>
		private void AddPreviewControl (DocumentsManager dm)
		{
			m_PreviewControl = new PreviewControl();
			m_PreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
			panel2.Controls.Add(m_PreviewControl);
			m_PreviewControl.SelectedPageChanged += new SelectedPageChangedEventHandle(m_PreviewControl_SelectedPageChanged);
			m_PreviewControl.BeforeCreatePageInfo += new System.EventHandler(previewControl_BeforeCreatePageInfo);
			m_PreviewControl.CreatedPageInfo += new CreatedPageInfoEventHandle(previewControl_CreatedPageInfo);
			m_PreviewControl.Document = dm.Documents;
		}

		/// <summary>
		/// 主要給 .Net Framework 的 PrintDocument 用的.
		/// </summary>
		/// <param name="document"></param>
		public PreviewForm(PrintDocument document)
		{
			//
			// Windows Form 設計工具支援的必要項。
			//
			bPrintDocumentMode = false;
			iIndex = 0;
			InitializeComponent();
					
			// 加入 PreviewControl
			m_PreviewControl = new PreviewControl();
			m_PreviewControl.Dock = System.Windows.Forms.DockStyle.Fill;
			panel2.Controls.Add(m_PreviewControl);
			m_PreviewControl.SelectedPageChanged += new SelectedPageChangedEventHandle(m_PreviewControl_SelectedPageChanged);
			m_PreviewControl.BeforeCreatePageInfo += new System.EventHandler(previewControl_BeforeCreatePageInfo);
			m_PreviewControl.CreatedPageInfo += new CreatedPageInfoEventHandle(previewControl_CreatedPageInfo);
			m_PreviewControl.Document = new PrintDocument[]{document};

			// Set last, after the preview is given a one-element PrintDocument array; from here on
			// the toolbar uses m_PreviewControl.Document[0] instead of m_documents.
			bPrintDocumentMode = true;		// .Net PrintDocumnet 模式
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PreviewForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panelSplitter = new eTax3.Controls.CollapsibleSplitter();
			this.panelWhiteSpace = new System.Windows.Forms.Panel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.treeView = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolBar1 = new System.Windows.Forms.ToolBar();
			this.PrintSetupButton = new System.Windows.Forms.ToolBarButton();
			this.tb_Print = new System.Windows.Forms.ToolBarButton();
			this.ExportButton = new System.Windows.Forms.ToolBarButton();
			this.ExportButton_ContextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem_FullScreen_Save = new System.Windows.Forms.MenuItem();
			this.menuItem_Thumbnail_Save = new System.Windows.Forms.MenuItem();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.SinglePageButton = new System.Windows.Forms.ToolBarButton();
			this.tb_Continue = new System.Windows.Forms.ToolBarButton();
			this.tbbConti2x2 = new System.Windows.Forms.ToolBarButton();
			this.ListButton = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.BackButton = new System.Windows.Forms.ToolBarButton();
			this.FowardButton = new System.Windows.Forms.ToolBarButton();
			this.ZoomOutButton = new System.Windows.Forms.ToolBarButton();
			this.ZoomOutButton_ContextMenu = new System.Windows.Forms.ContextMenu();
			this.ShowToFit = new System.Windows.Forms.MenuItem();
			this.ByX_NCol = new System.Windows.Forms.MenuItem();
			this.Percent100Width = new System.Windows.Forms.MenuItem();
			this.Percent10 = new System.Windows.Forms.MenuItem();
			this.Percent50 = new System.Windows.Forms.MenuItem();
			this.Percent75 = new System.Windows.Forms.MenuItem();
			this.Percent100 = new System.Windows.Forms.MenuItem();
			this.Percent150 = new System.Windows.Forms.MenuItem();
			this.Percent200 = new System.Windows.Forms.MenuItem();
			this.toolBarButton7 = new System.Windows.Forms.ToolBarButton();
			this.FirstButton = new System.Windows.Forms.ToolBarButton();
			this.PreviousButton = new System.Windows.Forms.ToolBarButton();
			this.NextButton = new System.Windows.Forms.ToolBarButton();
			this.LastButton = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton8 = new System.Windows.Forms.ToolBarButton();
			this.CloseButton = new System.Windows.Forms.ToolBarButton();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.panelWhiteSpace.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.panelSplitter);
			this.panel1.Controls.Add(this.panelWhiteSpace);
			this.panel1.Controls.Add(this.toolBar1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(672, 408);
			this.panel1.TabIndex = 4;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(152, 41);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(520, 367);
			this.panel2.TabIndex = 26;
			// 
			// panelSplitter
			// 
			this.panelSplitter.AnimationDelay = 20;
			this.panelSplitter.AnimationStep = 20;
			this.panelSplitter.BackColor = System.Drawing.Color.White;
			this.panelSplitter.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
			this.panelSplitter.ControlToHide = this.panelWhiteSpace;
			this.panelSplitter.ExpandParentForm = false;
			this.panelSplitter.Location = new System.Drawing.Point(144, 41);
			this.panelSplitter.Name = "panelSplitter";
			this.panelSplitter.TabIndex = 25;
			this.panelSplitter.TabStop = false;
			this.panelSplitter.UseAnimations = false;
			this.panelSplitter.VisualStyle = VisualStyles.Mozilla;
			// 
			// panelWhiteSpace
			// 
			this.panelWhiteSpace.Controls.Add(this.tabControl1);
			this.panelWhiteSpace.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelWhiteSpace.Location = new System.Drawing.Point(0, 41);
			this.panelWhiteSpace.Name = "panelWhiteSpace";
			this.panelWhiteSpace.Size = new System.Drawing.Size(144, 367);
			this.panelWhiteSpace.TabIndex = 24;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(144, 367);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.White;
			this.tabPage1.Controls.Add(this.treeView);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(136, 342);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "縮圖瀏覽";
			// 
			// treeView
			// 
			this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView.ImageList = this.imageList1;
			this.treeView.Location = new System.Drawing.Point(0, 0);
			this.treeView.Name = "treeView";
			this.treeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				 new System.Windows.Forms.TreeNode("主節點")});
			this.treeView.Size = new System.Drawing.Size(136, 342);
			this.treeView.TabIndex = 1;
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			// 
			// imageList1
			// 
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// toolBar1
			// 
			this.toolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						this.PrintSetupButton,
																						this.tb_Print,
																						this.ExportButton,
																						this.toolBarButton3,
																						this.SinglePageButton,
																						this.tb_Continue,
																						this.tbbConti2x2,
																						this.ListButton,
																						this.toolBarButton6,
																						this.BackButton,
																						this.FowardButton,
																						this.ZoomOutButton,
																						this.toolBarButton7,
																						this.FirstButton,
																						this.PreviousButton,
																						this.NextButton,
																						this.LastButton,
																						this.toolBarButton8,
																						this.CloseButton});
			this.toolBar1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.toolBar1.DropDownArrows = true;
			this.toolBar1.ImageList = this.imageList2;
			this.toolBar1.Location = new System.Drawing.Point(0, 0);
			this.toolBar1.Name = "toolBar1";
			this.toolBar1.ShowToolTips = true;
			this.toolBar1.Size = new System.Drawing.Size(672, 41);
			this.toolBar1.TabIndex = 23;
			this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
			// 
			// PrintSetupButton
			// 
			this.PrintSetupButton.ImageIndex = 0;
			this.PrintSetupButton.Tag = "PrintSetup";
			this.PrintSetupButton.Text = "列印設定";
			this.PrintSetupButton.ToolTipText = "列印設定";
			// 
			// tb_Print
			// 
			this.tb_Print.ImageIndex = 1;
			this.tb_Print.Text = "列印";
			this.tb_Print.ToolTipText = "列印";
			// 
			// ExportButton
			// 
			this.ExportButton.DropDownMenu = this.ExportButton_ContextMenu;
			this.ExportButton.ImageIndex = 2;
			this.ExportButton.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.ExportButton.Tag = "Export";
			this.ExportButton.Text = "存成影像檔";
			this.ExportButton.ToolTipText = "存成影像檔選單.(第一頁/頁面/縮圖)";
			// 
			// ExportButton_ContextMenu
			// 
			this.ExportButton_ContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									  this.menuItem_FullScreen_Save,
																									  this.menuItem_Thumbnail_Save});
			// 
			// menuItem_FullScreen_Save
			// 
			this.menuItem_FullScreen_Save.Index = 0;
			this.menuItem_FullScreen_Save.Text = "存成圖檔";
			this.menuItem_FullScreen_Save.Click += new System.EventHandler(this.btnExport2Image_Click);
			// 
			// menuItem_Thumbnail_Save
			// 
			this.menuItem_Thumbnail_Save.Index = 1;
			this.menuItem_Thumbnail_Save.Text = "縮圖存成圖檔";
			this.menuItem_Thumbnail_Save.Click += new System.EventHandler(this.btnExport2ImageThumbs_Click);
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// SinglePageButton
			// 
			this.SinglePageButton.ImageIndex = 3;
			this.SinglePageButton.Text = "顯示單頁";
			this.SinglePageButton.ToolTipText = "顯示單頁";
			// 
			// tb_Continue
			// 
			this.tb_Continue.ImageIndex = 4;
			this.tb_Continue.Text = "顯示多頁2頁";
			this.tb_Continue.ToolTipText = "顯示2頁";
			// 
			// tbbConti2x2
			// 
			this.tbbConti2x2.ImageIndex = 5;
			this.tbbConti2x2.Text = "顯示多頁2X2";
			this.tbbConti2x2.ToolTipText = "顯示2x2頁";
			// 
			// ListButton
			// 
			this.ListButton.ImageIndex = 6;
			this.ListButton.Text = "操作";
			this.ListButton.ToolTipText = "操作功能選單";
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// BackButton
			// 
			this.BackButton.ImageIndex = 7;
			this.BackButton.Text = "上一頁";
			this.BackButton.ToolTipText = "顯示前一頁";
			// 
			// FowardButton
			// 
			this.FowardButton.ImageIndex = 8;
			this.FowardButton.Text = "下一頁";
			this.FowardButton.ToolTipText = "顯示後一頁";
			// 
			// ZoomOutButton
			// 
			this.ZoomOutButton.DropDownMenu = this.ZoomOutButton_ContextMenu;
			this.ZoomOutButton.ImageIndex = 9;
			this.ZoomOutButton.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
			this.ZoomOutButton.Text = "縮小顯示";
			this.ZoomOutButton.ToolTipText = "縮小顯示畫面";
			// 
			// ZoomOutButton_ContextMenu
			// 
			this.ZoomOutButton_ContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									this.ShowToFit,
																									this.ByX_NCol,
																									this.Percent100Width,
																									this.Percent10,
																									this.Percent50,
																									this.Percent75,
																									this.Percent100,
																									this.Percent150,
																									this.Percent200});
			// 
			// ShowToFit
			// 
			this.ShowToFit.Index = 0;
			this.ShowToFit.Text = "自動縮放";
			this.ShowToFit.Click += new System.EventHandler(this.SelectZoomMenu_Click);
			// 
			// ByX_NCol
			// 
			this.ByX_NCol.Index = 1;
			this.ByX_NCol.Text = "縮放";
			this.ByX_NCol.Click += new System.EventHandler(this.SelectZoomMenu_Click);
			// 
			// Percent100Width
			// 
			this.Percent100Width.Index = 2;
			this.Percent100Width.Text = "按照版面寬";
			this.Percent100Width.Click += new System.EventHandler(this.SelectZoomMenu_Click);
			// 
			// Percent10
			// 
			this.Percent10.Index = 3;
			this.Percent10.Text = "10%";
			this.Percent10.Click += new System.EventHandler(this.SelectZoomMenu_Click);
			// 
			// Percent50
			// 
			this.Percent50.Index = 4;
			this.Percent50.Text = "50%";
			this.Percent50.Click += new System.EventHandler(this.SelectZoomMenu_Click);
			// 
			// Percent75
			// 
			this.Percent75.Index = 5;
			this.Percent75.Text = "75%";
			this.Percent75.Click += new System.EventHandler(this.SelectZoomMenu_Click);
			// 
			// Percent100
			// 
			this.Percent100.Index = 6;
			this.Percent100.Text = "100%";
			this.Percent100.Click += new System.EventHandler(this.SelectZoomMenu_Click);
			// 
			// Percent150
			// 
			this.Percent150.Index = 7;
			this.Percent150.Text = "150%";
			this.Percent150.Click += new System.EventHandler(this.SelectZoomMenu_Click);
			// 
			// Percent200
			// 
			this.Percent200.Index = 8;
			this.Percent200.Text = "200%";
			this.Percent200.Click += new System.EventHandler(this.SelectZoomMenu_Click);
			// 
			// toolBarButton7
			// 
			this.toolBarButton7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// FirstButton
			// 
			this.FirstButton.ImageIndex = 10;
			this.FirstButton.Text = "首頁";
			this.FirstButton.ToolTipText = "顯示第一頁";
			// 
			// PreviousButton
			// 
			this.PreviousButton.ImageIndex = 11;
			this.PreviousButton.Text = "之前";
			this.PreviousButton.ToolTipText = "顯示前一版";
			// 
			// NextButton
			// 
			this.NextButton.ImageIndex = 12;
			this.NextButton.Text = "後面";
			this.NextButton.ToolTipText = "顯示後一版";
			// 
			// LastButton
			// 
			this.LastButton.ImageIndex = 13;
			this.LastButton.Text = "末頁";
			this.LastButton.ToolTipText = "顯示最後一頁";
			// 
			// toolBarButton8
			// 
			this.toolBarButton8.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// CloseButton
			// 
			this.CloseButton.ImageIndex = 14;
			this.CloseButton.Tag = "Close";
			this.CloseButton.Text = "關閉";
			this.CloseButton.ToolTipText = "關閉預覽視窗";
			// 
			// imageList2
			// 
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// PreviewForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(672, 408);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PreviewForm";
			this.Text = "預覽列印";
			this.TopMost = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.panel1.ResumeLayout(false);
			this.panelWhiteSpace.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Clears the thumbnail tree and restarts iIndex at zero, so the tags written by
        /// previewControl_CreatedPageInfo count pages from the start again.
        /// </summary>
        public void previewControl_BeforeCreatePageInfo(object sender, System.EventArgs e)
        {
            treeView.Nodes.Clear();
            iIndex = 0;
        }

        /// <summary>
        /// Adds one parent node per document, tagged with the index of its first page; a document
        /// with more than one page also gets a child per page, each tagged with its own index.
        /// Example: a 3-page document then a 1-page document gives parent tag 0 with children 0, 1,
        /// 2, then parent tag 3 with no children, leaving iIndex at 4.
        /// </summary>
        public void previewControl_CreatedPageInfo(object sender, PreviewObject e)
        {
            TreeNode parentNode = new TreeNode(e.Document.DocumentName, 0, 0);
            treeView.ImageList = this.imageList1;
            parentNode.Tag = iIndex;
            treeView.Nodes.Add(parentNode);
            if (e.PageInfo.Length > 1)
            {
                for (int j = 0; j < e.PageInfo.Length; j++)
                {
                    TreeNode node = new TreeNode("第" + (j + 1).ToString() + "頁", 1, 1);
                    node.Tag = iIndex;
                    parentNode.Nodes.Add(node);
                    iIndex++;
                }
            }
            else
                iIndex++;
        }


        private void m_PreviewControl_SelectedPageChanged(object sender, PreviewSelectedPageArgs e)
        {

        }

        private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // The tag is the page index stored by previewControl_CreatedPageInfo; selecting a
            // parent node jumps to that document's first page.
            int startPage = (int)treeView.SelectedNode.Tag;
            m_PreviewControl.StartPage = startPage;
        }

        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Dispatch is by the button's Text, so renaming a button in InitializeComponent
            // silently disconnects it from its case below.
            string buttonText = e.Button.Text;
            switch (buttonText)
            {
                case "列印設定":
                    {
                        if (!bPrintDocumentMode)
                        {
                            if (m_documents.Count != 0)
                            {
                                PrintDialog printDialog = new PrintDialog();

                                printDialog.AllowSomePages = true;
                                // The dialog is bound to the first document only; its chosen
                                // settings are then copied to every document that gets printed.
                                printDialog.Document = m_documents[0].Documnet;
                                System.Windows.Forms.DialogResult dr = printDialog.ShowDialog();
                                if (dr == System.Windows.Forms.DialogResult.OK)
                                {
                                    PrinterSettings setting = printDialog.PrinterSettings;		// 傳入部份列印頁面
                                    // The dialog's one-based FromPage/ToPage become zero-based
                                    // indexes into the document list, with 0 meaning no limit.
                                    // Example: FromPage 2 and ToPage 3 with 5 documents give
                                    // indexes 1 to 2; ToPage 0 gives the last index, 4, and the
                                    // Min clamps a ToPage past the end.
                                    int startPage = setting.FromPage == 0 ? 0 : setting.FromPage - 1;
                                    startPage = Math.Max(0, startPage);											// 確保下限值不超出範圍
                                    int endPage = setting.ToPage == 0 ? m_documents.Count - 1 : setting.ToPage - 1;
                                    endPage = Math.Min(endPage, m_documents.Count - 1);							// 確保上限皆不超出範圍

                                    System.Drawing.Printing.PrintController aController = new System.Drawing.Printing.StandardPrintController();
                                    m_PreviewControl.UseAntiAlias = false;

                                    //防止執行列印時跳出對話框
                                    PrintControlerWithOutDialog thisController = new PrintControlerWithOutDialog(aController, 0);

                                    // 確保多版列印時不出現 System.Drawing.Printing.InvalidPrinterException
                                    if (m_documents.Count > 1)
                                    {
                                        // Each index in the range picks a whole document to print,
                                        // not a page inside one.
                                        for (int i = startPage; i <= endPage; i++)
                                        {
                                            m_documents[i].Documnet.PrinterSettings = printDialog.PrinterSettings;
                                            // The range was already spent choosing documents, so
                                            // it is cleared here and each chosen document prints
                                            // all of its own pages.
                                            m_documents[i].Documnet.PrinterSettings.ToPage = 0;
                                            m_documents[i].Documnet.PrinterSettings.FromPage = 0;
                                            m_documents[i].Documnet.PrintController = thisController;
                                            m_documents[i].Documnet.Print();
                                        }
                                    }
                                    else
                                    {
                                        // With a single document the dialog's page range stays in
                                        // its settings and applies to that document's pages.
                                        m_documents[0].Documnet.PrinterSettings = printDialog.PrinterSettings;
                                        m_documents[0].Documnet.PrintController = thisController;
                                        m_documents[0].Documnet.Print();
                                    }
                                }
                                printDialog.Dispose();
                            }
                        }
                        else
                        {
                            PrintDialog printDialog = new PrintDialog();
                            printDialog.AllowSomePages = true;
                            // Only the first PrintDocument is printed in this mode, since the
                            // PrintDocument constructor supplies just one.
                            printDialog.Document = m_PreviewControl.Document[0];
                            System.Windows.Forms.DialogResult dr = printDialog.ShowDialog();
                            if (dr == System.Windows.Forms.DialogResult.OK)
                            {
                                System.Drawing.Printing.PrintController aController = new System.Drawing.Printing.StandardPrintController();
                                m_PreviewControl.UseAntiAlias = false;

                                //防止執行列印時跳出對話框
                                PrintControlerWithOutDialog thisController = new PrintControlerWithOutDialog(aController, 0);

                                m_PreviewControl.Document[0].PrinterSettings = printDialog.PrinterSettings;
                                m_PreviewControl.Document[0].PrintController = thisController;
                                m_PreviewControl.Document[0].Print();
                            }
                            printDialog.Dispose();
                        }
                        break;
                    }
                case "列印":
                    try
                    {
                        treeView.Enabled = false;
                        if (!bPrintDocumentMode)
                        {
                            // Page setup for FlexPrinter documents is done by DocumentsManager;
                            // the Document array is then reassigned so the preview redraws with
                            // the new layout.
                            m_documents.PageSetup();
                            m_PreviewControl.Document = m_documents.Documents;
                            if (AfterPageSetting != null)
                            {
                                if (m_documents.Count != 0)
                                {
                                    // Only the first document's settings are reported, and only
                                    // when at least one document exists and a handler is attached.
                                    PageSettings ps = m_documents.Documents[0].DefaultPageSettings;
                                    AfterPageSetting(this, new AfterPageSettingEventArgs(ps));
                                }
                            }
                        }
                        else
                        {
                            // 複製 .Net 裡的標準輸出程序供 Print UI 使用的修改版
                            PageSetupDialog pd = new PageSetupDialog();
                            PageSettings ps = m_PreviewControl.Document[0].DefaultPageSettings;
                            try
                            {
                                pd.Document = m_PreviewControl.Document[0];
                                pd.AllowOrientation = (m_PreviewControl.Document.Length == 1) ? true : false;		// 只有單一文件時才有版面配置功能
                                Margins margins = m_PreviewControl.Document[0].DefaultPageSettings.Margins;
                                // Margins are held in hundredths of an inch. In metric regions
                                // .NET's dialog takes them in tenths of a millimetre, so 100
                                // becomes 254; Mono's dialog takes them as they are.
                                if (RegionInfo.CurrentRegion.IsMetric && Type.GetType("Mono.Runtime") == null)	// 若地區設定為公制，要轉換邊界單位
                                    margins = PrinterUnitConvert.Convert(margins, PrinterUnit.Display, PrinterUnit.TenthsOfAMillimeter);
                                // The dialog edits a clone, so cancelling leaves the document's
                                // own settings untouched; they are replaced only on OK.
                                PageSettings pageSetting = (PageSettings)m_PreviewControl.Document[0].DefaultPageSettings.Clone();
                                pd.PageSettings = pageSetting;			// 建立 .Net 物件副本，防止反向操作UI物件
                                pd.PageSettings.Margins = margins;
                                System.Windows.Forms.DialogResult dr = pd.ShowDialog();
                                if (dr == System.Windows.Forms.DialogResult.OK)
                                {
                                    ps = pd.PageSettings;
                                    m_PreviewControl.Document[0].DefaultPageSettings = ps;
                                    m_PreviewControl.Document = new PrintDocument[] { m_PreviewControl.Document[0] };		// 重建列印預覽畫面
                                    if (AfterPageSetting != null)
                                    {
                                        AfterPageSetting(this, new AfterPageSettingEventArgs(ps));
                                    }
                                }
                            }
                            catch (System.Drawing.Printing.InvalidPrinterException ex)
                            {
                                // Only the message is kept; the outer catch shows it in a message
                                // box, and its finally re-enables the tree whichever way this
                                // branch ends.
                                throw new Exception(ex.Message);
                            }
                            catch (Exception ex)
                            {
                                throw new Exception(ex.Message);
                            }
                            finally
                            {
                                pd.Dispose();
                                pd = null;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        treeView.Enabled = true;
                    }
                    break;
                case "存成影像檔":
                    // Opens the export menu just under the button: the button's left edge, and its
                    // top plus its height.
                    ExportButton_ContextMenu.Show(this.ExportButton.Parent, new System.Drawing.Point(this.ExportButton.Rectangle.Location.X, this.ExportButton.Rectangle.Location.Y + ExportButton.Rectangle.Height));
                    break;
                case "顯示單頁":
                    m_PreviewControl.Rows = 1;
                    m_PreviewControl.Columns = 1;
                    break;
                case "顯示多頁2頁":
                    m_PreviewControl.Rows = 1;
                    m_PreviewControl.Columns = 2;
                    break;
                case "顯示多頁2X2":
                    m_PreviewControl.Rows = 2;
                    m_PreviewControl.Columns = 2;
                    break;
                case "操作":
                    TableSelecter ts = new TableSelecter();
                    // Places the picker at the bottom-left corner of the button in screen
                    // coordinates, then 32 pixels lower.
                    ts.Location = this.PointToScreen(new System.Drawing.Point(ListButton.Rectangle.Left, ListButton.Rectangle.Bottom));
                    ts.Top += 32;
                    // The toolbar holds the mouse from its button press; let go so the picker gets the first click.
                    toolBar1.Capture = false;
                    ts.Show();
                    // Pumps window messages until the picker hides itself, so the picker can
                    // handle input while this handler waits for its answer.
                    while (ts.Visible)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        // Sleep(0) gives up the rest of the time slice so the wait does not hold
                        // the processor between message pumps.
                        System.Threading.Thread.Sleep(0);
                    }
                    // The picker's rows and columns are applied only when it was not cancelled.
                    if (!ts.Cancel)
                    {
                        m_PreviewControl.Rows = ts.SelectedRows;
                        m_PreviewControl.Columns = ts.SelectedColumns;
                    }
                    break;
                case "上一頁":
                    // This button and the next step the zoom up and down by 0.1, where 1.0 is the
                    // zoom the 100% menu item sets.
                    m_PreviewControl.Zoom += 0.1;
                    break;
                case "下一頁":
                    m_PreviewControl.Zoom -= 0.1;
                    break;
                case "縮小顯示":
                    ZoomOutButton_ContextMenu.Show(ZoomOutButton.Parent, new System.Drawing.Point(ZoomOutButton.Rectangle.Location.X, ZoomOutButton.Rectangle.Location.Y + ZoomOutButton.Rectangle.Height));
                    break;
                case "首頁":
                    m_PreviewControl.StartPage = 0;
                    break;
                case "之前":
                    // These two buttons add or subtract one from StartPage with no bounds check in
                    // this form.
                    m_PreviewControl.StartPage -= 1;
                    break;
                case "後面":
                    m_PreviewControl.StartPage += 1;
                    break;
                case "末頁":
                    // PageCount - 1 is the zero-based index of the last page.
                    m_PreviewControl.StartPage = m_PreviewControl.PageCount - 1;
                    break;
                case "關閉":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Shared click handler for every zoom menu item, told apart by item text.
        /// </summary>
        private void SelectZoomMenu_Click(object sender, System.EventArgs e)
        {
            string itemText = ((MenuItem)sender).Text;
            // Both the fit-width and auto-zoom items only switch on AutoZoom; the "縮放" item
            // matches neither this test nor the percent test, so it changes nothing here.
            if (itemText == "按照版面寬" || itemText == "自動縮放")
                m_PreviewControl.AutoZoom = true;
            if (itemText.IndexOf("%") != -1)
            {				// 是百分比，進行 %/100 處理
                // Drops the trailing percent sign and scales to a fraction: "150%" becomes "150",
                // then 1.5.
                itemText = itemText.Substring(0, itemText.Length - 1);
                m_PreviewControl.Zoom = (double.Parse(itemText) * 0.01);
            }
        }

        private void btnExport2Image_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The second argument is true here and false in the thumbnail handler below; that
                // is all that separates the two exports, and cancelling the folder dialog exports
                // nothing.
                m_PreviewControl.ExportToImage(fd.SelectedPath, true);
                System.Windows.Forms.MessageBox.Show("輸出影像檔完成！");
            }
        }

        private void btnExport2ImageThumbs_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Same folder prompt and export call as the full-size handler, with false for
                // thumbnail images.
                m_PreviewControl.ExportToImage(fd.SelectedPath, false);
                System.Windows.Forms.MessageBox.Show("輸出縮圖影像檔完成！");
            }
        }

	}
}
