using System;
using System.Configuration;
using System.Net.Mail;
using System.Windows.Forms;

namespace editor
{
	/// <summary>
	/// One form for two uses, chosen by Form1.flag: "readme" shows Form1.honbun read-only,
	/// "send" lets the user write a message to the program's author and sends it by e-mail.
	/// </summary>
	public class send : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button1;

		public send() {
			InitializeComponent();
			if (Form1.flag == "readme")
			{
				textBox1.ReadOnly = true;
				textBox1.Text = Form1.honbun;
				button1.Visible = false;
			}
		}

		private void button1_Click(object sender, EventArgs e) {
			// The server, its port and the sender are system.net/mailSettings in the exe's config.
			try
			{
				MailMessage mail = new MailMessage();
				mail.To.Add(ConfigurationManager.AppSettings["author address"]);
				mail.Subject = "mbMedia";
				mail.Body = textBox1.Text;
				new SmtpClient().Send(mail);
				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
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
			// button1
			//
			this.button1 = new System.Windows.Forms.Button();
			this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.button1.Name = "button1";
			this.button1.Text = "send";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// send
			//
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button1);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = Form1.flag;
		}
		#endregion
	}
}
