using System;
using System.Windows.Forms;

namespace editor
{
	/// <summary>
	/// One form for two uses, chosen by Form1.flag: "readme" shows Form1.honbun read-only,
	/// "send" lets the user write a message to the program's author.
	/// </summary>
	public class send : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox1;

		public send() {
			InitializeComponent();
			if (Form1.flag == "readme")
			{
				textBox1.ReadOnly = true;
				textBox1.Text = Form1.honbun;
			}
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent() {
			//
			// textBox1
			//
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			//
			// send
			//
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.textBox1);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Form1.flag;
		}
		#endregion
	}
}
