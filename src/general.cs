/*
 * Settings dialog that checks the radio button for the menu language saved in the exe's
 * appSettings. On OK it writes the chosen language back into the same config file and closes.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace editor
{
	/// <summary>
	/// Help > settings: the menu language that form1_Load applies at the next start.
	/// Neither english nor japanese keeps the Arabic texts of Form1.InitializeComponent.
	/// </summary>
	public class general : System.Windows.Forms.Form
	{
		private System.Windows.Forms.RadioButton english;
		private System.Windows.Forms.RadioButton japanese;
		private System.Windows.Forms.RadioButton arabic;
		private System.Windows.Forms.Button button1;

		public general() {
			InitializeComponent();
			string lang = ConfigurationManager.AppSettings["program language"];
			english.Checked = lang == "english";
			japanese.Checked = lang == "japanese";
			// Any other value, a missing key included, falls back to arabic.
			arabic.Checked = !english.Checked && !japanese.Checked;
		}

		private void button1_Click(object sender, EventArgs e) {
			// Saved the way Form1_FormClosing saves its keys, into the exe's own config.
			System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
			string lang = "arabic";
			if (english.Checked) lang = "english";
			if (japanese.Checked) lang = "japanese";
			// The program language key must already exist in the config file, since the indexer
			// gives null for a missing key.
			config.AppSettings.Settings["program language"].Value = lang;
			config.Save();
			Close();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent() {
			this.english = new System.Windows.Forms.RadioButton();
			this.english.Location = new System.Drawing.Point(18, 15);
			this.english.Name = "english";
			this.english.Text = "English";
			this.japanese = new System.Windows.Forms.RadioButton();
			this.japanese.Location = new System.Drawing.Point(18, 40);
			this.japanese.Name = "japanese";
			this.japanese.Text = "日本語";
			this.arabic = new System.Windows.Forms.RadioButton();
			this.arabic.Location = new System.Drawing.Point(18, 65);
			this.arabic.Name = "arabic";
			this.arabic.Text = "العربية";
			//
			// button1
			//
			this.button1 = new System.Windows.Forms.Button();
			this.button1.Location = new System.Drawing.Point(80, 100);
			this.button1.Name = "button1";
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// general
			//
			this.AcceptButton = this.button1;
			this.ClientSize = new System.Drawing.Size(240, 140);
			this.Controls.Add(this.english);
			this.Controls.Add(this.japanese);
			this.Controls.Add(this.arabic);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "settings";
		}
		#endregion
	}
}
