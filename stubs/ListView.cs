// Stand-in for the outside ListView library, on the Windows Forms ListView in details view.
using System.Drawing;
using System.Windows.Forms;
namespace ListView
{
	public class Listview : System.Windows.Forms.ListView
	{
		Color evenRows=SystemColors.Window;
		Color oddRows=SystemColors.Window;
		public Listview(Control parent,int left,int top,int width,int height) {
			View=View.Details;
			SetBounds(left,top,width,height);
			parent.Controls.Add(this);
		}
		/// <summary>
		/// alignment: 0 left, 1 right, 2 centre; autoSize sizes the column to its header.
		/// </summary>
		public void AddColumn(string text,int width,int alignment,bool autoSize){
			Columns.Add(text,autoSize ? -2 : width,(HorizontalAlignment)alignment);
		}
		/// <summary>
		/// Rows alternate between the two colours.
		/// </summary>
		public void SetRowColor(Color even,Color odd){
			evenRows=even;
			oddRows=odd;
		}
		public Color FontColor {
			get { return ForeColor; }
			set { ForeColor=value; }
		}
		public void RemoveAllRows(){
			Items.Clear();
		}
		public void AddRow(string[] cells){
			ListViewItem item=new ListViewItem(cells);
			item.BackColor=Items.Count%2==0 ? evenRows : oddRows;
			item.ForeColor=ForeColor;
			Items.Add(item);
		}
	}
}
