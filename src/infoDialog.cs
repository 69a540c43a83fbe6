using System;
using System.Windows.Forms;

namespace editor
{
	/// <summary>
	/// File > file info: the time played and the length, as menuinfo_Click set them in
	/// Form1.position and Form1.nagasa just before opening this dialog.
	/// </summary>
	public class infoDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;

		public infoDialog() {
			InitializeComponent();
			label1.Text = Form1.position + " / " + Form1.nagasa;
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent() {
			//
			// label1
			//
			this.label1 = new System.Windows.Forms.Label();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 20);
			this.label1.Name = "label1";
			//
			// button1
			//
			this.button1 = new System.Windows.Forms.Button();
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(80, 50);
			this.button1.Name = "button1";
			this.button1.Text = "OK";
			//
			// infoDialog
			//
			this.AcceptButton = this.button1;
			this.ClientSize = new System.Drawing.Size(240, 90);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "info";
		}
		#endregion
	}
}
