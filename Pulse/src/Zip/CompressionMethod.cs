namespace Pulse.Zip
{
	/// <summary>
	/// Values are ZIP method IDs cast from headers; only Store and Deflate are decoded.
	/// </summary>
	public enum CompressionMethod : int
	{
		Store = 0, //The file is stored (no compression)
		Deflate = 8, //The file is Deflated
		Reduce1 = 1, //The file is Reduced with compression factor 1
		Reduce2 = 2, //The file is Reduced with compression factor 2
		Reduce3 = 3, //The file is Reduced with compression factor 3
		Reduce4 = 4, //The file is Reduced with compression factor 4
		Implode = 6, //The file is imploded,
	}
}
