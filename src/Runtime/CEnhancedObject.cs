using System;
using System.Collections;
using System.Reflection;
namespace Dbasic.EnhancedControls
{
	/// <summary>
	/// A control that runs subs for its events.
	/// </summary>
	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName,string subName);
	}
	/// <summary>
	/// Joins events to subs. A control or object named N raising event E runs htSubs[N + "_" + E],
	/// unless AddRunTimeEvent named another sub for that event.
	/// </summary>
	public class CEnhancedObject
	{
		b4p b;
		/// <summary>
		/// Object to name, for the objects that are not enhanced controls.
		/// </summary>
		public Hashtable htObjectNames=new Hashtable();
		public CEnhancedObject(b4p b) {
			this.b=b;
		}
		/// <summary>
		/// Event ("name_event", the event in lower case) to sub, where AddRunTimeEvent named one.
		/// </summary>
		Hashtable htRunTimeEvents=new Hashtable();
		/// <summary>
		/// Runs the sub of an event, if there is one, with the arguments as strings.
		/// </summary>
		public void RaiseEvent(string name,string eventName,params object[] arguments){
			string subName=(string)htRunTimeEvents[name+"_"+eventName.ToLower(b4p.cul)];
			Delegate sub=(Delegate)b.htSubs[subName==null ? name+"_"+eventName : subName];
			if (sub==null) return;
			b.sender=name;
			sub.DynamicInvoke(arguments);
		}
		/// <summary>
		/// The event of that name of the control of that name runs the sub.
		/// </summary>
		public void AddRunTimeEvent(string name,string eventName,string subName){
			htRunTimeEvents[name+"_"+eventName.ToLower(b4p.cul)]=subName;
		}
		/// <summary>
		/// For an object that is not an enhanced control: its event of that name runs the sub.
		/// </summary>
		public void AddRunTimeEvent(object control,string name,string eventName,string subName){
			AddRunTimeEvent(name,eventName,subName);
			control.GetType().GetEvent(eventName,BindingFlags.IgnoreCase|BindingFlags.Public|BindingFlags.Instance).AddEventHandler(control,new EventHandler(delegate {
				RaiseEvent(name,eventName);
			}));
		}
		/// <summary>
		/// The control of a module by its short name, e.g. ("main","frmDetails") gives __main_frmdetails.
		/// </summary>
		public object GetControlStringOrRef(string module,string name){
			return b.htControls[("__"+module+"_"+name).ToLower(b4p.cul)];
		}
		/// <summary>
		/// The handler given to outside objects: runs the click sub of the sender's name.
		/// </summary>
		public void HandleClick(object sender,EventArgs e){
			string name=(string)htObjectNames[sender];
			if (name!=null) RaiseEvent(name,"click");
		}
	}
}
