/*
 * Reads the rest of a stream into a byte array, and wraps a stream in a NotOwningStreamProxy at
 * most once.
 */
namespace Pulse
{
	public static class StreamExtension
	{
		/// <summary>
		/// Returns a copy of the bytes from the current position to the end.
		/// </summary>
		public static byte[] ToByteArray(this System.IO.Stream stream)
		{
			System.IO.MemoryStream memoryStream = stream as System.IO.MemoryStream;
			
			byte[] data;

			if(memoryStream == null)
			{
				if(stream.CanSeek)
				{
					// A seekable stream gets a buffer of exactly the remaining size: length 100 at
					// position 40 gives 60 bytes. A non-seekable one is copied through a temporary
					// MemoryStream instead.
					long length = stream.Length - stream.Position;
					data = new byte[length];
					stream.Read(data, 0, (int)length);
				}
				else
				{
					using(System.IO.MemoryStream temp = new System.IO.MemoryStream())
					{
						stream.CopyTo(temp);
						data = temp.ToArray();
					}
				}
			}
			else
			{
				data = new byte[memoryStream.Length - memoryStream.Position];
				memoryStream.Read(data, 0, data.Length);
			}

			return data;
		}

		public static System.IO.Stream AsNotOwningStream(this System.IO.Stream stream)
		{
			return stream is NotOwningStreamProxy ? stream : new NotOwningStreamProxy(stream);
		}
	}
}
