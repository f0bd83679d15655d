/*
 * Reports a fixed application version string, assigned once in the constructor.
 */
using Solrivex.Common.Services;

namespace Solrivex.Lobby.Common
{
	public class ApplicationInfo : IApplicationInfo
	{
		public ApplicationInfo()
		{
			AppVersion = "17.10";
		}

		public string AppVersion { get; private set; }

	}
}
