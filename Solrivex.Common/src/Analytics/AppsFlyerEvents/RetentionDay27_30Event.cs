/*
 * AppsFlyerEvent named retention_day_27_30 that carries no values.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public class RetentionDay27_30Event : AppsFlyerEvent
	{
		public RetentionDay27_30Event() : base("retention_day_27_30")
		{
		}
	}
}
