using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using editor;
using Timer = System.Windows.Forms.Timer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as Program.Main does, on a thread of its own, and drives its window from
/// Windows Forms timers: menu clicks, key presses and the modal dialogs that they open.
/// </summary>
static class Player
{
	const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
	public static readonly string Folder = Path.Combine(Path.GetTempPath(), "player-tests-" + Guid.NewGuid().ToString("N"));
	static Exception error;

	[DllImport("winmm.dll", EntryPoint = "mciSendString")]
	static extern int mciSendString(string command, StringBuilder buffer, int bufferSize, IntPtr hwndCallback);

	/// <summary>Runs the program, calls steps once its window is up, then closes it.</summary>
	public static void Run(Action<Form1> steps)
	{
		// What a new process starts with: the statics' first values and the config as saved.
		Form1.filepath = Form1.filename = Form1.playFile = "";
		Form1.volume = Form1.speed = 1000;
		// Mono keeps the config that it read first: dropping it makes form1_Load read the saved file.
		object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		configSystem.GetType().GetField("cfg", Hidden).SetValue(configSystem, null);
		error = null;
		var thread = new Thread(() => {
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) => {
				// A timer left running makes Mono's nested dialog loops spin.
				timer.Stop();
				var form = (Form1)Application.OpenForms[0];
				Catch(() => steps(form));
				form.Close();
			};
			timer.Start();
			typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.IsBackground = true;
		thread.Start();
		Xunit.Assert.True(thread.Join(60000), "the program is still open, a dialog left waiting");
		if (error != null)
			ExceptionDispatchInfo.Capture(error).Throw();
	}

	static void Catch(Action action)
	{
		try { action(); }
		catch (Exception e) { error = error ?? e; }
	}

	/// <summary>When a form of this type name opens, acts on it and closes what is left open.</summary>
	public static void OnDialog(string typeName, Action<Form> act)
	{
		var timer = new Timer { Interval = 50 };
		timer.Tick += (s, e) => {
			Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName);
			if (dialog == null) return;
			timer.Stop();
			Catch(() => act(dialog));
			if (dialog.Visible) dialog.Close();
		};
		timer.Start();
	}

	public static object Field(object owner, string name) => owner.GetType().GetField(name, Hidden).GetValue(owner);

	public static void Click(Form1 form, string menuItem) => ((ToolStripMenuItem)Field(form, menuItem)).PerformClick();

	public static void Press(Form1 form, Keys keys) => typeof(Control).GetMethod("OnKeyDown", Hidden).Invoke(form, new object[] { new KeyEventArgs(keys) });

	public static T Control<T>(Form dialog, Func<T, bool> match) where T : Control => dialog.Controls.OfType<T>().First(match);

	/// <summary>File > open file: chooses these files of Folder in the file dialog.</summary>
	public static void Open(Form1 form, params string[] names)
	{
		OnDialog("DialogForm", d => {
			Control<ComboBox>(d, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = "\"" + string.Join("\" \"", names.Select(n => Path.Combine(Folder, n))) + "\"";
			Control<Button>(d, b => b.Text == "Open").PerformClick();
		});
		Click(form, "menuopen");
	}

	/// <summary>File > open folder: chooses this folder of Folder in the folder dialog.</summary>
	public static void OpenFolder(Form1 form, string name)
	{
		OnDialog("DialogForm", d => {
			((FolderBrowserDialog)Field(d, "owner")).SelectedPath = Path.Combine(Folder, name);
			Control<Button>(d, b => b.Text == "OK").PerformClick();
		});
		Click(form, "menuFolder");
	}

	/// <summary>Lets the window handle its messages, MCI's notifications among them.</summary>
	public static void Wait(int ms)
	{
		DateTime end = DateTime.Now.AddMilliseconds(ms);
		while (DateTime.Now < end) {
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	/// <summary>What MCI reports of the file that Form1 has open: mode, position, length, speed.</summary>
	public static string Status(string item)
	{
		var sb = new StringBuilder(128);
		mciSendString("status MediaFile " + item, sb, sb.Capacity, IntPtr.Zero);
		return sb.ToString();
	}

	public static void Send(string command) => mciSendString(command, null, 0, IntPtr.Zero);

	public static int Position => int.Parse(Status("position"));

	/// <summary>Writes a silent 8-bit mono WAV file of this length into Folder.</summary>
	public static string Wav(string name, int seconds)
	{
		string path = Path.Combine(Folder, name);
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		int rate = 1000, size = rate * seconds;
		using (var w = new BinaryWriter(File.Create(path))) {
			w.Write(Encoding.ASCII.GetBytes("RIFF"));
			w.Write(36 + size);
			w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
			w.Write(16);
			w.Write((short)1);
			w.Write((short)1);
			w.Write(rate);
			w.Write(rate);
			w.Write((short)1);
			w.Write((short)8);
			w.Write(Encoding.ASCII.GetBytes("data"));
			w.Write(size);
			w.Write(new byte[size]);
		}
		return path;
	}
}
