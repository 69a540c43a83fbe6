/*
 * Tests the contact dialog against real mail delivery. A first send with no server listening must
 * show a message box. Then aiosmtpd is started at the config's SMTP host and port, and the sent
 * text must appear in its printed output.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Net.Configuration;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Player;

public class ContactTests
{
	/// <summary>Help > contact: writes the text and presses send, after whenSending.</summary>
	static void Contact(string text, Action whenSending) => Run(form => {
		OnDialog("send", d => {
			// Runs before the click, so it can wait for the message box the send may open.
			whenSending();
			Control<TextBox>(d, t => true).Text = text;
			Control<Button>(d, b => b.Text == "send").PerformClick();
		});
		Click(form, "send");
	});

	static void WaitForPort(string host, int port)
	{
		// Tries 100 times, 100 ms apart, and returns even if the port never opens.
		for (int i = 0; i < 100; i++) {
			try { new TcpClient(host, port).Close(); return; }
			catch (SocketException) { Thread.Sleep(100); }
		}
	}

	[Fact]
	public void AWrittenMessageReachesTheMailServerAndAFailedSendIsTold()
	{
		string told = null;
		Contact("no server yet", () => OnDialog("MessageBoxForm", box => told = (string)Field(box, "msgbox_text")));
		Assert.NotNull(told);

		var smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
		var start = new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l " + smtp.Network.Host + ":" + smtp.Network.Port) { UseShellExecute = false, RedirectStandardOutput = true };
		Process server = Process.Start(start);
		try {
			WaitForPort(smtp.Network.Host, smtp.Network.Port);
			Contact("Hello from the player", () => { });
			// Gives the server time to print the message before it is killed.
			Thread.Sleep(500);
		}
		finally {
			server.Kill();
		}
		Assert.Contains("Hello from the player", server.StandardOutput.ReadToEnd());
	}
}
