
/*
 * Returns the whole content stream as a byte array and ignores any instance passed in.
 */
namespace Pulse.Content
{
	public class ByteArrayReader : IContentTypeReader<byte[]>
	{
		public byte[] ReadType(ContentReader reader, object instance)
		{
			return reader.BaseStream.ToByteArray();
		}

		public object ReadObject(ContentReader reader, object instance)
		{
			return ReadType(reader, instance);
		}
	}
}
