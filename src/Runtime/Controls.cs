using System;
using System.Drawing;
using System.Windows.Forms;
namespace Dbasic.EnhancedControls
{
	/// <summary>
	/// A button drawn from a bitmap, with its text over it. The text is drawn in ForeColor also
	/// when the button is disabled, so disabled buttons serve as captions.
	/// </summary>
	public class CEnhancedImageButton : Control, IEnhancedControl
	{
		b4p b;
		Image bitmap;
		public string name;
		/// <summary>
		/// "cStretchImage" fills the button with the bitmap, "cNormalImage" draws it at its own size.
		/// </summary>
		public string imageMode="cStretchImage";
		public bool Transparent;
		public CEnhancedImageButton(b4p b) {
			this.b=b;
			SetStyle(ControlStyles.UserPaint|ControlStyles.AllPaintingInWmPaint|ControlStyles.OptimizedDoubleBuffer,true);
		}
		public Image MyBitmap {
			get { return bitmap; }
			set { bitmap=value; Invalidate(); }
		}
		public void AddRunTimeEvent(string eventName,string subName){
			b.CEnhancedObject.AddRunTimeEvent(name,eventName,subName);
		}
		public void AddEvents(){
			Click+=delegate { b.CEnhancedObject.RaiseEvent(name,"click"); };
		}
		protected override void OnTextChanged(EventArgs e){
			base.OnTextChanged(e);
			Invalidate();
		}
		protected override void OnPaint(PaintEventArgs e){
			e.Graphics.Clear(BackColor);
			if (bitmap!=null) {
				if (imageMode=="cNormalImage") e.Graphics.DrawImage(bitmap,0,0,bitmap.Width,bitmap.Height);
				else e.Graphics.DrawImage(bitmap,ClientRectangle);
			}
			using (SolidBrush brush=new SolidBrush(ForeColor)) using (StringFormat format=new StringFormat()) {
				format.Alignment=StringAlignment.Center;
				format.LineAlignment=StringAlignment.Center;
				e.Graphics.DrawString(Text,Font,brush,ClientRectangle,format);
			}
		}
	}
	public class CEnhancedLabel : Label
	{
		public string name;
		public CEnhancedLabel(b4p b) {
		}
	}
	public class CEnhancedTextBox : TextBox, IEnhancedControl
	{
		b4p b;
		public string name;
		public CEnhancedTextBox(b4p b) {
			this.b=b;
		}
		public bool multiline {
			get { return Multiline; }
			set { Multiline=value; }
		}
		public void AddRunTimeEvent(string eventName,string subName){
			b.CEnhancedObject.AddRunTimeEvent(name,eventName,subName);
		}
		public void AddEvents(){
			Click+=delegate { b.CEnhancedObject.RaiseEvent(name,"click"); };
		}
	}
	public class CEnhancedPanel : Panel, IEnhancedControl
	{
		b4p b;
		public string name;
		public CEnhancedPanel(b4p b) {
			this.b=b;
		}
		public void AddRunTimeEvent(string eventName,string subName){
			b.CEnhancedObject.AddRunTimeEvent(name,eventName,subName);
		}
		public void AddEvents(){
			Click+=delegate { b.CEnhancedObject.RaiseEvent(name,"click"); };
		}
	}
	/// <summary>
	/// A drop-down list. "selectionchanged" gets the index and the item's text, also when the
	/// program sets SelectedIndex.
	/// </summary>
	public class CEnhancedCombo : ComboBox, IEnhancedControl
	{
		b4p b;
		public string name;
		public CEnhancedCombo(b4p b) {
			this.b=b;
			DropDownStyle=ComboBoxStyle.DropDownList;
		}
		public void AddRunTimeEvent(string eventName,string subName){
			b.CEnhancedObject.AddRunTimeEvent(name,eventName,subName);
		}
		public void AddEvents(){
			SelectedIndexChanged+=delegate {
				if (SelectedIndex<0) return;
				b.CEnhancedObject.RaiseEvent(name,"selectionchanged",SelectedIndex.ToString(b4p.cul),Items[SelectedIndex].ToString());
			};
		}
	}
	/// <summary>
	/// A Windows Forms timer, so that ShowError pauses it with the others.
	/// </summary>
	public class CEnhancedTimer : System.Windows.Forms.Timer, IEnhancedControl
	{
		b4p b;
		public string name;
		public CEnhancedTimer(b4p b) {
			this.b=b;
		}
		public void AddRunTimeEvent(string eventName,string subName){
			b.CEnhancedObject.AddRunTimeEvent(name,eventName,subName);
		}
		public void AddEvents(){
			Tick+=delegate { b.CEnhancedObject.RaiseEvent(name,"tick"); };
		}
	}
	/// <summary>
	/// A menu item; "-" is a separator.
	/// </summary>
	public class CEnhancedMenu : MenuItem, IEnhancedControl
	{
		b4p b;
		public string name;
		public CEnhancedMenu(b4p b) {
			this.b=b;
		}
		public void AddRunTimeEvent(string eventName,string subName){
			b.CEnhancedObject.AddRunTimeEvent(name,eventName,subName);
		}
		public void AddEvents(){
			Click+=delegate { b.CEnhancedObject.RaiseEvent(name,"click"); };
		}
		/// <summary>
		/// Puts the item in the main menu of the form of that name (the form keeps its client
		/// size), or under the item of that name.
		/// </summary>
		public void AddToObject(string parentName){
			object parent=b.htControls[parentName];
			if (parent is Form) {
				Form form=(Form)parent;
				Size clientSize=form.ClientSize;
				if (form.Menu==null) form.Menu=new MainMenu();
				form.ClientSize=clientSize;
				form.Menu.MenuItems.Add(this);
			} else {
				((MenuItem)parent).MenuItems.Add(this);
			}
		}
	}
}
