/*
 * A download history stored under the settings store name "AC". Beyond that store name it only
 * forwards its constructor arguments to DownloadHistory.
 */
#region

using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using MetroLog;
using Newtonsoft.Json;

#endregion

namespace Solrivex.Common.Downloading.Icons
{
	public class AvatarCache : DownloadHistory, IAvatarCache, IDownloadHistory
	{
		public AvatarCache(ISettingsManager settingsManager, IAnalyticsService analyticsService) : base(settingsManager, analyticsService)
		{
		}

		protected override string SettingsStoreName => "AC";
	}
}
