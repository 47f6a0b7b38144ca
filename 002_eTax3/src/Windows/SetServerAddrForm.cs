/*
 * Loads the stored server address into an editable box and writes the edited text back through
 * SystemArgsManager on Save or Enter. Cancel or Esc closes the form without writing.
 */
namespace eTax3.Windows
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using eTax3.Facade;

	/// <summary>
	/// 设置服务器地址。保存后返回 DialogResult.Yes
	/// </summary>
	public class SetServerAddrForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtServerAddr;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;

		public SetServerAddrForm()
		{
			InitializeComponent();
			this.txtServerAddr.Text=new SystemArgsManager().GetServerAddr();
		}

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtServerAddr = new System.Windows.Forms.TextBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Size = new System.Drawing.Size(80, 20);
			this.label1.Text = "服务器地址:";
			// 
			// txtServerAddr
			// 
			this.txtServerAddr.Location = new System.Drawing.Point(92, 12);
			this.txtServerAddr.Size = new System.Drawing.Size(260, 21);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(196, 45);
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.Text = "保存";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(277, 45);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "取消";
			// 
			// SetServerAddrForm
			// 
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(366, 80);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtServerAddr);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetServerAddrForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "服务器地址";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Leading and trailing whitespace is dropped, so an all-blank entry is saved as an
			// empty string.
			new SystemArgsManager().SetServerAddr(this.txtServerAddr.Text.Trim());
			this.DialogResult=DialogResult.Yes;
		}
	}
}
