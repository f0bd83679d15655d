/*
 * Zip archive that uses the fast strategy, for listing and opening entries without testing.
 */
using System.IO;

namespace Pulse.Zip
{
	public class ZipArchive : ZipArchive<FastZipStrategy>
	{
		public ZipArchive(Stream  input, bool caseSensitive = true, bool leaveOpen = false)
			: base(input, caseSensitive, leaveOpen)
		{
		}
	}
}
