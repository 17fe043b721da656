// Stand-in for the outside HTTP library, on System.Net.
using System.IO;
namespace HTTP
{
	public class WebRequest
	{
		System.Net.WebRequest request;
		public WebRequest(string url) {
			request=System.Net.WebRequest.Create(url);
		}
		public System.Net.WebResponse GetResponse(){
			return request.GetResponse();
		}
	}
	public class WebResponse
	{
		public System.Net.WebResponse Value;
		/// <summary>
		/// The whole body as text.
		/// </summary>
		public string GetString(){
			using (StreamReader reader=new StreamReader(Value.GetResponseStream())) {
				return reader.ReadToEnd();
			}
		}
		public void Close(){
			Value.Close();
		}
	}
}
