using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
namespace Dbasic
{
	/// <summary>
	/// The runtime's helper functions that the subs call through their Other field.
	/// </summary>
	public class Other
	{
		b4p b;
		public Other(b4p b) {
			this.b=b;
		}
		public string SubString(string text,int start,int length){
			return text.Substring(start,length);
		}
		public void Shell(string file,string arguments){
			Process.Start(file,arguments);
		}
		/// <summary>
		/// An image is returned as it is. A string names a file relative to the program's folder;
		/// it is read through a stream so that paths written with '\' open as other files do.
		/// </summary>
		public Image GetBitmapFromString(object source){
			if (source is Image) return (Image)source;
			return new Bitmap(new MemoryStream(File.ReadAllBytes(Path.Combine(b.b4pdir,(string)source))));
		}
		public Image GetBitmapFromResource(string name){
			return new Bitmap(typeof(b4p).Assembly.GetManifestResourceStream(name));
		}
		public string GetStringFromObject(object value){
			return value==null ? "" : value.ToString();
		}
	}
	/// <summary>
	/// The power operator: x * new DDouble(y) is x to the power y.
	/// </summary>
	public struct DDouble
	{
		double exponent;
		public DDouble(double exponent) {
			this.exponent=exponent;
		}
		public static double operator *(double number,DDouble power){
			return Math.Pow(number,power.exponent);
		}
	}
	/// <summary>
	/// The type of b4p.numbersCompare. Nothing in the program compares through it.
	/// </summary>
	public class CCompareNumbers
	{
	}
	/// <summary>
	/// A stream that the program keeps in htStreams and closes there.
	/// </summary>
	public interface IStream
	{
		void Close();
	}
	public class CStreamRandom : FileStream, IStream
	{
		public CStreamRandom(string path,FileMode mode,FileAccess access) : base(path,mode,access) {
		}
	}
	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path,bool append,Encoding encoding) : base(path,append,encoding) {
		}
	}
}
