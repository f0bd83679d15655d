/*
 * AppsFlyerEvent named retention_day_13_15 that carries no values.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public class RetentionDay13_15Event : AppsFlyerEvent
	{
		public RetentionDay13_15Event() : base("retention_day_13_15")
		{
		}
	}
}
