/*
 * Two string constants, "open_video" and "url", used as keys or names.
 */
namespace Solrivex.Common.Services
{
	public static class MachineConstants
	{
		public const string OpenVideo = "open_video";
		public const string KeyUrl = "url";
	}
}
