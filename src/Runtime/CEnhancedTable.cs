using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
namespace Dbasic.EnhancedControls
{
	/// <summary>
	/// A grid over dataTable's DefaultView, so that rows are read and shown in the view's sort
	/// order; only the program sorts it. TableStyles[0] holds one column style per data column,
	/// in the same order.
	/// </summary>
	public class CEnhancedTable : DataGrid, IEnhancedControl
	{
		b4p b;
		bool settingCell;
		int lastRow=-1;
		public string name;
		public DataTable dataTable;
		public CEnhancedTable(b4p b,string name) {
			this.b=b;
			this.name=name;
			dataTable=new DataTable(name);
			DataGridTableStyle style=new DataGridTableStyle();
			style.MappingName=name;
			style.AllowSorting=false;
			TableStyles.Add(style);
			CaptionVisible=false;
			ReadOnly=true;
			AllowSorting=false; // Mono asks the grid, .NET its table style.
			DataSource=dataTable.DefaultView;
			// Mono's grid does not repaint itself when the view changes its order.
			dataTable.DefaultView.ListChanged+=delegate { Invalidate(); };
		}
		public Color propColor {
			get { return BackgroundColor; }
			set { BackgroundColor=value; TableStyles[0].BackColor=value; }
		}
		/// <summary>
		/// A cell set by the program raises no "selectionchanged".
		/// </summary>
		public new DataGridCell CurrentCell {
			get { return base.CurrentCell; }
			set {
				settingCell=true;
				try {
					base.CurrentCell=value;
				} finally {
					settingCell=false;
				}
			}
		}
		public void AddRunTimeEvent(string eventName,string subName){
			b.CEnhancedObject.AddRunTimeEvent(name,eventName,subName);
		}
		/// <summary>
		/// "selectionchanged" gets the current column's name and the view row, when the user moves
		/// to another row.
		/// </summary>
		public void AddEvents(){
			CurrentCellChanged+=delegate {
				int row=base.CurrentCell.RowNumber;
				bool moved=row!=lastRow;
				lastRow=row;
				if (!moved || settingCell) return;
				b.CEnhancedObject.RaiseEvent(name,"selectionchanged",TableStyles[0].GridColumnStyles[base.CurrentCell.ColumnNumber].MappingName,row.ToString(b4p.cul));
			};
		}
		/// <summary>
		/// The cell of a row of the sorted view, as a string or as it is stored.
		/// </summary>
		public object GetCell(string columnName,int row,bool asString){
			object value=dataTable.DefaultView[row][columnName];
			return asString ? Convert.ToString(value,b4p.cul) : value;
		}
		/// <summary>
		/// Adds the rows of a CSV file (relative to the program's folder; fields may be quoted).
		/// With addColumns the columns are made anew, one per field of the first row: a column
		/// whose values are all numbers holds doubles, so that it sorts by value.
		/// </summary>
		public void LoadCSV(string file,char separator,bool headersInFirstRow,bool addColumns){
			ArrayList rows=new ArrayList();
			foreach (string line in File.ReadAllLines(Path.Combine(b.b4pdir,file))) {
				if (line!="") rows.Add(SplitLine(line,separator));
			}
			string[] headers=(string[])rows[0];
			if (headersInFirstRow) rows.RemoveAt(0);
			settingCell=true;
			try {
				DataSource=null;
				if (addColumns) {
					dataTable.DefaultView.Sort="";
					dataTable.Columns.Clear();
					// The grid keeps each column's edit box among its controls after the column goes.
					foreach (DataGridTextBoxColumn old in TableStyles[0].GridColumnStyles) Controls.Remove(old.TextBox);
					TableStyles[0].GridColumnStyles.Clear();
					for (int c=0;c<headers.Length;c++) {
						string columnName=headersInFirstRow ? headers[c] : "Column"+c;
						dataTable.Columns.Add(columnName,IsNumberColumn(rows,c) ? typeof(double) : typeof(string));
						DataGridTextBoxColumn style=new DataGridTextBoxColumn();
						style.MappingName=columnName;
						style.HeaderText=columnName;
						TableStyles[0].GridColumnStyles.Add(style);
					}
				}
				foreach (string[] fields in rows) {
					DataRow row=dataTable.NewRow();
					for (int c=0;c<fields.Length && c<dataTable.Columns.Count;c++) {
						row[c]=dataTable.Columns[c].DataType==typeof(double) ? (object)double.Parse(fields[c],b4p.cul) : fields[c];
					}
					dataTable.Rows.Add(row);
				}
				DataSource=dataTable.DefaultView;
			} finally {
				settingCell=false;
			}
		}
		static bool IsNumberColumn(ArrayList rows,int column){
			double number;
			foreach (string[] fields in rows) {
				if (column>=fields.Length || !double.TryParse(fields[column],NumberStyles.Float,b4p.cul,out number)) return false;
			}
			return true;
		}
		/// <summary>
		/// The fields of one line. A quoted field may hold the separator, and "" stands for a quote.
		/// </summary>
		static string[] SplitLine(string line,char separator){
			ArrayList fields=new ArrayList();
			StringBuilder field=new StringBuilder();
			bool quoted=false;
			for (int i=0;i<line.Length;i++) {
				if (line[i]=='"' && quoted && i+1<line.Length && line[i+1]=='"') {
					field.Append('"');
					i++;
				} else if (line[i]=='"') {
					quoted=!quoted;
				} else if (line[i]==separator && !quoted) {
					fields.Add(field.ToString());
					field.Length=0;
				} else {
					field.Append(line[i]);
				}
			}
			fields.Add(field.ToString());
			return (string[])fields.ToArray(typeof(string));
		}
	}
}
