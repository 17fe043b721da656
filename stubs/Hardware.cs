// Stand-in for the outside System.Hardware library. GCCollect and NetVersion do their work
// here; the backlight and today-screen calls drive a handheld's hardware, which a desktop
// has not, so they do nothing.
namespace System
{
	public class Hardware
	{
		public void GCCollect(){
			GC.Collect();
		}
		/// <summary>
		/// The version of the runtime the program runs on.
		/// </summary>
		public string NetVersion {
			get { return Environment.Version.ToString(); }
		}
		public void BackLightOn(){
		}
		public void BackLightNormal(){
		}
		public void ShowTodayScreen(){
		}
	}
}
