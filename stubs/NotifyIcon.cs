// Stand-in for the outside NotifyIconNS library, on the Windows Forms NotifyIcon.
using System;
using System.Drawing;
namespace NotifyIconNS
{
	public class NotifyIcon
	{
		System.Windows.Forms.NotifyIcon icon=new System.Windows.Forms.NotifyIcon();
		/// <summary>
		/// Raised with this object as the sender, so that it is found under its own name.
		/// </summary>
		public event EventHandler Click;
		public NotifyIcon() {
			icon.Click+=delegate(object sender,EventArgs e) {
				if (Click!=null) Click(this,e);
			};
		}
		/// <summary>
		/// Shows the icon in the notification area.
		/// </summary>
		public void Add(){
			icon.Icon=SystemIcons.Application;
			icon.Visible=true;
		}
	}
}
