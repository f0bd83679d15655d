using System.IO;

namespace Pulse.Zip
{
	public abstract class ZipArchiveEntry
	{
		/// <summary>
		/// DOS directory attribute bit, held in the low byte of ExternalAttr.
		/// </summary>
		private const int DirectoryAttribute = 0x10;

		/// <summary>This is a reference for internal use only not used by the API.</summary>
		internal readonly CentralDirEntry CentralDirEntry;
		/// <summary>This is a reference for internal use only not used by the API.</summary>
		internal LocalFileHeader Header;

		/// <summary>Open an entry as readable data stream.</summary>
		/// <returns>Readable stream with the decoded content of the entry.</returns>
		public abstract Stream OpenStream ();

		/// <summary>Execute a test of the entry (Testing the CRC32 etc.)</summary>
		/// <returns>True if the test was successful.</returns>
		public abstract bool TestEntry();

		// Constructor for inherited entry classes.
		internal ZipArchiveEntry (CentralDirEntry entry)
		{
			CentralDirEntry = entry;
		}

		public string Name
		{
			get { return CentralDirEntry.FileName; }
		}

		public bool IsDirectory
		{
			get
			{
				int length = Name.Length;

				// An empty name can count as a directory only through the attribute check.
				bool result = (length > 0 && (Name[length - 1] == '/' || Name[length - 1] == '\\')) ||
							  HasDosAttributes(DirectoryAttribute);

				return result;
			}
		}

		protected bool HasDosAttributes ( int attributes )
		{
			// The attribute counts only for FAT and Windows NT hosts; ExternalAttr from other
			// hosts is not read as DOS attributes.
			bool result = ( CentralDirEntry.HostSystem == HostSystem.Fat ||
							CentralDirEntry.HostSystem == HostSystem.WindowsNT ) &&
						  ( CentralDirEntry.ExternalAttr & attributes ) == attributes;
			return result;
		}
	}
}
