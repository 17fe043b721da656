/*
 * Drives the running program through its Functions menu and checks what it shows, writes and
 * stores. Each test starts the program with App.Start, clicks menu items by control name, reads
 * message boxes from app.Boxes() and queues replies to prompts in app.Answers. Control values are
 * read through app.OnUi. Tests that change shared files move them aside or back them up, then put
 * them back in a finally block: recons.csv, the browser path, and the registry values under the
 * program's key. A python update server and a browser program come from the stubs folder beside
 * the test output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

/// <summary>
/// The Functions menu's update, DSS access and exports, registration and exit.
/// </summary>
public class OtherJobsTests
{
	/// <summary>
	/// Four levels up from the program's folder, so the stub scripts are found wherever the build
	/// output lands.
	/// </summary>
	static readonly string Stubs = Path.GetFullPath(Path.Combine(App.Dir, "..", "..", "..", "..", "stubs"));
	/// <summary>
	/// The program launches the browser from this path, so tests copy or move a file here.
	/// </summary>
	const string Browser = "/program files/internet explorer/iexplore.exe";

	/// <summary>
	/// These libc calls redirect this process's standard output, which child processes inherit.
	/// </summary>
	[DllImport("libc")] static extern int dup(int fd);
	[DllImport("libc")] static extern int dup2(int fd, int to);
	[DllImport("libc")] static extern int close(int fd);

	static string Text(App app, string name) => app.OnUi(() => app.Control<Control>(name).Text);

	/// <summary>
	/// Counts rows in the table's DefaultView, so filters or sorts on the view change the result.
	/// </summary>
	static int Rows(App app) => app.OnUi(() => app.Control<CEnhancedTable>("__main_table1").dataTable.DefaultView.Count);

	/// <summary>
	/// Binding port 0 lets the OS pick a free port. The listener is stopped before returning so the
	/// python server can bind that port.
	/// </summary>
	static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	[Fact]
	public void UpdateLoadsTheServedDatabaseAndOfflineKeepsTheOldRows()
	{
		string database = Path.Combine(App.Dir, "recons.csv");
		int port = FreePort();
		// Sends HTTP made through the proxy variable to the local server's port, so the update
		// reads the stub database rather than the network.
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
		Process server = Process.Start(new ProcessStartInfo("python3", $"\"{Stubs}/update-server.py\" {port} \"{Stubs}/update-server\"") { UseShellExecute = false });
		// The update overwrites recons.csv, so a copy is kept and restored in finally.
		File.Copy(database, database + ".kept", true);
		try {
			using (App app = App.Start()) {
				// Polls until the server accepts a TCP connection, so the click does not race the
				// server's start.
				app.Wait(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
				// Moving off the first star first shows that the update resets to star 1 (GJ 551,
				// "1/14").
				app.Click("__main_mnunext");
				app.Click("__main_mnuupdaterecons");
				Assert.Empty(app.Boxes());
				Assert.Equal(14, Rows(app));
				Assert.Equal("GJ 551", Text(app, "__main_txtdesig"));
				Assert.Equal("1/14", Text(app, "__main_buttrecord"));
				Assert.Equal("Update complete", Text(app, "__main_labupdate"));
				Assert.False(app.OnUi(() => app.Control<Control>("__main_panupdate").Visible));
				// 15 lines means a header plus the 14 served rows written to disk.
				Assert.Equal(15, File.ReadAllLines(database).Length);
				Assert.Equal(14, app.OnUi(() => app.Control<CEnhancedTable>("__main_table1").Controls.OfType<TextBox>().Count()));
				// With the server gone, the second update must fail and leave the 14 loaded rows
				// in place.
				server.Kill();
				server.WaitForExit();
				app.Click("__main_mnuupdaterecons");
				Assert.Equal(new[] { "Connection error or device is offline." }, app.Boxes());
				Assert.Equal("Failed", Text(app, "__main_labupdate"));
				Assert.False(app.OnUi(() => app.Control<Control>("__main_panupdate").Visible));
				Assert.Equal(14, Rows(app));
			}
		} finally {
			if (!server.HasExited) server.Kill();
			File.Copy(database + ".kept", database, true);
		}
	}

	[Fact]
	public void DssStartsTheBrowserWithTheStarsRaInDegreesAndDec()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(Browser));
		// chmod is needed because File.Copy does not make the file executable on Unix.
		File.Copy(Path.Combine(Stubs, "iexplore.exe"), Browser, true);
		Process.Start("chmod", $"+x \"{Browser}\"").WaitForExit();
		string said = Path.Combine(App.Dir, "browser.txt");
		// FileShare.ReadWrite lets the browser write to the file while the test holds it open and
		// reads its Length.
		using (App app = App.Start())
		using (FileStream capture = new FileStream(said, FileMode.Create, FileAccess.Write, FileShare.ReadWrite)) {
			// The browser stand-in writes to the standard output it inherits, here this file.
			int output = dup(1);
			dup2((int)capture.SafeFileHandle.DangerousGetHandle(), 1);
			try {
				app.Click("__main_mnudss");
				app.Wait(() => capture.Length > 0);
			} finally {
				dup2(output, 1);
				close(output);
			}
			Assert.Empty(app.Boxes());
		}
		// r is RA in degrees: 14 29 43.0 is 14.49528 hours, and 14.49528 × 15 is 217.429. d is
		// -62°40'46", which is -62.679.
		Assert.Matches(@"^http://archive\.stsci\.edu/cgi-bin/dss_search\?v=all&r=217\.429\d*&d=-62\.679\d*&e=J2000&h=10&w=10&f=gif$", File.ReadAllText(said).Trim());
	}

	[Fact]
	public void DssWithoutTheBrowserShowsTheError()
	{
		bool placed = File.Exists(Browser);
		// Moved aside, not deleted, so a browser placed by the other DSS test is restored after
		// this one.
		if (placed) File.Move(Browser, Browser + ".away");
		try {
			using (App app = App.Start()) {
				app.Click("__main_mnudss");
				Assert.StartsWith("An error occurred on sub __main_mnudss_click.", Assert.Single(app.Boxes()));
			}
		} finally {
			if (placed) File.Move(Browser + ".away", Browser);
		}
	}

	[Fact]
	public void OverlayWritesAPlacemarkPerStarAndKeepsTheCurrentStar()
	{
		// The designation is field 1 of each non-blank data row. The header is skipped.
		string[] designations = File.ReadAllLines(Path.Combine(App.Dir, "recons.csv")).Skip(1).Where(l => l != "").Select(l => l.Split(',')[1]).ToArray();
		using (App app = App.Start()) {
			app.Click("__main_mnunext");
			app.Click("__main_mnunext");
			app.Click("__main_mnusavegskyoverlay");
			Assert.Equal(new[] { "Google Sky overlay saved for all stars." }, app.Boxes());
			string kml = File.ReadAllText(Path.Combine(App.Dir, "gsky", "recons.kml"));
			Assert.Equal(designations, Regex.Matches(kml, @"<name>(GJ [^<]*)</name>").Cast<Match>().Select(m => m.Groups[1].Value));
			Assert.Equal(designations.Length, Regex.Matches(kml, @"<coordinates>-?\d+\.\d+,-?\d+\.\d+,0</coordinates>").Count);
			// Longitude is the DSS RA minus 180: 217.429 − 180 = 37.429.
			Assert.Matches(@"<coordinates>37\.429\d*,-62\.679\d*,0</coordinates>", kml);
			Assert.EndsWith("</kml>", kml.TrimEnd());
			// Two Next clicks set the current row. The export must leave it and the detail shown
			// for it unchanged.
			Assert.Equal("2", app.Field("var__main_cur_row"));
			app.Click("__main_buttdata");
			Assert.Equal(" GJ 559 B", Text(app, "__main_labdetail"));
			Assert.False(app.OnUi(() => app.Control<Control>("__main_prgbar").Visible));
			Assert.True(app.OnUi(() => app.Main.Enabled));
			// A blank RA stops the export; the current star stays and the file is let go, so the next save works.
			app.OnUi(() => app.Control<CEnhancedTable>("__main_table1").dataTable.DefaultView[1]["RA"] = "");
			app.Click("__main_mnusavegskyoverlay");
			Assert.Contains(app.Boxes(), box => box.StartsWith("An error occurred on sub __main_generategsky."));
			Assert.True(app.OnUi(() => app.Main.Enabled));
			Assert.Equal("GJ 559 B", app.Field("var__main_desig"));
			// Restoring the RA and saving again succeeds, which shows the failed export did not
			// keep the KML file locked.
			app.OnUi(() => app.Control<CEnhancedTable>("__main_table1").dataTable.DefaultView[1]["RA"] = "14 39 36.5");
			app.Click("__main_mnusavegskyoverlay");
			Assert.Equal(new[] { "Google Sky overlay saved for all stars." }, app.Boxes());
		}
	}

	[Fact]
	public void PlacemarkWritesTheCurrentStarAndRefusesADesignationLeavingGsky()
	{
		using (App app = App.Start()) {
			app.Click("__main_mnusavegskyplacemark");
			Assert.Equal(new[] { "Google Sky KML file saved for GJ 551." }, app.Boxes());
			string kml = File.ReadAllText(Path.Combine(App.Dir, "gsky", "GJ 551.kml"));
			Assert.Equal(new[] { "GJ 551" }, Regex.Matches(kml, @"<name>(GJ [^<]*)</name>").Cast<Match>().Select(m => m.Groups[1].Value));
			Assert.Matches(@"<coordinates>37\.429\d*,-62\.679\d*,0</coordinates>", kml);
			app.OnUi(() => app.Control<CEnhancedTable>("__main_table1").dataTable.DefaultView[0]["Designation"] = @"..\x");
			app.Run("__main_showrow");
			// Queued so a Yes/No prompt during the save gets Yes.
			app.Answers.Enqueue(DialogResult.Yes);
			app.Click("__main_mnusavegskyplacemark");
			Assert.Contains(@"Invalid star designation for a file name: ..\x", Assert.Single(app.Boxes()));
			Assert.True(app.OnUi(() => app.Main.Enabled));
			Assert.False(File.Exists(Path.Combine(App.Dir, "x.kml")));
		}
	}

	[Fact]
	public void RegistrationRefusesAWrongKeyIgnoresAnEmptyOneAndRemindsAgain()
	{
		string registryKey;
		using (App app = App.Start()) {
			// Read before closing so the registry can be checked after the program ends.
			registryKey = (string)app.Field("var__main_regkey");
			app.Answers.Enqueue("not the key");
			app.Click("__main_mnuregister");
			Assert.Equal(new[] { "Registration", "Wrong registration key!" }, app.Boxes());
			Assert.True(app.OnUi(() => app.Control<Timer>("__main_timerreg").Enabled));
			// No answer is queued here, so the prompt returns empty. Only the prompt box appears,
			// and the reminder timer and menu stay on.
			app.Click("__main_mnuregister");
			Assert.Equal(new[] { "Registration" }, app.Boxes());
			Assert.True(app.OnUi(() => app.Control<Timer>("__main_timerreg").Enabled));
			Assert.True(app.OnUi(() => app.Control<MenuItem>("__main_mnuregister").Enabled));
		}
		using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registryKey)) {
			// The ?. handles the key not existing, which also means no owner was stored.
			Assert.Null(key?.GetValue("Owner"));
		}
	}

	[Fact]
	public void ExitAsksNoKeepsTheProgramAndYesStoresThePathAndEndsIt()
	{
		string registryKey;
		using (App app = App.Start()) {
			registryKey = (string)app.Field("var__main_regkey");
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(registryKey)) {
				// Removing Path first shows that the Yes exit is what writes it.
				key.DeleteValue("Path", false);
			}
			app.Answers.Enqueue(DialogResult.No);
			app.Click("__main_mnuexit");
			Assert.StartsWith("Sure to close ", Assert.Single(app.Boxes()));
			Assert.True(app.OnUi(() => app.Main.Visible));
			app.Answers.Enqueue(DialogResult.Yes);
			app.Click("__main_mnuexit");
			app.Wait(() => !app.Running);
			Assert.StartsWith("Sure to close ", Assert.Single(app.Boxes()));
		}
		using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(registryKey)) {
			// Path must be the program folder plus a single .exe name.
			Assert.Matches("^" + Regex.Escape(App.Dir + @"\") + @"\w+\.exe$", (string)key.GetValue("Path"));
			Assert.Null(key.GetValue("Owner"));
		}
	}
}
