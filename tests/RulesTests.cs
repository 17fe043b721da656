/*
 * Calls the program's conversion, rounding and CSV-loading routines directly and checks their
 * results. The CSV test builds its own table, bound to app.Host, on the UI thread.
 */
using System.IO;
using Dbasic.EnhancedControls;
using Xunit;

/// <summary>
/// The rules the jobs rest on: coordinates, rounding, and reading the CSV into the table.
/// </summary>
public class RulesTests
{
	[Fact]
	public void Sexagesimal2DecimalReadsRaAndSignedDec()
	{
		using (App app = App.Start()) {
			// RA in hours: 14 + 29/60 + 43/3600 = 14.49528.
			Assert.Equal(14.49528, double.Parse(app.Run("__main_sexagesimal2decimal", "14 29 43.0", "1"), App.Culture), 5);
			Assert.Equal(4.69333, double.Parse(app.Run("__main_sexagesimal2decimal", "+04°41 36", "2"), App.Culture), 5);
			Assert.Equal(-62.67944, double.Parse(app.Run("__main_sexagesimal2decimal", "-62°40 46", "2"), App.Culture), 5);
			// The minus sign applies to the whole value even with 0 degrees, so 30 minutes gives
			// -0.5.
			Assert.Equal("-0.5", app.Run("__main_sexagesimal2decimal", "-00°30 00", "2"));
			Assert.Empty(app.Boxes());
			// With only two of three parts, the routine shows an error box and returns an empty
			// string.
			Assert.Equal("", app.Run("__main_sexagesimal2decimal", "14 29", "1"));
			Assert.Contains("An error occurred on sub __main_sexagesimal2decimal.", Assert.Single(app.Boxes()));
		}
	}

	[Fact]
	public void RoundValueKeepsAboutThreeDigitsAndDropsThousandsAndMore()
	{
		using (App app = App.Start()) {
			// Results keep three significant digits. Very small values switch to E notation.
			Assert.Equal("1.23E-07", app.Run("__main_roundvalue", "0.000000123456"));
			Assert.Equal("0.00234", app.Run("__main_roundvalue", "0.002341"));
			Assert.Equal("0.123", app.Run("__main_roundvalue", "0.12345"));
			Assert.Equal("5.68", app.Run("__main_roundvalue", "5.678"));
			Assert.Equal("56.8", app.Run("__main_roundvalue", "56.78"));
			Assert.Equal("568", app.Run("__main_roundvalue", "567.8"));
			// Values of 1000 and above give an empty string.
			Assert.Equal("", app.Run("__main_roundvalue", "1000"));
		}
	}

	[Fact]
	public void LoadCsvReadsQuotedFieldsAndNumberColumnsAndGetCellReadsTheSortedView()
	{
		File.WriteAllLines(Path.Combine(App.Dir, "rules.csv"), new[] {
			"Name,Value,Note",
			"\"Smith, J\",10,\"says \"\"hi\"\"\"",
			"B,9,1",
			"C,100,x",
		});
		using (App app = App.Start()) {
			app.OnUi(() => {
				CEnhancedTable table = new CEnhancedTable(app.Host, "rules");
				table.LoadCSV("rules.csv", ',', true, true);
				Assert.Equal(new[] { "Name", "Value", "Note" }, new[] { table.TableStyles[0].GridColumnStyles[0].MappingName, table.TableStyles[0].GridColumnStyles[1].MappingName, table.TableStyles[0].GridColumnStyles[2].MappingName });
				Assert.Equal("Smith, J", table.GetCell("Name", 0, true));
				Assert.Equal("says \"hi\"", table.GetCell("Note", 0, true));
				Assert.Equal(typeof(string), table.dataTable.Columns["Note"].DataType);
				// Value holds 10, 9 and 100. A numeric sort gives 9, 10, 100, so rows B, Smith, C.
				// A text sort would put "9" last, so this checks that the column was typed as a
				// number.
				table.dataTable.DefaultView.Sort = "Value ASC";
				Assert.Equal("B", table.GetCell("Name", 0, true));
				Assert.Equal("C", table.GetCell("Name", 2, true));
				// The last argument picks the form of the cell: false returns the typed double,
				// true returns its text.
				Assert.Equal(100d, table.GetCell("Value", 2, false));
				Assert.Equal("100", table.GetCell("Value", 2, true));
				// OnUi needs a return value, so 0 is returned.
				return 0;
			});
		}
	}
}
