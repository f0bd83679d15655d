/*
 * zlib compression levels; Default (-1) lets zlib choose its own level.
 */
namespace Pulse.Zlib
{
	public enum CompressionLevel : int
	{
		  NoCompression = 0,
		  UltraFast = 1,
		  Fast = 2,
		  Normal = 3,
		  Good = 5,
		  High = 7,
		  UltraHigh = 8,
		  Maximum = 9,
		  Default = -1,
	}
}
