using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Diagnostics;

using System.Windows.Forms;
using Xunit;

namespace EvsaRel.Tests
{
	/// <summary>The stand-in RM server (mono RMServer.exe), started once on a free local port with a new database</summary>
	public class ServerFixture : IDisposable
	{
		private readonly System.Diagnostics.Process process;

		public ServerFixture()
		{
			// Port 0 makes the OS choose a free port; the listener is stopped at once so the
			// server process can bind that port itself.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Address = "http://localhost:" + port;
			string folder = Path.GetDirectoryName(typeof(ServerFixture).Assembly.Location);
			// A new file name per fixture gives every test run its own empty database.
			string dbPath = Path.Combine(Path.GetTempPath(), "evsarel-" + Guid.NewGuid() + ".db");
			process = System.Diagnostics.Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", Path.Combine(folder, "RMServer.exe"), Address, dbPath)) { UseShellExecute = false });
			// Polls up to 100 times, 200 ms apart (about 20 seconds). If the server never accepts,
			// the constructor still returns without error.
			for (int i = 0; i < 100; i++)
				try
				{
					using (new TcpClient("localhost", port))
						return;
				}
				catch (SocketException)
				{
					System.Threading.Thread.Sleep(200);
				}
		}

		public string Address { get; private set; }

		public void Dispose()
		{
			process.Kill();
		}
	}

	/// <summary>
	/// Every class marked [Collection("Server")] shares this one fixture, and xUnit runs those
	/// classes one after another rather than in parallel.
	/// </summary>
	[CollectionDefinition("Server")]
	public class ServerCollection : ICollectionFixture<ServerFixture>
	{
	}

	/// <summary>Reaches the program's controls and handlers as its window does</summary>
	public static class UI
	{
		public static T Get<T>(object owner, string name)
		{
			// A renamed field makes GetField return null, so this throws NullReferenceException
			// rather than a clear message.
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public static object Call(object owner, string method, params object[] args)
		{
			try
			{
				return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
			}
			catch (TargetInvocationException ex)
			{
				// Rethrows the handler's own exception, so tests see it instead of
				// TargetInvocationException.
				throw ex.InnerException;
			}
		}

		/// <summary>Calls a Click handler</summary>
		public static void Click(object owner, string handler)
		{
			// Handlers take (sender, EventArgs); the sender is passed as null.
			Call(owner, handler, null, EventArgs.Empty);
			Application.DoEvents();
		}

		/// <summary>Runs the action; answers the message boxes it opens (their texts) and hands other dialogs to onDialog</summary>
		public static List<string> Dialogs(Action action, Action<Form> onDialog = null)
		{
			List<string> messages = new List<string>();
			// Two timers: a dialog's handler may itself open a message box, which the other timer closes
			using (Timer messageTimer = new Timer(), dialogTimer = new Timer())
			{
				messageTimer.Tick += delegate
				{
					foreach (Form form in OpenDialogs())
						if (form.GetType().Name == "MessageBoxForm")
						{
							// Message boxes are found by their form's type name, and their text is
							// read from its private msgbox_text field.
							messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
							form.Close();
						}
				};
				dialogTimer.Tick += delegate
				{
					foreach (Form form in OpenDialogs())
						if (form.GetType().Name != "MessageBoxForm" && onDialog != null)
							onDialog(form);
				};
				messageTimer.Interval = dialogTimer.Interval = 100;
				messageTimer.Start();
				dialogTimer.Start();
				// A modal dialog opened inside the action runs its own message loop, so the timers
				// keep ticking while the action is blocked.
				action();
			}
			return messages;
		}

		private static List<Form> OpenDialogs()
		{
			// Only visible modal forms are taken, so the main window is never closed or passed to
			// onDialog.
			return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.Cast<Form>(Application.OpenForms), form => form.Modal && form.Visible));
		}

		/// <summary>The main window, shown, pointed at the stand-in server</summary>
		public static FormClient OpenClient(ServerFixture server)
		{
			FormClient form = new FormClient();
			form.Show();
			// Lets the window finish showing before the test values below are written into its
			// text boxes.
			Application.DoEvents();
			Get<TextBox>(form, "textBoxServerAddress").Text = server.Address;
			// The lookups load RM.Lib.dll from this folder.
			Get<TextBox>(form, "textBoxLibPath").Text = Path.GetDirectoryName(typeof(UI).Assembly.Location);
			return form;
		}
	}
}
