// Stand-in for the outside BinaryFile library: reads the images that numbers/*.dat hold.
// Layout: for each image a 32-bit length, then that many bytes of an image file (GIF or PNG).
using System;
using System.Drawing;
using System.IO;
namespace BinaryFile
{
	public class BinaryFile
	{
		BinaryReader reader;
		bool littleEndian;
		public BinaryFile(Stream stream,bool littleEndian) {
			reader=new BinaryReader(stream);
			this.littleEndian=littleEndian;
		}
		/// <summary>
		/// The next image of the stream.
		/// </summary>
		public Image RetrieveImage(){
			byte[] length=reader.ReadBytes(4);
			if (littleEndian!=BitConverter.IsLittleEndian) Array.Reverse(length);
			return new Bitmap(new MemoryStream(reader.ReadBytes(BitConverter.ToInt32(length,0))));
		}
	}
}
