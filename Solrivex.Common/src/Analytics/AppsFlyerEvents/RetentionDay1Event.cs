/*
 * AppsFlyerEvent named retention_day_1 that carries no values.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public class RetentionDay1Event : AppsFlyerEvent
	{
		public RetentionDay1Event() : base("retention_day_1")
		{
		}
	}
}
