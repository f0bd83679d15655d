/*
 * Strategy that reads every header field with the pedantic reader and checks entries by comparing
 * local and central headers; it decodes stored or deflated data like the fast strategy.
 */
using System.IO;

using Pulse.Zip;

namespace Pulse.Zip
{
	public class FullZipStrategy : IZipStrategy
	{
		public AbstractZipReader GetZipReader (Stream input)
		{
			return new PedanticZipReader(input);
		}

		public Stream GetDecodedStream (Stream input, CompressionMethod method)
		{
			switch (method)
			{
				case CompressionMethod.Store:
					// Not Compressed
					return input;
				case CompressionMethod.Deflate:
					// Use respective unmanaged Zlib wrapper class
					return new Pulse.Zlib.InflateStream(input, -15); // 15 is Maximum Window Bits
				default:
					throw new InvalidDataException("Unsupported compression method");
			}
		}

		/// <summary>
		/// A new tester is made per call; it needs the entry's Header to have been read already.
		/// </summary>
		public IZipEntryTest GetEntryTest()
		{
			return new ZipEntryTest();
		}
	}
}
