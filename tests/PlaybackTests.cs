/*
 * Plays generated silent WAV files in the running program and checks, through MCI status queries,
 * the queue, the seek keys, the menu items, speed and volume, and what exit saves. One test starts
 * the program as a separate mono process with a path argument and quits it by a keystroke.
 * Positions are in milliseconds, and the ranges allow for play moving on between steps.
 */
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using editor;
using Xunit;
using static Player;

public class PlaybackTests
{
	[Fact]
	public void OpenFileQueuesTheChosenFilesAndNextAndBackWrapAround()
	{
		Wav("q1.wav", 60); Wav("q2.wav", 60); Wav("Q3.WAV", 60);
		Run(form => {
			Open(form, "q1.wav", "q2.wav", "Q3.WAV");
			Assert.Equal("q1.wav", form.Text);
			Assert.Equal("playing", Status("mode"));
			// B from the first file wraps to the last, and N from the last wraps back to the
			// first.
			Press(form, Keys.B);
			Assert.Equal("Q3.WAV", form.Text);
			Assert.Equal("playing", Status("mode"));
			Press(form, Keys.N);
			Assert.Equal("q1.wav", form.Text);
			Press(form, Keys.N);
			Assert.Equal("q2.wav", form.Text);
			Assert.Equal("playing", Status("mode"));
		});
	}

	[Fact]
	public void OpenFolderPlaysItsMp3FilesSubfoldersIncluded()
	{
		// WAV data under .mp3 names: the stand-in reads the length from the data.
		Wav("album/one.mp3", 60); Wav("album/disc/two.mp3", 60);
		Run(form => {
			OpenFolder(form, "album");
			Assert.Equal("one.mp3", form.Text);
			Press(form, Keys.N);
			Assert.Equal(Path.Combine("disc", "two.mp3"), form.Text);
			Assert.Equal("playing", Status("mode"));
		});
	}

	[Fact]
	public void AnEmptyFolderLeavesNothingToMoveToAndTheProgramStillCloses()
	{
		// The queue stays empty, and every key and menu item below must leave the form able to
		// close.
		Directory.CreateDirectory(Path.Combine(Folder, "empty"));
		Run(form => {
			OpenFolder(form, "empty");
			Press(form, Keys.N);
			Press(form, Keys.B);
			Press(form, Keys.Right);
			Click(form, "speedup");
			OnDialog("infoDialog", d => { });
			Click(form, "menuinfo");
			form.Close();
		});
		// Nothing was played, so closing saves position 0.
		Assert.Equal("0", ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["position time"].Value);
	}

