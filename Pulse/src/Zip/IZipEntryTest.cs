/*
 * Checks one archive entry and reports whether it passed.
 */
namespace Pulse.Zip
{
	public interface IZipEntryTest
	{
		bool CheckEntry(ZipArchiveEntry entry);
	}
}
