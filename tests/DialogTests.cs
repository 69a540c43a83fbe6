/*
 * Drives the read-me, settings and file info dialogs through Player and checks what each shows or
 * saves.
 */
using System.Configuration;
using System.Windows.Forms;
using Xunit;
using static Player;

public class DialogTests
{
	[Fact]
	public void ReadMeShowsTheEmbeddedHelpReadOnly()
	{
		TextBox shown = null;
		Run(form => {
			OnDialog("send", d => shown = Control<TextBox>(d, t => true));
			Click(form, "readme");
		});
		Assert.True(shown.ReadOnly);
		Assert.StartsWith("mbMedia - a media player", shown.Text);
	}

	[Fact]
	public void SettingsSaveTheLanguageThatTheNextStartApplies()
	{
		try {
			Run(form => {
				OnDialog("general", d => {
					Control<RadioButton>(d, r => r.Name == "japanese").Checked = true;
					Control<Button>(d, b => b.Text == "OK").PerformClick();
				});
				Click(form, "setting");
				// The language applies only at the next start, so this window keeps English texts.
				Assert.Equal("file", ((ToolStripMenuItem)Field(form, "filemenu")).Text);
			});
			// A second Run starts afresh, and its form1_Load reads the saved japanese setting.
			Run(form => Assert.Equal("ファイル", ((ToolStripMenuItem)Field(form, "filemenu")).Text));
		}
		finally {
			// Puts english back so that later tests see English menus.
			Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			config.AppSettings.Settings["program language"].Value = "english";
			config.Save();
		}
	}

	[Fact]
	public void InfoShowsTheTimePlayedAndTheLengthThenPlaysOn()
	{
		Wav("info.wav", 125);
		string shown = null;
		Run(form => {
			Open(form, "info.wav");
			OnDialog("infoDialog", d => shown = Control<Label>(d, l => true).Text);
			Click(form, "menuinfo");
			Assert.Equal("playing", Status("mode"));
		});
		// Read right after opening, the position is 00:00:00 and the 125-second file shows
		// 00:02:05.
		Assert.Equal("00:00:00 / 00:02:05", shown);
	}
}
