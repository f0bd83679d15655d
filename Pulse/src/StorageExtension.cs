/*
 * Opens a named stream from a storage and wraps it in a ZipArchive. Returns null when the storage
 * is null or yields no stream.
 */
using System.IO;

namespace Pulse
{
	public static class StorageExtension
	{
		public static Zip.IZipArchive CreateZipArchive(this Storage.IStorage storage, string zipName, bool caseSensitive=false)
		{
			Zip.IZipArchive zip = null;

			if(storage != null)
			{
				Stream stream = storage.OpenStream(zipName);

				if(stream != null)
				{
					zip = new Zip.ZipArchive(stream, caseSensitive, false);
				}
			}

			return zip;
		}
	}
}
