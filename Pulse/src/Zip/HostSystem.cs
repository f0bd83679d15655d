namespace Pulse.Zip
{
	/// <summary>
	/// Cast from the high byte of Version; other IDs become unnamed values.
	/// </summary>
	public enum HostSystem : int
	{
		Fat = 0, // MS-DOS, OS/2 or Win32 NTFS
		Unix = 3, // Unix
		WindowsNT = 10, // Windows NT/TFS
	}
}
