/*
 * Runs the star-database program end to end through App. Each test starts its own instance, clicks
 * menu items and buttons or moves the grid's current cell on the program's UI thread, then reads
 * control texts, private program fields, list view rows or pixels of a form's drawing surface.
 * Reads go through OnUi because the controls belong to the program's STA thread. Every test except
 * the table-size one ends by asserting that no message or input box came up, since the watcher
 * records each one it answers. Disposing App closes the program, so state never carries from one
 * test to the next.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

/// <summary>
/// The jobs of the main window, on the shipped recons.csv: row 0 is GJ 551 (Proxima Centauri).
/// </summary>
public class MainWindowTests
{
	/// <summary>
	/// Text is read through Main.Invoke, so it waits until the UI thread has handled the click
	/// before it.
	/// </summary>
	static string Text(App app, string name) => app.OnUi(() => app.Control<Control>(name).Text);

	static CEnhancedTable Table(App app) => app.Control<CEnhancedTable>("__main_table1");

	/// <summary>
	/// Moves the grid's current cell as the user does, through the DataGrid itself.
	/// </summary>
	static void Pick(App app, int row, int column) => app.OnUi(() => ((DataGrid)Table(app)).CurrentCell = new DataGridCell(row, column));

	/// <summary>
	/// The private bitmap that CEnhancedForm draws on and paints as its background, read by
	/// reflection.
	/// </summary>
	static Bitmap Surface(CEnhancedForm form) => (Bitmap)typeof(CEnhancedForm).GetField("surface", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

	/// <summary>
	/// Colours are compared by ToArgb, because Color equality also weighs whether a colour is
	/// named. Right and Bottom are exclusive, so Rectangle(148, 127, 5, 4) checks x 148 to 152 and
	/// y 127 to 130, 20 pixels.
	/// </summary>
	static bool Drawn(App app, CEnhancedForm form, Color color, Rectangle area) => app.OnUi(() => {
		Bitmap surface = Surface(form);
		for (int x = area.Left; x < area.Right; x++)
			for (int y = area.Top; y < area.Bottom; y++)
				if (surface.GetPixel(x, y).ToArgb() == color.ToArgb()) return true;
		return false;
	});

	[Fact]
	public void BrowseWrapsAtBothEndsAndFollowsThePickedRow()
	{
		using (App app = App.Start()) {
			// From row 0, Prev wraps to the last of the 13 rows; buttrecord shows the row counted
			// from 1 over the row count.
			app.Click("__main_mnuprev");
			Assert.Equal("GJ 144", Text(app, "__main_txtdesig"));
			Assert.Equal("13/13", Text(app, "__main_buttrecord"));
			app.Click("__main_mnunext");
			Assert.Equal("GJ 551", Text(app, "__main_txtdesig"));
			Assert.Equal("1/13", Text(app, "__main_buttrecord"));
			// Setting the cell through the DataGrid base leaves settingCell false, so
			// "selectionchanged" reaches the program with row 4, shown as 5/13.
			Pick(app, 4, 1);
			Assert.Equal("GJ 406", Text(app, "__main_txtdesig"));
			Assert.Equal("Wolf 359", Text(app, "__main_txtname"));
			Assert.Equal("+07°00 53", Text(app, "__main_txtde"));
			Assert.Equal("5/13", Text(app, "__main_buttrecord"));
			Assert.Equal(4, app.OnUi(() => Table(app).CurrentCell.RowNumber));
			Assert.Empty(app.Boxes());
		}
	}

	[Fact]
	public void SortGoesByTheCurrentColumnByValueAndShowsRowZero()
	{
		using (App app = App.Start()) {
			// Column 6 becomes current, so the sort goes by it; its numbers are doubles, so they
			// order by value, not as text.
			Pick(app, 5, 6);
			app.Click("__main_buttsortdesc");
			Assert.Equal("GJ 699", Text(app, "__main_txtdesig"));
			// After a sort the program shows view row 0.
			Assert.Equal("1/13", Text(app, "__main_buttrecord"));
			app.Click("__main_mnunext");
			Assert.Equal("GJ 411", Text(app, "__main_txtdesig"));
			Pick(app, 0, 0);
			app.Click("__main_buttsortdesc");
			Assert.Equal("GJ 144", Text(app, "__main_txtdesig"));
			app.Click("__main_buttsortasc");
			Assert.Equal("GJ 551", Text(app, "__main_txtdesig"));
			app.Click("__main_mnunext");
			Assert.Equal("GJ 559 A", Text(app, "__main_txtdesig"));
			// The press is 3 pixels above row 0's cell in column 1, which is the column header.
			// Sorting is off on both the grid and its style, so the order must not change.
			app.OnUi(() => {
				Rectangle designation = Table(app).GetCellBounds(0, 1);
				MouseEventArgs header = new MouseEventArgs(MouseButtons.Left, 1, designation.X + 5, designation.Top - 3, 0);
				typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Table(app), new object[] { header });
				typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Table(app), new object[] { header });
				return 0;
			});
			// GetCell reads the view, so row 0 reflects the order the program set.
			Assert.Equal("GJ 551", Table(app).GetCell("Designation", 0, true));
			Assert.Empty(app.Boxes());
		}
	}

	[Fact]
	public void ExpandAndContractTheTable()
	{
		using (App app = App.Start()) {
			// Mono's X11 driver settles a control's bounds through its messages, so they are awaited.
			app.Click("__main_buttexpand");
			// Expanded, the table fills the width from the top; each wait gives up after 5
			// seconds.
			app.Wait(() => app.OnUi(() => Table(app).Bounds) == new Rectangle(0, 0, 242, 247), 5);
			app.Click("__main_buttcontract");
			app.Wait(() => app.OnUi(() => Table(app).Bounds) == new Rectangle(0, 130, 242, 120), 5);
		}
	}

	[Fact]
	public void DataListsThirteenParametersWithTheComputedValues()
	{
		using (App app = App.Start()) {
			app.Click("__main_buttdata");
			Assert.True(app.OnUi(() => app.Control<Form>("__main_frmdetails").Visible));
			Assert.Equal(" GJ 551", Text(app, "__main_labdetail"));
			Assert.Equal(" Proxima Centauri", Text(app, "__main_labalt"));
			// Fully qualified because the global namespace ListView would otherwise be found
			// before the using directive.
			string[][] rows = app.OnUi(() => app.Control<System.Windows.Forms.ListView>("__main_lv1").Items.Cast<ListViewItem>()
				.Select(i => new[] { i.SubItems[0].Text, i.SubItems[1].Text }).ToArray());
			Assert.Equal(13, rows.Length);
			Assert.Equal(new[] { "Transverse velocity", "23.76 km/s" }, rows[3]);
			Assert.Equal(new[] { "Distance", "4.243 light-years" }, rows[6]);
			Assert.Equal(new[] { "Sun magnitude", "0.42" }, rows[10]);
			Assert.Equal(new[] { "Luminosity", "5.4E-05 x Sun" }, rows[11]);
			Assert.Equal(new[] { "Mass", "0.12 x Sun" }, rows[12]);
			Assert.Empty(app.Boxes());
		}
	}

	[Fact]
	public void AClosedFormIsOnlyHiddenAndShowsAgain()
	{
		using (App app = App.Start()) {
			app.Click("__main_buttdata");
			Form details = app.Control<Form>("__main_frmdetails");
			// Close goes through FormClosing, which cancels it and hides the form because it is
			// not the main form.
			app.OnUi(() => { details.Close(); return 0; });
			Assert.False(app.OnUi(() => details.Visible || details.IsDisposed));
			// The same form object comes back and shows the new current row.
			app.Click("__main_mnunext");
			app.Click("__main_buttdata");
			Assert.True(app.OnUi(() => details.Visible));
			Assert.Equal(" GJ 559 A", Text(app, "__main_labdetail"));
			Assert.Empty(app.Boxes());
		}
	}

	[Fact]
	public void ChartShowsTheCloseUpAndNothingWithoutOne()
	{
		string picture = Path.Combine(App.Dir, "closeups", "GJ 551.png");
		using (App app = App.Start()) {
			// With the close-up file gone, Chart must neither show frmcloseup nor raise a box. The
			// finally block puts the file back even when an assertion fails, so that later tests
			// find it.
			File.Move(picture, picture + ".away");
			try {
				app.Click("__main_buttchart");
				Assert.False(app.OnUi(() => app.Control<Form>("__main_frmcloseup").Visible));
			} finally {
				File.Move(picture + ".away", picture);
			}
			app.Click("__main_buttchart");
			Assert.True(app.OnUi(() => app.Control<Form>("__main_frmcloseup").Visible));
			Assert.Empty(app.Boxes());
		}
	}

	[Fact]
	public void MotionDrawsTheProperMotionArrowFromTheCentre()
	{
		using (App app = App.Start()) {
			app.Click("__main_mnumotion");
			CEnhancedForm motion = app.Control<CEnhancedForm>("__main_frmmotion");
			Assert.True(app.OnUi(() => motion.Visible));
			Assert.Equal("Motion of GJ 551", Text(app, "__main_labmotion"));
			// 3.853"/yr at 281.5 degrees ends near (154, 128), up and to the right of (120, 135).
			Assert.True(Drawn(app, motion, Color.FromArgb(-23040), new Rectangle(148, 127, 5, 4)));
			// The area x 86 to 115, y 127 to 142 lies left of the centre; the arrow must not reach
			// it.
			Assert.False(Drawn(app, motion, Color.FromArgb(-23040), new Rectangle(86, 127, 30, 16)));
			Assert.Empty(app.Boxes());
		}
	}

	[Fact]
	public void TravelComputesTheTripAtOneGAndAgainForAnotherG()
	{
		using (App app = App.Start()) {
			app.Click("__main_mnutravel");
			Assert.True(app.OnUi(() => app.Control<Form>("__main_frmtravel").Visible));
			Assert.Equal(" Travel to GJ 551", Text(app, "__main_labtravel"));
			// The program keeps these values as strings; parsing them with en-US reads the decimal
			// point the same on any machine.
			Assert.Equal(5.87016, double.Parse((string)app.Field("var__main_e_time"), App.Culture), 4);
			Assert.Equal(3.54285, double.Parse((string)app.Field("var__main_b_time"), App.Culture), 4);
			Assert.Equal(284662.5, double.Parse((string)app.Field("var__main_s_time"), App.Culture), 1);
			// Setting SelectedIndex from code still raises "selectionchanged", so the trip is
			// recomputed at the new g.
			app.OnUi(() => app.Control<ComboBox>("__main_cmbg").SelectedIndex = 3);
			Assert.Equal(5.12161, double.Parse((string)app.Field("var__main_e_time"), App.Culture), 4);
			CEnhancedForm travel = app.Control<CEnhancedForm>("__main_frmtravel");
			// Before Acceleration, the curve's colour is absent from the chart area.
			Assert.False(Drawn(app, travel, Color.FromArgb(-16711681), new Rectangle(21, 130, 200, 90)));
			app.Click("__main_buttacelleration");
			Assert.True(Drawn(app, travel, Color.FromArgb(-16711681), new Rectangle(21, 130, 200, 90)));
			// After Acceleration another g redraws the curve; Time then computes the trip at that g.
			app.OnUi(() => app.Control<ComboBox>("__main_cmbg").SelectedIndex = 0);
			// Changing g after Acceleration only redraws the curve; the time stays at the old
			// value until Time is clicked.
			Assert.Equal(5.12161, double.Parse((string)app.Field("var__main_e_time"), App.Culture), 4);
			app.Click("__main_butttime");
			Assert.Equal(7.13544, double.Parse((string)app.Field("var__main_e_time"), App.Culture), 4);
			Assert.False(Drawn(app, travel, Color.FromArgb(-16711681), new Rectangle(21, 130, 200, 90)));
			Assert.Empty(app.Boxes());
		}
	}

	[Fact]
	public void AboutCountsTheStars()
	{
		using (App app = App.Start()) {
			app.Click("__main_mnuabout");
			Assert.True(app.OnUi(() => app.Control<Form>("__main_frmabout").Visible));
			string about = Text(app, "__main_lababout");
			Assert.Contains("Database of 13 RECONS stars", about);
			// The same text as Environment.Version, which the Hardware NetVersion property
			// returns.
			Assert.Contains(".NET Ver " + Environment.Version, about);
			Assert.Empty(app.Boxes());
		}
	}
}
