/*
 * Reads PVR images stored as compressed data after a four-byte ZPVR tag. IsCompatible compares the
 * next four bytes with the tag, and CreateImage seeks past the tag and decodes the InflateStream
 * output as a PVR image.
 */
using System.IO;
using Pulse.Zlib;
namespace Pulse.Images
{
	public static class ZpvrImage
	{
		static readonly byte[] Signature = System.Text.Encoding.UTF8.GetBytes("ZPVR");
        
		public static bool IsCompatible(Stream st)
		{
			bool compatible = true;
			var data = new byte[4];
			st.Read(data, 0, 4);
			for(int i=0;i<4;i++)
			{
				if(Signature[i] != data[i])
				{
					compatible = false;
					break;
				}
			}
			
			return compatible;
		}

		public static Image CreateImage(Stream st, ImageOption option, ImageConversionFlags flags)
		{
			//skip first 4 bytes
			st.Seek(4, SeekOrigin.Begin);

			// The inflate stream can be disposed on return because PvrImage reads all of its pixel
			// data during construction.
			using (var inflateStream = new InflateStream(st, 15))
			{
				// the max window size is 15, according to 
				// http://msdn.microsoft.com/en-us/library/system.io.compression.deflatestream(v=vs.80).aspx
				return new PvrImage(inflateStream, option, flags);
			}
		}
	}
}
