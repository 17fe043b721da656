/*
 * Starts the program and checks its state just after start: the menus, the table loaded from
 * recons.csv, the first star, and the registration timer. It also checks the start with recons.csv
 * missing, and that the disabled device menus still work when their subs are run directly.
 * recons.csv is moved aside and put back in finally.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartShowsTheMenusTheTableOfReconsCsvAndTheFirstStar()
	{
		// Blank lines are dropped and the header is counted out, so rows equal lines − 1.
		string[] lines = File.ReadAllLines(Path.Combine(App.Dir, "recons.csv")).Where(l => l != "").ToArray();
		using (App app = App.Start()) {
			Assert.Empty(app.Boxes());
			Assert.Equal(new[] { "Program", "Functions" }, app.OnUi(() => app.Main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray()));
			Assert.Equal(lines.Length - 1, app.OnUi(() => app.Control<CEnhancedTable>("__main_table1").dataTable.DefaultView.Count));
			// Field 1 of the first data line is the first star's designation.
			Assert.Equal(lines[1].Split(',')[1], app.OnUi(() => app.Control<TextBox>("__main_txtdesig").Text));
			Assert.Equal("1/" + (lines.Length - 1), app.OnUi(() => app.Control<Control>("__main_buttrecord").Text));
			Assert.True(app.OnUi(() => app.Control<Timer>("__main_timerreg").Enabled));
		}
	}

	[Fact]
	public void WithoutReconsCsvTheStartSaysSoAndTheTableStaysEmpty()
	{
		string file = Path.Combine(App.Dir, "recons.csv");
		File.Move(file, file + ".away");
		try {
			using (App app = App.Start()) {
				Assert.Equal(new[] { "RECONS database not found." }, app.Boxes());
				Assert.Equal(0, app.OnUi(() => app.Control<CEnhancedTable>("__main_table1").dataTable.DefaultView.Count));
			}
		} finally {
			File.Move(file + ".away", file);
		}
	}

	[Fact]
	public void DeviceMenusAreDisabledAndTheirSubsCallTheHardware()
	{
		using (App app = App.Start()) {
			Assert.False(app.OnUi(() => app.Control<MenuItem>("__main_mnubacklight").Enabled));
			Assert.False(app.OnUi(() => app.Control<MenuItem>("__main_mnuminimize").Enabled));
			// The menu item is disabled, so its click sub is run by name. Each run toggles
			// Checked.
			app.Run("__main_mnubacklight_click");
			Assert.True(app.OnUi(() => app.Control<MenuItem>("__main_mnubacklight").Checked));
			app.Run("__main_mnubacklight_click");
			Assert.False(app.OnUi(() => app.Control<MenuItem>("__main_mnubacklight").Checked));
			app.Run("__main_mnuminimize_click");
			Assert.Empty(app.Boxes());
		}
	}
}
