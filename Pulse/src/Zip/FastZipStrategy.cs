/*
 * Strategy used by the plain ZipArchive: the fast reader, stored or deflated data only, and no
 * entry testing.
 */
using System;
using System.IO;

namespace Pulse.Zip
{
	public class FastZipStrategy : Pulse.Zip.IZipStrategy
	{
		public Pulse.Zip.AbstractZipReader GetZipReader(Stream input)
		{
			return new Pulse.Zip.FastZipReader(input);
		}

		public Stream GetDecodedStream(Stream input, CompressionMethod method)
		{
			switch (method)
			{
				case CompressionMethod.Store:
					// Not Compressed
					return input;
				// Negative window bits make zlib read raw deflate data without the zlib header,
				// which is the form zip entries use.
				case CompressionMethod.Deflate:
					// Use respective unmanaged Zlib wrapper class
					return new Zlib.InflateStream(input, -15); // 15 is Maximum Window Bits
				default:
					throw new InvalidDataException("Unsupported compression method");
			}
		}

		public IZipEntryTest GetEntryTest()
		{
			// TestArchive on an archive using this strategy throws here once it reaches an entry.
			throw new NotImplementedException("This archive not supported testing");
		}
	}
}