	[Fact]
	public void CommandLinePathIsPlayedFromTheStart()
	{
		// The program, its config and the winmm library are copied to a folder of their own, so
		// the process saves into a config this test can read.
		string song = Wav("cli.wav", 60), program = Path.Combine(Folder, "program");
		Directory.CreateDirectory(program);
		foreach (string file in new[] { "editor.exe", "editor.exe.config", "libwinmm.so" })
			File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), file), Path.Combine(program, file), true);
		Process editor = Process.Start("mono", "\"" + Path.Combine(program, "editor.exe") + "\" \"" + song + "\"");
		try {
			string window = Xdotool("search --sync --name ^cli.wav$").Trim();
			System.Threading.Thread.Sleep(1000);
			// After about a second of play, Ctrl+Q must quit cleanly and save the position.
			Xdotool("key --window " + window + " ctrl+q");
			Assert.True(editor.WaitForExit(20000));
			Assert.Equal(0, editor.ExitCode);
		}
		finally {
			if (!editor.HasExited) editor.Kill();
		}
		var saved = ConfigurationManager.OpenExeConfiguration(Path.Combine(program, "editor.exe")).AppSettings.Settings;
		Assert.Equal(Folder + "\\cli.wav", saved["file name"].Value);
		// About one second of play saves a position between 500 and 10000 ms.
		Assert.InRange(int.Parse(saved["position time"].Value), 500, 10000);
	}

	static string Xdotool(string arguments)
	{
		// timeout caps each call at 20 seconds, and a timeout or failure gives a non-zero exit
		// code.
		var start = new ProcessStartInfo("timeout", "20 xdotool " + arguments) { UseShellExecute = false, RedirectStandardOutput = true };
		using (Process p = Process.Start(start)) {
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			Assert.Equal(0, p.ExitCode);
			return output;
		}
	}

	[Fact]
	public void PlayPausesResumesAndPlaysAgainOnceStoppedAndEscTellsTheMode()
	{
		Wav("pause.wav", 60);
		string told = null;
		Run(form => {
			Open(form, "pause.wav");
			// Space pauses, and the position must then stay still.
			Press(form, Keys.Space);
			Assert.Equal("paused", Status("mode"));
			int paused = Position;
			Wait(300);
			Assert.Equal(paused, Position);
			OnDialog("MessageBoxForm", d => told = (string)Field(d, "msgbox_text"));
			Press(form, Keys.Escape);
			Assert.Equal("paused", told);
			Click(form, "menuplay");
			Assert.Equal("playing", Status("mode"));
			Wait(300);
			// 300 ms must move it on by 200 to 1000 ms.
			Assert.InRange(Position, paused + 200, paused + 1000);
			// A seek leaves the device stopped.
			Send("seek MediaFile to 1000");
			Press(form, Keys.Return);
			Assert.Equal("playing", Status("mode"));
		});
	}

	[Fact]
	public void PlayFromStartGoesBackToTheBeginning()
	{
		Wav("start.wav", 60);
		Run(form => {
			Open(form, "start.wav");
			// Moves on first, so play0 has to really go back.
			Press(form, Keys.Right);
			Press(form, Keys.Right);
			Click(form, "play0");
			Assert.InRange(Position, 0, 500);
			Assert.Equal("playing", Status("mode"));
		});
	}

	[Fact]
	public void MinuteKeysMoveThereAndAMinutePastTheEndIsIgnored()
	{
		Wav("minutes.wav", 660);
		Run(form => {
			Open(form, "minutes.wav");
			// In this 660-second file D1 lands at 600000 ms. D9 would be past the end, so the
			// position stays.
			Press(form, Keys.D1);
			Assert.InRange(Position, 600000, 600500);
			Press(form, Keys.D9);
			Assert.InRange(Position, 600000, 601000);
			Assert.Equal("playing", Status("mode"));
		});
	}

	[Fact]
	public void SkipsMoveByTheirStepAndStopAtTheStart()
	{
		Wav("skips.wav", 660);
		Run(form => {
			Open(form, "skips.wav");
			int start = Position;
			// Shift+Right skips 300 s, Ctrl+Right 60 s and Right 5 s, and the Left keys go back by
			// the same steps.
			Press(form, Keys.Right | Keys.Shift);
			Assert.InRange(Position, start + 300000, start + 300500);
			Press(form, Keys.Right | Keys.Control);
			Assert.InRange(Position, start + 360000, start + 360500);
			Press(form, Keys.Right);
			Assert.InRange(Position, start + 365000, start + 365500);
			Press(form, Keys.Left | Keys.Shift);
			Assert.InRange(Position, start + 65000, start + 65500);
			Press(form, Keys.Left | Keys.Control);
			Assert.InRange(Position, start + 5000, start + 5500);
			// From 5 s this reaches 0, and a further Left stays at 0.
			Click(form, "back5s");
			Assert.InRange(Position, 0, 500);
			Press(form, Keys.Left);
			Assert.InRange(Position, 0, 500);
		});
	}

	[Fact]
	public void SpeedAndVolumeChangeByTheirSteps()
	{
		Wav("speed.wav", 60);
		Run(form => {
			Open(form, "speed.wav");
			Click(form, "speedup");
			Assert.Equal("1100", Status("speed"));
			Click(form, "speeddown");
			Click(form, "speeddown");
			Assert.Equal("900", Status("speed"));
			Press(form, Keys.Up);
			Assert.Equal(1000, Form1.volume);
			Press(form, Keys.Down);
			Click(form, "volumedown");
			Assert.Equal(900, Form1.volume);
		});
	}

	[Fact]
	public void TheEndOfATrackPlaysTheNextOne()
	{
		// The one-second file ends within the 1.5 s wait, and its end must start end2.wav.
		Wav("end1.wav", 1); Wav("end2.wav", 60);
		Run(form => {
			Open(form, "end1.wav", "end2.wav");
			Wait(1500);
			Assert.Equal("end2.wav", form.Text);
			Assert.Equal("playing", Status("mode"));
		});
	}

	[Fact]
	public void ThePositionSavedOnExitIsReusedOnceAtTheNextStart()
	{
		Wav("resume.wav", 120);
		Run(form => {
			Open(form, "resume.wav");
			Press(form, Keys.Right | Keys.Control);
		});
		Run(form => {
			Open(form, "resume.wav");
			// The 60 s saved on exit is applied at the next start. N then replays the only queued
			// file from 0, so it is used once.
			Assert.InRange(Position, 60000, 61000);
			Press(form, Keys.N);
			Assert.InRange(Position, 0, 500);
		});
	}
}
