/*
 * A Windows Forms media player that drives the Windows MCI through mciSendString, always under the
 * one alias in aliasName, so a file must be closed before the next is opened. On load it reads app
 * settings for the menu language and a saved file and position, and it opens a file given on the
 * command line. The folder and file dialogs fill the hidden comboBox1 with names relative to
 * filepath. play() then chooses pause, resume, open or restart from the device's reported mode.
 * Each play is sent with notify to the form handle, so WndProc gets a success message at the end
 * of a track and advances through backNext and nextItem. Keys and menus seek, change speed and
 * volume, and closing the form writes the position and playFile back to the settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Configuration;
using System.Reflection;

namespace editor
{
	/// <summary>
	/// Form1 の概要の説明です。
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The window message MCI posts to the handle given as hwndCallback when a command sent
		/// with notify ends. Its WParam carries one of the four codes below.
		/// </summary>
		private const int MM_MCINOTIFY = 953;    //MMIO messages
		/// <summary>
		/// Only this code is acted on in WndProc. The other three are received and ignored.
		/// </summary>
		private const int MCI_NOTIFY_SUCCESS = 1;
		private const int MCI_NOTIFY_SUPERSEDED = 2;
		private const int MCI_NOTIFY_ABORTED = 4;
		private const int MCI_NOTIFY_FAILURE = 8;

		/// <summary>
		/// Scratch text for the command being sent. Every method overwrites it before calling
		/// mciSendString.
		/// </summary>
		public static string cmd;
		/// <summary>
		/// form1_Load overwrites this with the last command-line argument and clears it to empty
		/// when done.
		/// </summary>
		public static string lastArgument = "ni";
		/// <summary>
		/// Volume level sent with setaudio. volUp and volDown keep it within 0 to 1000 in steps of
		/// 50, and play() reapplies it after every branch.
		/// </summary>
		public static int volume = 1000;
		/// <summary>
		/// Rate sent with Set Speed at the end of play(). speedup and speeddown move it in steps of
		/// 100 from the device's reported value.
		/// </summary>
		public static int speed = 1000;
		/// <summary>
		/// The reply of the status mode query in play(). It picks exactly one branch there, because
		/// it is read only once per call.
		/// </summary>
		public static string statusMode;
		/// <summary>
		/// The chosen folder, or the folder of the opened file. Empty means nothing is loaded, and
		/// most handlers do nothing then.
		/// </summary>
		public static string filepath="";
		/// <summary>
		/// The selected comboBox1 entry, relative to filepath. It may contain subfolders when it
		/// comes from openFolder.
		/// </summary>
		public static string filename="";
		/// <summary>
		/// Full path built as filepath + "\\" + filename. getextension opens this path, and closing
		/// saves it as "file name".
		/// </summary>
		public static string playFile="";
		/// <summary>
		/// The "file name" setting. When play() opens that same file it seeks to savedPosition and
		/// then sets this to "finishing", so the resume happens only once per run.
		/// </summary>
		public static string posname;
		/// <summary>
		/// The "position time" setting. It is written at close from the status position reply, so
		/// it is in the device's time units.
		/// </summary>
		public static int savedPosition;

		private System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// Set to "send" or "readme" just before the send dialog is shown.
		/// </summary>
		public static string flag;
		/// <summary>
		/// Receives the whole embedded readme text in readme_Click.
		/// </summary>
		public static string honbun;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem filemenu;
		private System.Windows.Forms.ToolStripMenuItem menuFolder;
		private System.Windows.Forms.ToolStripMenuItem menuopen;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem menuinfo;
		private System.Windows.Forms.ToolStripMenuItem menuEnd;
		private System.Windows.Forms.ToolStripMenuItem playmenu;
		private System.Windows.Forms.ToolStripMenuItem menuplay;
		private System.Windows.Forms.ToolStripMenuItem play0;
		private System.Windows.Forms.ToolStripMenuItem seekmenu;
		private System.Windows.Forms.ToolStripMenuItem seek10;
		private System.Windows.Forms.ToolStripMenuItem seek20;
		private System.Windows.Forms.ToolStripMenuItem seek30;
		private System.Windows.Forms.ToolStripMenuItem seek40;
		private System.Windows.Forms.ToolStripMenuItem seek50;
		private System.Windows.Forms.ToolStripMenuItem seek60;
		private System.Windows.Forms.ToolStripMenuItem seek70;
		private System.Windows.Forms.ToolStripMenuItem seek80;
		private System.Windows.Forms.ToolStripMenuItem seek90;
		private System.Windows.Forms.ToolStripMenuItem controlmenu;
		private System.Windows.Forms.ToolStripMenuItem speedup;
		private System.Windows.Forms.ToolStripMenuItem speeddown;
		private System.Windows.Forms.ToolStripMenuItem volumeup;
		private System.Windows.Forms.ToolStripMenuItem volumedown;
		private System.Windows.Forms.ToolStripMenuItem next5s;
		private System.Windows.Forms.ToolStripMenuItem back5s;
		private System.Windows.Forms.ToolStripMenuItem next1m;
		private System.Windows.Forms.ToolStripMenuItem back1m;
		private System.Windows.Forms.ToolStripMenuItem next5m;
		private System.Windows.Forms.ToolStripMenuItem back5m;
		private System.Windows.Forms.ToolStripMenuItem helpmenu;
		private System.Windows.Forms.ToolStripMenuItem readme;
		private System.Windows.Forms.ToolStripMenuItem send;
		private System.Windows.Forms.ToolStripMenuItem setting;
		/// <summary>
		/// Its Tick only sets direction to "next". play() and backNext start and stop it alongside
		/// playback.
		/// </summary>
		Timer timer = new Timer();
		/// <summary>
		/// The one MCI alias every command uses. Because only one device can hold it, stopPlaying
		/// closes it before a new open.
		/// </summary>
		private string aliasName = "MediaFile";
		/// <summary>
		/// nextItem moves forward when this is "next" and backward for any other value, such as
		/// "no".
		/// </summary>
		private string direction = "";
		/// <summary>
		/// Both strings are filled in menuinfo_Click as h:mm:ss text just before the info dialog
		/// opens.
		/// </summary>
		public static string position = "";
		public static string nagasa = "";

		/// <summary>
		/// The return value is 0 on success and an MCI error code otherwise. The reply text goes
		/// into buffer, and hwndCallback receives MM_MCINOTIFY for commands sent with notify.
		/// </summary>
		[DllImport("winmm.dll", EntryPoint = "mciSendString", CharSet = CharSet.Auto)]
		private static extern int mciSendString(string command, StringBuilder buffer, int bufferSize, IntPtr hwndCallback);

		/// <summary>
		/// Only released in Dispose(bool).
		/// </summary>
		System.ComponentModel.IContainer components = null;

		public Form1() {
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// The handler is attached once. The timer stays stopped until play() starts it.
			timer.Tick += new EventHandler(timer_Tick);
			timer.Stop();
			
			// Created after InitializeComponent, so it is added to Controls after the label, combo
			// box and menu. Its handle becomes the video window for .mp4 files.
			pictureBox1 = new System.Windows.Forms.PictureBox();
			pictureBox1.Location = new System.Drawing.Point(13, 22);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(710, 541);
			this.Controls.Add(this.pictureBox1);

		}
		///初期設置
		private void form1_Load(object sender, System.EventArgs e) {
			
			// Writes every app setting as "key : value" to the console.
			String[] keys = ConfigurationManager.AppSettings.AllKeys;
			for (int i = 0; i < keys.Length; i++)
			{
				string key = keys[i];
				Console.WriteLine("{0} : {1}", key, ConfigurationManager.AppSettings[key]);
			}

			// Convert.ToInt32 turns a missing setting (null) into 0, but text that is not a number
			// throws a FormatException during load.
			posname= ConfigurationManager.AppSettings["file name"];
			string pos = ConfigurationManager.AppSettings["position time"];
			savedPosition = Convert.ToInt32(pos);


			// If the setting matches neither value, the menu texts set in InitializeComponent stay
			// as they are.
			if (ConfigurationManager.AppSettings["program language"] == "english")
				langEng();
			if (ConfigurationManager.AppSettings["program language"] == "japanese")
				langJpn();


			if (ConfigurationManager.AppSettings["play music"] == "true")
			{
							
			}

			// The list is kept only for stepping between files and is never shown.
			// InitializeComponent adds no items, so the count is 0 here.
			comboBox1.Visible = false;
			if (comboBox1.Items.Count != 0)
				comboBox1.SelectedIndex = 0;
			// The first element is the executable path, which is why cmds[0] is compared below.
			string[] cmds = System.Environment.GetCommandLineArgs();
			// When no file was passed, the last argument is the exe path itself and nothing is
			// opened.
			foreach (string cmd in cmds)
				lastArgument = cmd;
			string cmdExe = cmds[0];
			if (lastArgument != cmdExe)
			{
				if (lastArgument.Length > 7)
				{
					// The file name is split off at the platform's own separators.
					filename = Path.GetFileName(lastArgument);
					// Closes the alias before the new file is opened under the same name.
					stopPlaying();
					filepath = Path.GetDirectoryName(lastArgument);
					comboBox1.Items.Clear();
					comboBox1.Items.Add(filename);
					if (comboBox1.Items.Count != 0)
						comboBox1.SelectedIndex = 0;
					this.Text = filename;
					// With an argument such as C:\m\a.mp3, filepath is C:\m and playFile is
					// rebuilt as C:\m\a.mp3.
					playFile = filepath + "\\" + filename;
					play();
				}
			}
			// Cleared so the argument is not acted on again.
			lastArgument = "";
		}

		/// <summary>
		/// A success notification arrives when a play sent with notify reaches its end. Handling it
		/// as "next" gives continuous playback through the list. A play that is replaced by a newer
		/// command reports superseded and is ignored.
		/// </summary>
		protected override void WndProc(ref Message m) {
			// Check for MCI_NOTIFY message
			if (m.Msg == MM_MCINOTIFY) {
				switch ((int)m.WParam) {
					case MCI_NOTIFY_SUCCESS:
						direction = "next";
						backNext();
						break;
					case MCI_NOTIFY_SUPERSEDED:
						break;
					case MCI_NOTIFY_ABORTED:
						break;
					case MCI_NOTIFY_FAILURE:
						break;
					default:
						break;
				}
			}
			// Always passed on, so the form handles every message, including this one, as usual.
			base.WndProc(ref m);
		}
		///Escを押すと再生状態を確認、その他直接コントロール
		private void form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Shows the raw mode reply, which is empty when no file is open.
			if (e.KeyCode == Keys.Escape) {
				StringBuilder sb = new StringBuilder(128);
				mciSendString("status " + aliasName + " mode", sb, sb.Capacity, IntPtr.Zero);
				MessageBox.Show(sb.ToString());
			}
			// The Shift and Control combinations test KeyCode with a modifier. The plain arrows at
			// the end compare KeyData, which includes modifiers, so Shift+Left runs only b5m and
			// not b5s as well.
			if (e.KeyCode == Keys.Left && e.Shift == true)
				b5m();

			if (e.KeyCode == Keys.Right && e.Shift == true)
				n5m();

			if (e.KeyCode == Keys.Left && e.Control == true)
				b1m();

			if (e.KeyCode == Keys.Right && e.Control == true)
				n1m();

			if (e.KeyCode == Keys.O && e.Shift == true)
				openFolder();

			// Toggles between pause and resume, or starts playback, through play().
			if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
			{
				if (filepath != "")
					play();			
			}

			// Any value other than "next" makes nextItem step backward.
			if (e.KeyCode == Keys.B)
			{
				direction="no";
				backNext();
			}

			if (e.KeyCode == Keys.N)
			{
				direction="next";
				backNext();
			}

			// The digit keys jump to 10 to 90 minutes. There is no filepath check, so with no open
			// alias the commands just fail and their result is ignored.
			if (e.KeyCode == Keys.D1)
				s1();
			if (e.KeyCode == Keys.D2)
				s2();
			if (e.KeyCode == Keys.D3)
				s3();
			if (e.KeyCode == Keys.D4)
				s4();						
			if (e.KeyCode == Keys.D5)
				s5();						
			if (e.KeyCode == Keys.D6)
				s6();						
			if (e.KeyCode == Keys.D7)
				s7();						
			if (e.KeyCode == Keys.D8)
				s8();						
			if (e.KeyCode == Keys.D9)
				s9();						
			
			if (e.KeyCode == Keys.Up)
				volUp();

			if (e.KeyCode == Keys.Down)
				volDown();

			if (e.KeyData == Keys.Right)
				n5s();

			if (e.KeyData == Keys.Left)
				b5s();
		}

		/// <summary>
		/// Does nothing without a folder and at least one entry. After stopPlaying closes the
		/// alias, the status query in play() has an empty reply, so play() takes the open-and-play
		/// branch for the new playFile.
		/// </summary>
		private void backNext()
		{
			if (filepath != "" && comboBox1.Items.Count != 0)
			{
				timer.Stop();
				nextItem();
				stopPlaying();
				statusMode = "";
				play();
			}			
		}
		//フォルダ名選択コンボボックス変更時の動作
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void menuFolder_Click(object sender, EventArgs e)
		{
			openFolder();
		}

		/// <summary>
		/// On OK, everything playing is stopped and the list is replaced by the folder's .mp3
		/// files, and the first one starts.
		/// </summary>
		private void openFolder()
		{
			///For a folder
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.Description = "フォルダを指定してください。";
			dialog.RootFolder = System.Environment.SpecialFolder.Desktop;
			dialog.ShowNewFolderButton = true;

			// ダイアログを表示する
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				stopPlaying();
				comboBox1.Items.Clear();
				// Set before enumeration because the Substring below strips exactly this prefix.
				filepath = dialog.SelectedPath;

				DirectoryInfo di = new DirectoryInfo(dialog.SelectedPath);
				// Recursive, and .mp3 files only. The order is whatever the file system
				// enumeration returns.
				var list = di.EnumerateFiles("*.mp3", SearchOption.AllDirectories);

				foreach (FileInfo f in list)
				{
					// The path below the chosen folder, so an entry of a subfolder opens too.
					comboBox1.Items.Add(f.FullName.Substring(filepath.Length).TrimStart(Path.DirectorySeparatorChar));
				}
				
				// When nothing is found, playback stays stopped, the list stays empty, and
				// filepath remains set.
				if (comboBox1.Items.Count != 0)
				{
					comboBox1.SelectedIndex = 0;
					filename = comboBox1.SelectedItem.ToString();
					playFile = filepath + "\\" + filename;
					this.Text = filename;
					play();
				}
			}
		}

		///音楽演奏1
		private void play() {
			// Asks the device for its mode and acts on it. "playing" pauses; an empty reply (no
			// open alias) opens playFile and plays it; "paused" resumes; "stopped" closes, reopens
			// and plays from the start.
			StringBuilder sb = new StringBuilder(128);
			mciSendString("status " + aliasName + " mode", sb, sb.Capacity, IntPtr.Zero);
			statusMode = sb.ToString();
			if (statusMode == "playing") {
				cmd = "Pause " + aliasName;
				mciSendString(cmd, null, 0, this.Handle);
				timer.Stop();
			}
			if (statusMode == "")
			{
				timer.Start();
				cmd = "Set " + aliasName + " Speed " + 1000;
				mciSendString(cmd, null, 0, this.Handle);
				getextension();
				// Only the first open of the file saved at the last close seeks to the saved
				// position before playing.
				if (posname == playFile)
				{
					cmd = "seek " + aliasName + " to " + savedPosition;
					mciSendString(cmd, null, 0, this.Handle);
					posname = "finishing";
					cmd = "play " + aliasName + " notify";
					mciSendString(cmd, null, 0, this.Handle);
				}
				else
				{
					cmd = "play " + aliasName + " notify";
					mciSendString(cmd, null, 0, this.Handle);
				}
			}
			// Paused playback continues from where it stopped, with the timer running again.
			if (statusMode == "paused") {
				timer.Start();
				cmd = "resume " + aliasName;
				mciSendString(cmd, null, 0, this.Handle);
			}
			// Reopening makes the track play again from its beginning.
			if (statusMode == "stopped") {
				cmd = "close " + aliasName;
				mciSendString(cmd, null, 0, this.Handle);
				// getextension reopens the file. When that open failed, the alias is not open, the
				// status query fails and this ends before play.
				getextension();
				timer.Start();
				int check=mciSendString("status " + aliasName + " mode", sb, sb.Capacity, IntPtr.Zero);
				if (check != 0) return;
				
				cmd = "play " + aliasName + " notify";
				mciSendString(cmd, null, 0, this.Handle);

			}
			// Volume and speed are sent after every branch, so a freshly opened file gets the
			// current values. If nothing is open, these calls fail and are ignored.
			cmd = "setaudio " + aliasName + " volume to " + volume;
			mciSendString(cmd, null, 0, IntPtr.Zero);

			cmd = "Set " + aliasName + " Speed " + speed;
			mciSendString(cmd, null, 0, IntPtr.Zero);
		}
		//拡張子の確認
		private void getextension()
		{
			// Maps the lower-cased extension to an MCI device type, so ".MP3" matches too. An
			// unlisted extension opens nothing, and later commands on the alias then fail. A
			// failed open returns early, which also skips the window command for .mp4.
			string ext = System.IO.Path.GetExtension(playFile);
			switch (ext.ToLowerInvariant())
			{
				case ".mp3":
					cmd = "open \"" + playFile + "\" type mpegvideo alias " + aliasName;
					if (mciSendString(cmd, null, 0, IntPtr.Zero) != 0) return;
					break;
				case ".wav":
					cmd = "open \"" + playFile + "\" type waveaudio alias " + aliasName;
					if (mciSendString(cmd, null, 0, IntPtr.Zero) != 0) return;
					break;
				case ".mp4":
					cmd = "open \"" + playFile + "\" type mpegvideo alias " + aliasName;
					if (mciSendString(cmd, null, 0, IntPtr.Zero) != 0) return;
					// Makes the video draw inside pictureBox1 instead of in a separate window.
					mciSendString("window " + aliasName + " handle " + pictureBox1.Handle.ToString(), null, 0, IntPtr.Zero);
					break;
				case ".mid":
					cmd = "open \"" + playFile + "\" type sequencer alias " + aliasName;
					if (mciSendString(cmd, null, 0, IntPtr.Zero) != 0) return;
					break;
			}
		}
		//次の曲へ移動
		private void nextItem() {
			// Steps the selection with wraparound. With n = 3: at index 2 going forward it goes to
			// 0, and at index 2 going back it goes to 1 (n - 2). At index 0 going back it goes to
			// 2. Middle indices go up or down by one.
			int n = comboBox1.Items.Count;
			if (comboBox1.SelectedIndex >= n - 1)
			{
				comboBox1.SelectedIndex = 0;
				if (direction!="next") comboBox1.SelectedIndex = n-2;				
			}

			else
			{
				if (direction == "next")
				{
					comboBox1.SelectedIndex++;
				}
				else
				{
					if (comboBox1.SelectedIndex == 0)
					{
						comboBox1.SelectedIndex = n - 1;
					}
					else
					{
						comboBox1.SelectedIndex--;
					}
				}
			}

			// With a single entry going back, n - 2 is -1, which clears the selection. This resets
			// it to 0 before SelectedItem is read.
			if (comboBox1.SelectedIndex == -1) comboBox1.SelectedIndex = 0;
			filename = comboBox1.SelectedItem.ToString();
			playFile = filepath + "\\" + filename;
			this.Text = filename;
		}

		private void timer_Tick(object sender, EventArgs e) {
			direction = "next";
		}
		//再生中止
		private void stopPlaying() {
			cmd = "stop " + aliasName;
			mciSendString(cmd, null, 0, IntPtr.Zero);
			cmd = "close " + aliasName;
			mciSendString(cmd, null, 0, IntPtr.Zero);
		}

		private void menuopen_Click(object sender, EventArgs e)
		{
			// Several files may be chosen. They all come from one folder, so FileName's directory
			// serves as filepath for every entry.
			OpenFileDialog openFile = new OpenFileDialog();
			openFile.Title = "قم باختيار اسم الملف";
			openFile.Filter = "mp3 file|*.mp3|wave file|*.wav|other files|*.*";
			openFile.FilterIndex = 1;
			openFile.RestoreDirectory = true;
			openFile.Multiselect = true;
			openFile.ShowReadOnly = true;
			openFile.ReadOnlyChecked = true;
			openFile.CheckFileExists = true;
			openFile.CheckPathExists = true;
			openFile.AddExtension = true;

			if (openFile.ShowDialog() == DialogResult.OK)
			{
				if (openFile.FileName.Length > 9)
				{
					stopPlaying();
					comboBox1.Items.Clear();

					foreach (string selectedFile in openFile.FileNames)
					{
						string selectedName = Path.GetFileName(selectedFile);
						comboBox1.Items.Add(selectedName);
					}

					if (comboBox1.Items.Count != 0)
						comboBox1.SelectedIndex = 0;

					filename = comboBox1.SelectedItem.ToString();
					// FileName is the first selected file, so its directory is the shared folder.
					filepath = Path.GetDirectoryName(openFile.FileName);
					this.Text = filename;

					playFile = filepath + "\\" + filename;
					play();
				}				
			}
			openFile.Dispose();
		}

		private void menuEnd_Click(object sender, EventArgs e)
		{
			owari();
		}		
		//Exit to finish
		private void owari()
		{
			Close();
			Dispose();
		}

		/// <summary>
		/// Runs only when something was loaded. The position reply is parsed, giving 0 when it is
		/// empty or not a number. Both settings keys must already exist in the exe configuration,
		/// because the indexer is used directly. stopPlaying then closes the alias after the file
		/// is saved.
		/// </summary>
		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			//Close if the file is open.
			if (filepath != "")
			{
				System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
				StringBuilder sb = new StringBuilder(128);
				mciSendString("status " + aliasName + " position", sb, sb.Capacity, IntPtr.Zero);
				string resultPos = sb.ToString();
				int.TryParse(resultPos, out int position);
				config.AppSettings.Settings["position time"].Value = position.ToString();
				config.AppSettings.Settings["file name"].Value = playFile;

				config.Save();
				Dispose();
				stopPlaying();
			}
		}
		//情報
		private void menuinfo_Click(object sender, EventArgs e)
		{
			// Pauses so the shown position stays fixed. The replies are divided by 1000 to get
			// seconds: for example, 125000 becomes 125 s and "00:02:05".
			if (filepath != "") {
				cmd = "Pause " + aliasName;
				mciSendString(cmd, null, 0, this.Handle);
				timer.Stop();

				StringBuilder sb = new StringBuilder(128);
				mciSendString("status " + aliasName + " position", sb, sb.Capacity, IntPtr.Zero);
				string resultPos = sb.ToString();
				int.TryParse(resultPos, out int position2);
				position2 = position2 / 1000;
				TimeSpan time2 = new TimeSpan(0, 0, position2);
				position = time2.ToString();

				StringBuilder sb2 = new StringBuilder(128);
				mciSendString("status " + aliasName + " Length", sb2, sb2.Capacity, IntPtr.Zero);
				string resultLength = sb2.ToString();
				int.TryParse(resultLength, out int length);
				length = length / 1000;
				TimeSpan time = new TimeSpan(0, 0, length);
				nagasa = time.ToString();
			}
			// After the modal dialog closes, play() sees the paused mode and resumes.
			infoDialog d = new infoDialog();
			d.ShowDialog();
			if (filepath != "")
			play();
		}
		//play stop
		private void menuplay_Click(object sender, EventArgs e)
		{
			if (filepath != "")
			play();
		}

		private void play0_Click(object sender, EventArgs e)
		{
			// Rewinds to the start and plays with notify, so the end of the track still advances
			// the list.
			if (filepath != "")
			{
				cmd = "seek " + aliasName + " to Start";
				mciSendString(cmd, null, 0, IntPtr.Zero);
				cmd = "play " + aliasName + " notify";
				mciSendString(cmd, null, 0, this.Handle);
			}
		}

		private void seek10_Click(object sender, EventArgs e)
		{
			s1();
		}

		/// <summary>
		/// 600000 is 10 minutes in milliseconds. s2 to s9 add 600000 per step, up to 5400000 for 90
		/// minutes.
		/// </summary>
		private void s1()
		{
			cmd = "seek " + aliasName + " to 600000";
			mciSendString(cmd, null, 0, IntPtr.Zero);
			cmd = "play " + aliasName + " notify";
			mciSendString(cmd, null, 0, this.Handle);
		}

		private void seek20_Click(object sender, EventArgs e)
		{
			s2();
		}

		private void s2()
		{
			cmd = "seek " + aliasName + " to 1200000";
			mciSendString(cmd, null, 0, IntPtr.Zero);
			cmd = "play " + aliasName + " notify";
			mciSendString(cmd, null, 0, this.Handle);
		}


		private void seek30_Click(object sender, EventArgs e)
		{
			s3();
		}
		private void s3()
		{
			cmd = "seek " + aliasName + " to 1800000";
			mciSendString(cmd, null, 0, IntPtr.Zero);
			cmd = "play " + aliasName + " notify";
			mciSendString(cmd, null, 0, this.Handle);
		}

		private void seek40_Click(object sender, EventArgs e)
		{
			s4();
		}
		private void s4()
		{
			cmd = "seek " + aliasName + " to 2400000";
			mciSendString(cmd, null, 0, IntPtr.Zero);
			cmd = "play " + aliasName + " notify";
			mciSendString(cmd, null, 0, this.Handle);
		}

		private void seek50_Click(object sender, EventArgs e)
		{
			s5();
		}
		private void s5()
		{
			cmd = "seek " + aliasName + " to 3000000";
			mciSendString(cmd, null, 0, IntPtr.Zero);
			cmd = "play " + aliasName + " notify";
			mciSendString(cmd, null, 0, this.Handle);
		}

		private void seek60_Click(object sender, EventArgs e)
		{
			s6();
		}
		private void s6()
		{
			cmd = "seek " + aliasName + " to 3600000";
			mciSendString(cmd, null, 0, IntPtr.Zero);
			cmd = "play " + aliasName + " notify";
			mciSendString(cmd, null, 0, this.Handle);
		}

		private void seek70_Click(object sender, EventArgs e)
		{
			s7();
		}
		private void s7()
		{
			cmd = "seek " + aliasName + " to 4200000";
			mciSendString(cmd, null, 0, IntPtr.Zero);
			cmd = "play " + aliasName + " notify";
			mciSendString(cmd, null, 0, this.Handle);
		}

		private void seek80_Click(object sender, EventArgs e)
		{
			s8();
		}
		private void s8()
		{
			cmd = "seek " + aliasName + " to 4800000";
			mciSendString(cmd, null, 0, IntPtr.Zero);
			cmd = "play " + aliasName + " notify";
			mciSendString(cmd, null, 0, this.Handle);
		}

		private void seek90_Click(object sender, EventArgs e)
		{
			s9();
		}
		private void s9()
		{
			cmd = "seek " + aliasName + " to 5400000";
			mciSendString(cmd, null, 0, IntPtr.Zero);
			cmd = "play " + aliasName + " notify";
			mciSendString(cmd, null, 0, this.Handle);
		}

		private void speedup_Click(object sender, EventArgs e)
		{
			if (filepath != "")
			{
				StringBuilder sb = new StringBuilder(128);
				// The speed is read back from the device rather than from the field. One step of
				// 100 changes playback by 10%, for example from 1000 to 1100. The field serves
				// only when nothing is open and the reply is empty.
				mciSendString("status " + aliasName + " Speed", sb, sb.Capacity, IntPtr.Zero);
				string resultSpeed = sb.ToString();
				speed = int.TryParse(resultSpeed, out int current) ? current : speed;
				speed = speed + 100;
				cmd = "Set " + aliasName + " Speed " + speed;
				mciSendString(cmd, null, 0, IntPtr.Zero);
			}
		}

		/// <summary>
		/// Works like speedup but with a step of -100, and the result is sent as it is.
		/// </summary>
		private void speeddown_Click(object sender, EventArgs e)
		{
			if (filepath != "")
			{
				StringBuilder sb = new StringBuilder(128);
				mciSendString("status " + aliasName + " Speed", sb, sb.Capacity, IntPtr.Zero);
				string resultSpeed = sb.ToString();
				speed = int.TryParse(resultSpeed, out int current) ? current : speed;
				speed = speed - 100;
				cmd = "Set " + aliasName + " Speed " + speed;
				mciSendString(cmd, null, 0, IntPtr.Zero);
			}
		}

		private void volumeup_Click(object sender, EventArgs e)
		{
			volUp();
		}
		/// <summary>
		/// Adds 50 and caps at 1000, so for example 980 becomes 1000. The field changes even when
		/// no file is open.
		/// </summary>
		private void volUp()
		{
				volume = volume + 50;
				if (volume > 1000) volume = 1000;
				cmd = "setaudio " + aliasName + " volume to " + volume;
				mciSendString(cmd, null, 0, IntPtr.Zero);
		}

		private void volumedown_Click(object sender, EventArgs e)
		{
			volDown();
		}

		/// <summary>
		/// Subtracts 50 and stops at 0, so for example 30 becomes 0.
		/// </summary>
		private void volDown()
		{
				volume = volume - 50;
				if (volume < 0) volume = 0;
				cmd = "setaudio " + aliasName + " volume to " + volume;
				mciSendString(cmd, null, 0, IntPtr.Zero);
		}

		private void next5s_Click(object sender, EventArgs e)
		{
			n5s();
		}

		private void n5s() 
		{
			if (filepath != "")
			{
				StringBuilder sb = new StringBuilder(128);
				// An empty reply, when nothing is open, counts as 0.
				mciSendString("status " + aliasName + " position", sb, sb.Capacity, IntPtr.Zero);
				string resultPos = sb.ToString();
				int.TryParse(resultPos, out int position);
				position = position + 5000;

				cmd = "seek " + aliasName + " to " + position;
				mciSendString(cmd, null, 0, IntPtr.Zero);
				cmd = "play " + aliasName + " notify";
				mciSendString(cmd, null, 0, this.Handle);
			}
		}

		private void back5s_Click(object sender, EventArgs e)
		{
			b5s();
		}

		/// <summary>
		/// Moves back 5000 and stops at 0, so for example 3000 becomes 0. Like all the skip methods
		/// it resumes with play notify.
		/// </summary>
		private void b5s()
		{
			if (filepath != "")
			{
				StringBuilder sb = new StringBuilder(128);
				mciSendString("status " + aliasName + " position", sb, sb.Capacity, IntPtr.Zero);
				string resultPos = sb.ToString();
				int.TryParse(resultPos, out int n);
				n = n - 5000;
				if (n < 0) n = 0;

				cmd = "seek " + aliasName + " to " + n;
				mciSendString(cmd, null, 0, IntPtr.Zero);
				cmd = "play " + aliasName + " notify";
				mciSendString(cmd, null, 0, this.Handle);
			}
		}

		private void next1m_Click(object sender, EventArgs e)
		{
			n1m();
		}

		/// <summary>
		/// Moves ahead by 60000, one minute, from the reported position.
		/// </summary>
		private void n1m()
		{
			if (filepath != "")
			{
				StringBuilder sb = new StringBuilder(128);
				mciSendString("status " + aliasName + " position", sb, sb.Capacity, IntPtr.Zero);
				string resultPos = sb.ToString();
				int.TryParse(resultPos, out int position);
				position = position + 60000;

				cmd = "seek " + aliasName + " to " + position;
				mciSendString(cmd, null, 0, IntPtr.Zero);
				cmd = "play " + aliasName + " notify";
				mciSendString(cmd, null, 0, this.Handle);
			}
		}

		private void back1m_Click(object sender, EventArgs e)
		{
			b1m();
		}

		/// <summary>
		/// Moves back by 60000 and stops at 0.
		/// </summary>
		private void b1m()
		{
			if (filepath != "")
			{
				StringBuilder sb = new StringBuilder(128);
				mciSendString("status " + aliasName + " position", sb, sb.Capacity, IntPtr.Zero);
				string resultPos = sb.ToString();
				int.TryParse(resultPos, out int n);
				n = n - 60000;
				if (n < 0) n = 0;

				cmd = "seek " + aliasName + " to " + n;
				mciSendString(cmd, null, 0, IntPtr.Zero);
				cmd = "play " + aliasName + " notify";
				mciSendString(cmd, null, 0, this.Handle);
			}
		}

		private void next5m_Click(object sender, EventArgs e)
		{
			n5m();
		}

		/// <summary>
		/// Moves ahead by 300000, five minutes.
		/// </summary>
		private void n5m()
		{
			if (filepath != "")
			{
				StringBuilder sb = new StringBuilder(128);
				mciSendString("status " + aliasName + " position", sb, sb.Capacity, IntPtr.Zero);
				string resultPos = sb.ToString();
				int.TryParse(resultPos, out int position);
				position = position + 300000;

				cmd = "seek " + aliasName + " to " + position;
				mciSendString(cmd, null, 0, IntPtr.Zero);
				cmd = "play " + aliasName + " notify";
				mciSendString(cmd, null, 0, this.Handle);
			}
		}

		private void back5m_Click(object sender, EventArgs e)
		{
			b5m();
		}

		/// <summary>
		/// Moves back by 300000 and stops at 0.
		/// </summary>
		private void b5m()
		{
			if (filepath != "")
			{
				StringBuilder sb = new StringBuilder(128);
				mciSendString("status " + aliasName + " position", sb, sb.Capacity, IntPtr.Zero);
				string resultPos = sb.ToString();
				int.TryParse(resultPos, out int n);
				n = n - 300000;
				if (n < 0) n = 0;

				cmd = "seek " + aliasName + " to " + n;
				mciSendString(cmd, null, 0, IntPtr.Zero);
				cmd = "play " + aliasName + " notify";
				mciSendString(cmd, null, 0, this.Handle);
			}	
		}

		//送信
		private void send_Click(object sender, EventArgs e)
		{
			// The flag is set before the modal dialog opens.
			flag="send";
			send f3 = new send();
			f3.ShowDialog();
		}

		private void setting_Click(object sender, EventArgs e)
		{
			general d = new general();
			d.ShowDialog();
		}
		//読んで
		private void readme_Click(object sender, EventArgs e)
		{
			// The resource must be embedded under exactly this name. honbun and the flag are both
			// set before the dialog is shown.
			Assembly assembly = Assembly.GetExecutingAssembly();
			flag="readme";
			StreamReader sr = new StreamReader(
			assembly.GetManifestResourceStream("editor.readme.txt"),
			Encoding.GetEncoding("utf-8"));
			honbun = sr.ReadToEnd();
			sr.Close();
			send f3 = new send();
			f3.ShowDialog();
		}

		/// <summary>
		/// Replaces the menu texts only. The real shortcut keys are still the ShortcutKeys set in
		/// InitializeComponent. The &amp; marks the next character as the access key.
		/// </summary>
		private void langEng()
		{
			filemenu.Text = "file";
			menuFolder.Text = "open folder(&shift+O)...";
			menuopen.Text = "open file(&control+O)...";
			menuinfo.Text = "file info(&control+I)...";
			menuEnd.Text = "exit(&control+Q)";

			playmenu.Text = "play";
			menuplay.Text = "play&stop(&control+P)";
			play0.Text = "play from start(&control+S)";

			seekmenu.Text = "move to";
			seek10.Text = "move to 10 minutes(&1)";
			seek20.Text = "move to 20 minutes(&2)";
			seek30.Text = "move to 30 minutes(&3)";
			seek40.Text = "move to 40 minutes(&4)";
			seek50.Text = "move to 50 minutes(&5)";
			seek60.Text = "move to 60 minutes(&6)";
			seek70.Text = "move to 70 minutes(&7)";
			seek80.Text = "move to 80 minutes(&8)";
			seek90.Text = "move to 90 minutes(&9)";

			controlmenu.Text = "control";
			speedup.Text = "speed up(&F2)";
			speeddown.Text = "speed down(&F3)";
			volumeup.Text = "volume up(&Up)";
			volumedown.Text = "volume down(&Down)";
			next5s.Text = "next to 5 seconds(&Right)";
			back5s.Text = "back to 5 seconds(&Left)";
			next1m.Text = "next to 1 minutes(&Control+Right)";
			back1m.Text = "back to 1 minutes(&Control+Left)";
			next5m.Text = "next to 5 minutes(&Shift+Right)";
			back5m.Text = "back to 5 minutes(&Shift+Left)";

			helpmenu.Text = "help";
			send.Text = "contact Me...";
			setting.Text = "settings...";
			readme.Text = "readMe...";
		}
		/// <summary>
		/// Sets the same menu items as langEng, with Japanese texts.
		/// </summary>
		private void langJpn()
		{
			filemenu.Text = "ファイル";
			menuFolder.Text = "フォルダ開く(&shift+O)...";
			menuopen.Text = "開く(&control+O)...";
			menuinfo.Text = "情報(&control+I)...";
			menuEnd.Text = "終了(&control+Q)";

			playmenu.Text = "再生";
			menuplay.Text = "再生停止(&control+P)";
			play0.Text = "最初から再生する(&control+S)";

			seekmenu.Text = "移動";
			seek10.Text = "10分に移動(&1)";
			seek20.Text = "20分に移動(&2)";
			seek30.Text = "30分に移動(&3)";
			seek40.Text = "40分に移動(&4)";
			seek50.Text = "50分に移動(&5)";
			seek60.Text = "60分に移動(&6)";
			seek70.Text = "70分に移動(&7)";
			seek80.Text = "80分に移動(&8)";
			seek90.Text = "90分に移動(&9)";

			controlmenu.Text = "コントロール";
			speedup.Text = "速度を上げる(&F2)";
			speeddown.Text = "速度を下げる(&F3)";
			volumeup.Text = "音量をを上げる(&Up)";
			volumedown.Text = "音量を下げる(&Down)";
			next5s.Text = "５秒を送る(&Right)";
			back5s.Text = "５秒を戻る(&Left)";
			next1m.Text = "１分を送る(&Control+Right)";
			back1m.Text = "１分を戻る(&Control+Left)";
			next5m.Text = "５分を送る(&Shift+Right)";
			back5m.Text = "５分を戻る(&Shift+Left)";

			helpmenu.Text = "ヘルプ";
			send.Text = "作者に連絡する...";
			setting.Text = "各種設定...";
			readme.Text = "説明ファイル...";
		}

		///使用中のリソースをすべてクリーンアップします。
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			//
			// label1
			//
			this.label1 = new System.Windows.Forms.Label();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "select a menu";
			//
			// comboBox1
			//
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold);
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(0,0);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom| AnchorStyles.Left | AnchorStyles.Right));
			this.comboBox1.Size = new System.Drawing.Size(640, 480);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);			
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.filemenu = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.menuopen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuinfo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEnd = new System.Windows.Forms.ToolStripMenuItem();
			this.playmenu = new System.Windows.Forms.ToolStripMenuItem();
			this.menuplay = new System.Windows.Forms.ToolStripMenuItem();
			this.play0 = new System.Windows.Forms.ToolStripMenuItem();
			this.seekmenu = new System.Windows.Forms.ToolStripMenuItem();
			this.seek10 = new System.Windows.Forms.ToolStripMenuItem();
			this.seek20 = new System.Windows.Forms.ToolStripMenuItem();
			this.seek30 = new System.Windows.Forms.ToolStripMenuItem();
			this.seek40 = new System.Windows.Forms.ToolStripMenuItem();
			this.seek50 = new System.Windows.Forms.ToolStripMenuItem();
			this.seek60 = new System.Windows.Forms.ToolStripMenuItem();
			this.seek70 = new System.Windows.Forms.ToolStripMenuItem();
			this.seek80 = new System.Windows.Forms.ToolStripMenuItem();
			this.seek90 = new System.Windows.Forms.ToolStripMenuItem();
			this.controlmenu = new System.Windows.Forms.ToolStripMenuItem();
			this.speedup = new System.Windows.Forms.ToolStripMenuItem();
			this.speeddown = new System.Windows.Forms.ToolStripMenuItem();
			this.volumeup = new System.Windows.Forms.ToolStripMenuItem();
			this.volumedown = new System.Windows.Forms.ToolStripMenuItem();
			this.next5s = new System.Windows.Forms.ToolStripMenuItem();
			this.back5s = new System.Windows.Forms.ToolStripMenuItem();
			this.next1m = new System.Windows.Forms.ToolStripMenuItem();
			this.back1m = new System.Windows.Forms.ToolStripMenuItem();
			this.next5m = new System.Windows.Forms.ToolStripMenuItem();
			this.back5m = new System.Windows.Forms.ToolStripMenuItem();
			this.helpmenu = new System.Windows.Forms.ToolStripMenuItem();
			this.setting = new System.Windows.Forms.ToolStripMenuItem();
			this.send = new System.Windows.Forms.ToolStripMenuItem();
			this.readme = new System.Windows.Forms.ToolStripMenuItem();
			//
			// menuStrip1
			//
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.filemenu,
			this.playmenu,
			this.seekmenu,
			this.controlmenu,
			this.helpmenu});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(702, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			//
			//ファイル
			//
			this.filemenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuFolder,
			this.menuopen,
			this.toolStripMenuItem1,
			this.menuinfo,
			this.menuEnd});
			this.filemenu.Name = "filemenu";
			this.filemenu.Size = new System.Drawing.Size(36, 20);
			this.filemenu.Text = "قائمة";
			
			//
			// フォルダ開く
			//
			this.menuFolder.Name = "menuFolder";
			this.menuFolder.Size = new System.Drawing.Size(158, 22);
			this.menuFolder.Text = "فتح مجلد(&Shift+O)...";
			this.menuFolder.Click += new System.EventHandler(this.menuFolder_Click);
			//
			// 開く
			//
			this.menuopen.Name = "menuopen";
			this.menuopen.ShortcutKeys = Keys.O | Keys.Control;
			this.menuopen.Size = new System.Drawing.Size(158, 22);
			this.menuopen.Text = "فتح ملف(&control+O)...";
			this.menuopen.Click += new System.EventHandler(this.menuopen_Click);
		 	//
			// toolStripMenuItem1
			//
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(225, 6);
			//
			// 情報
			//
			this.menuinfo.Name = "menuinfo";
			this.menuinfo.ShortcutKeys = Keys.I | Keys.Control;
			this.menuinfo.Size = new System.Drawing.Size(158, 22);
			this.menuinfo.Text = "معلومات عن الملف(&control+I)...";
			this.menuinfo.Click += new System.EventHandler(this.menuinfo_Click);
			//
			//終了
			//	
			this.menuEnd.Name = "menuEnd";
			this.menuEnd.ShortcutKeys = Keys.Q | Keys.Control;
			this.menuEnd.Size = new System.Drawing.Size(158, 22);
			this.menuEnd.Text = "الخروج(&control+Q)";
			this.menuEnd.Click += new System.EventHandler(this.menuEnd_Click);
			//
			// 再生
			//
			this.playmenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menuplay,
			this.play0});
			this.playmenu.Name = "playmenu";
			this.playmenu.Size = new System.Drawing.Size(36, 20);
			this.playmenu.Text = "تشغيل";
			//
			//再生停止
			//
			this.menuplay.Name = "menuplay";
			this.menuplay.ShortcutKeys = Keys.P | Keys.Control;
			this.menuplay.Size = new System.Drawing.Size(158, 22);
			this.menuplay.Text = "تشغيل وإيقاف(&control+P)";
			this.menuplay.Click += new System.EventHandler(this.menuplay_Click);
			//
			// play0
			//
			this.play0.Name = "play0";
			this.play0.ShortcutKeys = Keys.S | Keys.Control;
			this.play0.Size = new System.Drawing.Size(158, 22);
			this.play0.Text = "تشغيل من البداية(&control+S)";
			this.play0.Click += new System.EventHandler(this.play0_Click);
			//
			// 移動
			//
			this.seekmenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.seek10,
			this.seek20,
			this.seek30,
			this.seek40,
			this.seek50,
			this.seek60,
			this.seek70,
			this.seek80,
			this.seek90});
			this.seekmenu.Name = "seekmenu";
			this.seekmenu.Size = new System.Drawing.Size(36, 20);
			this.seekmenu.Text = "التنقل";
			//
			// 10分に移動
			//
			this.seek10.Name = "seek10";
			this.seek10.Size = new System.Drawing.Size(158, 22);
			this.seek10.Text = "تشغييل من الدقيقة 10(&1)";
			this.seek10.Click += new System.EventHandler(this.seek10_Click);
			//
			// 20分に移動
			//
			this.seek20.Name = "seek20";
			this.seek20.Size = new System.Drawing.Size(158, 22);
			this.seek20.Text = "تشغييل من الدقيقة 20(&2)";
			this.seek20.Click += new System.EventHandler(this.seek20_Click);
			//
			// 30分に移動
			//
			this.seek30.Name = "seek30";
			this.seek30.Size = new System.Drawing.Size(158, 22);
			this.seek30.Text = "تشغييل من الدقيقة 30(&3)";
			this.seek30.Click += new System.EventHandler(this.seek30_Click);
			//
			// 40分に移動
			//
			this.seek40.Name = "seek40";
			this.seek40.Size = new System.Drawing.Size(158, 22);
			this.seek40.Text = "تشغييل من الدقيقة 40(&4)";
			this.seek40.Click += new System.EventHandler(this.seek40_Click);
			//
			// 50分に移動
			//
			this.seek50.Name = "seek50";
			this.seek50.Size = new System.Drawing.Size(158, 22);
			this.seek50.Text = "تشغييل من الدقيقة 50(&5)";
			this.seek50.Click += new System.EventHandler(this.seek50_Click);
			//
			// 60分に移動
			//
			this.seek60.Name = "seek60";
			this.seek60.Size = new System.Drawing.Size(158, 22);
			this.seek60.Text = "تشغييل من الدقيقة 60(&6)";
			this.seek60.Click += new System.EventHandler(this.seek60_Click);
			//
			// 70分に移動
			//
			this.seek70.Name = "seek70";
			this.seek70.Size = new System.Drawing.Size(158, 22);
			this.seek70.Text = "تشغييل من الدقيقة 70(&7)";
			this.seek70.Click += new System.EventHandler(this.seek70_Click);
			//
			// 80分に移動
			//
			this.seek80.Name = "seek80";
			this.seek80.Size = new System.Drawing.Size(158, 22);
			this.seek80.Text = "تشغييل من الدقيقة 80(&8)";
			this.seek80.Click += new System.EventHandler(this.seek80_Click);
			//
			// 90分に移動
			//
			this.seek90.Name = "seek90";
			this.seek90.Size = new System.Drawing.Size(158, 22);
			this.seek90.Text = "تشغييل من الدقيقة 90(&9)";
			this.seek90.Click += new System.EventHandler(this.seek90_Click);
			//
			// 制御
			//
			this.controlmenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.volumeup,
			this.volumedown,
			this.speedup,
			this.speeddown,
			this.next5s,
			this.back5s,
			this.next1m,
			this.back1m,
			this.next5m,
			this.back5m});
			this.controlmenu.Name = "controlmenu";
			this.controlmenu.Size = new System.Drawing.Size(36, 20);
			this.controlmenu.Text = "قائمة";
			//
			// speedup
			//
			this.speedup.Name = "speedup";
			this.speedup.ShortcutKeys = Keys.F2;
			this.speedup.Size = new System.Drawing.Size(158, 22);
			this.speedup.Text = "زيادة السرعة(&F2)";
			this.speedup.Click += new System.EventHandler(this.speedup_Click);
			//
			// speeddown
			//
			this.speeddown.Name = "speeddown";
			this.speeddown.ShortcutKeys =  Keys.F3;
			this.speeddown.Size = new System.Drawing.Size(158, 22);
			this.speeddown.Text = "نقص السرعة(&F3)";
			this.speeddown.Click += new System.EventHandler(this.speeddown_Click);
			//
			// 音量↑
			//
			this.volumeup.Name = "volumeup";
			this.volumeup.Size = new System.Drawing.Size(158, 22);
			this.volumeup.Text = "زيادة الصوت(&Up)";
			this.volumeup.Click += new System.EventHandler(this.volumeup_Click);
			//
			// 音量↓
			//
			this.volumedown.Name = "volumedown";
			this.volumedown.Size = new System.Drawing.Size(158, 22);
			this.volumedown.Text = "نقص الصوت(&Down)";
			this.volumedown.Click += new System.EventHandler(this.volumedown_Click);
			//
			// 5秒進める
			//
			this.next5s.Name = "next5s";
			this.next5s.Size = new System.Drawing.Size(158, 22);
			this.next5s.Text = "5 ثواني التالية(&Right)";
			this.next5s.Click += new System.EventHandler(this.next5s_Click);
			//
			// 5秒戻る
			//
			this.back5s.Name = "back5s";
			this.back5s.Size = new System.Drawing.Size(158, 22);
			this.back5s.Text = "5 ثواني السابقة(&Left)";
			this.back5s.Click += new System.EventHandler(this.back5s_Click);
			//
			// 1分送る
			//
			this.next1m.Name = "next1m";
			this.next1m.Size = new System.Drawing.Size(158, 22);
			this.next1m.Text = "الدقيقة التالية(&Control+Right)";
			this.next1m.Click += new System.EventHandler(this.next1m_Click);
			//
			// 1分戻る
			//
			this.back1m.Name = "back1m";
			this.back1m.Size = new System.Drawing.Size(158, 22);
			this.back1m.Text = "الدقيقة السابقة(&Control+Left)";
			this.back1m.Click += new System.EventHandler(this.back1m_Click);
			//
			// 5分送る
			//
			this.next5m.Name = "next5m";
			this.next5m.Size = new System.Drawing.Size(158, 22);
			this.next5m.Text = "5 دقائق التالية(&Shift+Right)";
			this.next5m.Click += new System.EventHandler(this.next5m_Click);
			//
			// 5分戻る
			//
			this.back5m.Name = "back5m";
			this.back5m.Size = new System.Drawing.Size(158, 22);
			this.back5m.Text = "5 دقائق السابقة(&Shift+Left)";
			this.back5m.Click += new System.EventHandler(this.back5m_Click);
			//
			// helpmenu
			//
			this.helpmenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.setting,
			this.readme,
			this.send});
			this.helpmenu.Name = "helpmenu";
			this.helpmenu.Size = new System.Drawing.Size(36, 20);
			this.helpmenu.Text = "مساعدة";
			
			//
			// setting
			//
			this.setting.Name = "setting";
			this.setting.Size = new System.Drawing.Size(158, 22);
			this.setting.Text = "الاعدادات...";
			this.setting.Click += new System.EventHandler(this.setting_Click);
			//
			// read me
			//
			this.readme.Name = "readme";
			this.readme.Size = new System.Drawing.Size(158, 22);
			this.readme.Text = "إقرأني...";
			this.readme.Click += new System.EventHandler(this.readme_Click);
			//
			// contact
			//
			this.send.Name = "send";
			this.send.Size = new System.Drawing.Size(158, 22);
			this.send.Text = "الاتصال بالمبرمج...";
			this.send.Click += new System.EventHandler(this.send_Click);

			//
			// Form1
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.menuStrip1);
			this.Text = "mbMedia";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form1_KeyDown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.Load += new System.EventHandler(this.form1_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
