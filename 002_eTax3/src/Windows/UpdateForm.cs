/*
 * Shows a new version's number and notes and starts the update thread when Update is clicked,
 * mirroring its progress reports in two bars. The constructor builds an UpdateSystemThread from
 * the component list, address and version and subscribes to its progress event. Each report is
 * posted to the UI thread with BeginInvoke and handed to SetProgress. The Close button is disabled
 * once the update starts and comes back only on a report whose state is 最新 or 错误.
 */
namespace eTax3.Windows
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using eTax3.Facade;

	/// <summary>
	/// 系统更新窗口：显示新版本的说明，下载需要更新的组件并显示下载进度。
	/// </summary>
	public class UpdateForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.ProgressBar pbTotal;
		private System.Windows.Forms.ProgressBar pbCurrent;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnClose;

		private UpdateSystemThread updateThread;

		/// <param name="url">更新服务器地址</param>
		/// <param name="version">新的系统版本号</param>
		/// <param name="description">本次更新的说明</param>
		/// <param name="componentList">组件列表(XML)</param>
		/// <param name="title">窗口标题</param>
		public UpdateForm(string url,string version,string description,string componentList,string title)
		{
			InitializeComponent();
			this.Text=title;
			this.lblVersion.Text="发现新版本："+version;
			this.txtDescription.Text=description;
			// The thread object is only created here and does not start until btnUpdate_Click.
			this.updateThread=new UpdateSystemThread(componentList,url,version);
			this.updateThread.DownLoadProgressChanged+=new DownLoadProgressChangedHandler(this.updateThread_DownLoadProgressChanged);
		}

		/// <summary>
		/// 检查是否需要更新
		/// </summary>
		public bool CheckIsUpdate()
		{
			return this.updateThread.CheckIsUpdate();
		}

		/// <summary>
		/// 显示下载消息和进度
		/// </summary>
		public void SetProgress(string message,int totalMax,int totalValue,int currentMax,int currentValue)
		{
			// A null message leaves the previous text in place, so a report can move the bars
			// alone.
			if(message!=null)this.lblMessage.Text=message;
			this.pbTotal.Maximum=totalMax;
			// Maximum is set first and Value is clamped to it, because ProgressBar.Value above
			// Maximum throws. For example, totalMax 5 with totalValue 7 shows 5.
			this.pbTotal.Value=Math.Min(totalValue,totalMax);
			this.pbCurrent.Maximum=currentMax;
			this.pbCurrent.Value=Math.Min(currentValue,currentMax);
		}

		private void updateThread_DownLoadProgressChanged(object sender,DownLoadProgressChangedArgs e)
		{
			// BeginInvoke returns without waiting for the UI thread. The array is unpacked by
			// position, so its order must match ShowProgress.
			this.BeginInvoke(new ShowProgress(this.OnProgress),new object[]{e.StateType,e.Message,e.TotalMax,e.TotalValue,e.CurrentMax,e.CurrentValue});
		}

		private delegate void ShowProgress(DownLoadProgressStateType state,string message,int totalMax,int totalValue,int currentMax,int currentValue);

		private void OnProgress(DownLoadProgressStateType state,string message,int totalMax,int totalValue,int currentMax,int currentValue)
		{
			SetProgress(message,totalMax,totalValue,currentMax,currentValue);
			if(state==DownLoadProgressStateType.最新 || state==DownLoadProgressStateType.错误)
				this.btnClose.Enabled=true;
		}

		private void btnUpdate_Click(object sender,System.EventArgs e)
		{
			// btnUpdate is not re-enabled anywhere in this class, so the update can be started
			// only once per form.
			this.btnUpdate.Enabled=false;
			this.btnClose.Enabled=false;
			this.updateThread.Start();
		}

		private void btnClose_Click(object sender,System.EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.lblVersion=new System.Windows.Forms.Label();
			this.txtDescription=new System.Windows.Forms.TextBox();
			this.lblMessage=new System.Windows.Forms.Label();
			this.pbTotal=new System.Windows.Forms.ProgressBar();
			this.pbCurrent=new System.Windows.Forms.ProgressBar();
			this.btnUpdate=new System.Windows.Forms.Button();
			this.btnClose=new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblVersion
			// 
			this.lblVersion.Location=new System.Drawing.Point(12,12);
			this.lblVersion.Size=new System.Drawing.Size(400,20);
			// 
			// txtDescription
			// 
			this.txtDescription.Location=new System.Drawing.Point(12,36);
			this.txtDescription.Multiline=true;
			this.txtDescription.ReadOnly=true;
			this.txtDescription.ScrollBars=System.Windows.Forms.ScrollBars.Vertical;
			this.txtDescription.Size=new System.Drawing.Size(400,90);
			// 
			// lblMessage
			// 
			this.lblMessage.Location=new System.Drawing.Point(12,134);
			this.lblMessage.Size=new System.Drawing.Size(400,20);
			// 
			// pbTotal
			// 
			this.pbTotal.Location=new System.Drawing.Point(12,158);
			this.pbTotal.Size=new System.Drawing.Size(400,18);
			// 
			// pbCurrent
			// 
			this.pbCurrent.Location=new System.Drawing.Point(12,182);
			this.pbCurrent.Size=new System.Drawing.Size(400,18);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location=new System.Drawing.Point(236,212);
			this.btnUpdate.Size=new System.Drawing.Size(84,26);
			this.btnUpdate.Text="立即更新";
			this.btnUpdate.Click+=new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location=new System.Drawing.Point(328,212);
			this.btnClose.Size=new System.Drawing.Size(84,26);
			this.btnClose.Text="关闭";
			this.btnClose.Click+=new System.EventHandler(this.btnClose_Click);
			// 
			// UpdateForm
			// 
			this.ClientSize=new System.Drawing.Size(424,250);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.pbTotal);
			this.Controls.Add(this.pbCurrent);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
