// Stand-in for the outside Registry library: the calls the program makes, on
// Microsoft.Win32.Registry (which Mono keeps per user under ~/.mono/registry).
using Microsoft.Win32;
namespace Registry
{
	public class Registry
	{
		public static readonly RegistryKey rtCurrentUser=Microsoft.Win32.Registry.CurrentUser;
		RegistryKey root=rtCurrentUser;
		public void RootKey(RegistryKey key){
			root=key;
		}
		/// <summary>
		/// The value, or null when the key or the value is absent.
		/// </summary>
		public object GetValue(string key,string name){
			using (RegistryKey subKey=root.OpenSubKey(key)) {
				return subKey==null ? null : subKey.GetValue(name);
			}
		}
		public void SetStringValue(string key,string name,string value){
			using (RegistryKey subKey=root.CreateSubKey(key)) {
				subKey.SetValue(name,value);
			}
		}
		public void CreateSubKey(string parent,string key){
			root.CreateSubKey(parent=="" ? key : parent+"\\"+key).Close();
		}
	}
}
