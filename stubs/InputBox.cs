// Stand-in for the outside ControlsExDevice library: a modal box with a prompt, a text field,
// OK and Cancel.
using System.Drawing;
using System.Windows.Forms;
namespace ControlsExDevice
{
	public class InputBox
	{
		/// <summary>
		/// The text entered, or "" when the box is cancelled.
		/// </summary>
		public string Show(string prompt,string title,string defaultText,int x,int y){
			using (Form box=new Form()) {
				box.Text=title;
				box.FormBorderStyle=FormBorderStyle.FixedDialog;
				box.ClientSize=new Size(230,110);
				if (x!=0 || y!=0) {
					box.StartPosition=FormStartPosition.Manual;
					box.Location=new Point(x,y);
				}
				Label label=new Label();
				label.Text=prompt;
				label.SetBounds(5,5,220,35);
				TextBox text=new TextBox();
				text.Text=defaultText;
				text.SetBounds(5,45,220,20);
				Button ok=new Button();
				ok.Text="OK";
				ok.DialogResult=DialogResult.OK;
				ok.SetBounds(70,75,75,25);
				Button cancel=new Button();
				cancel.Text="Cancel";
				cancel.DialogResult=DialogResult.Cancel;
				cancel.SetBounds(150,75,75,25);
				box.Controls.AddRange(new Control[]{label,text,ok,cancel});
				box.AcceptButton=ok;
				box.CancelButton=cancel;
				return box.ShowDialog()==DialogResult.OK ? text.Text : "";
			}
		}
	}
}
