using System;
using System.Drawing;
using System.Windows.Forms;
namespace Dbasic.EnhancedControls
{
	/// <summary>
	/// A form of the program's screen size. graphics draws on a surface that stays and is
	/// painted as the form's background.
	/// </summary>
	public class CEnhancedForm : Form, IEnhancedControl
	{
		b4p b;
		Bitmap surface;
		public string name;
		public Graphics graphics;
		/// <summary>
		/// Set by the close sub to keep the form open.
		/// </summary>
		public bool cancelClose;
		public CEnhancedForm(b4p b) {
			this.b=b;
			FormBorderStyle=FormBorderStyle.FixedSingle;
			MaximizeBox=false;
			// The designer places controls up to 242 by 270 pixels, a little past screenX and screenY.
			ClientSize=new Size(b.screenX+4,b.screenY+2);
			surface=new Bitmap(ClientSize.Width,ClientSize.Height);
			graphics=Graphics.FromImage(surface);
		}
		public void AddRunTimeEvent(string eventName,string subName){
			b.CEnhancedObject.AddRunTimeEvent(name,eventName,subName);
		}
		/// <summary>
		/// The close sub runs first and may keep the form open. Closing the main form ends the
		/// program; another form is only hidden, to be shown again. Once the program quits, no
		/// close sub runs and every form closes.
		/// </summary>
		public void AddEvents(){
			FormClosing+=delegate(object sender,FormClosingEventArgs e) {
				if (b.quitFlag) return;
				cancelClose=false;
				b.CEnhancedObject.RaiseEvent(name,"close");
				if (cancelClose) {
					e.Cancel=true;
				} else if (this!=b.mainForm) {
					e.Cancel=true;
					Hide();
				}
			};
			FormClosed+=delegate {
				if (this==b.mainForm) b.CloseProgram();
			};
		}
		/// <summary>
		/// The first form shown is the main form, which the message loop runs on. Any other is
		/// brought up in front.
		/// </summary>
		public void show(){
			if (b.mainForm==null) {
				b.mainForm=this;
				b.shownForm=this;
			}
			Show();
			Activate();
		}
		protected override void OnPaintBackground(PaintEventArgs e){
			e.Graphics.DrawImageUnscaled(surface,0,0);
		}
		public void drawImage(Graphics g,Image image,int x1,int y1,int x2,int y2){
			g.DrawImage(image,Rectangle.FromLTRB(x1,y1,x2,y2));
			Invalidate();
		}
		/// <summary>
		/// A line, or with box the rectangle of those corners, filled or not.
		/// </summary>
		public void line(Graphics g,int x1,int y1,int x2,int y2,Color color,bool box,bool filled){
			Rectangle r=Rectangle.FromLTRB(Math.Min(x1,x2),Math.Min(y1,y2),Math.Max(x1,x2),Math.Max(y1,y2));
			using (Pen pen=new Pen(color)) using (SolidBrush brush=new SolidBrush(color)) {
				if (!box) g.DrawLine(pen,x1,y1,x2,y2);
				else if (filled) g.FillRectangle(brush,r.X,r.Y,r.Width+1,r.Height+1);
				else g.DrawRectangle(pen,r);
			}
			Invalidate();
		}
		public void circle(Graphics g,int x,int y,int radius,Color color,bool filled){
			using (Pen pen=new Pen(color)) using (SolidBrush brush=new SolidBrush(color)) {
				if (filled) g.FillEllipse(brush,x-radius,y-radius,2*radius,2*radius);
				else g.DrawEllipse(pen,x-radius,y-radius,2*radius,2*radius);
			}
			Invalidate();
		}
		public void drawString(Graphics g,string text,double size,int x1,int y1,int x2,int y2,Color color){
			using (Font font=new Font(Font.FontFamily,(float)size)) using (SolidBrush brush=new SolidBrush(color)) {
				g.DrawString(text,font,brush,RectangleF.FromLTRB(x1,y1,x2,y2));
			}
			Invalidate();
		}
	}
}
