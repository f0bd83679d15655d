/*
 * AppsFlyerEvent named retention_day_6_8 that carries no values.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public class RetentionDay6_8Event : AppsFlyerEvent
	{
		public RetentionDay6_8Event() : base("retention_day_6_8")
		{
		}
	}
}
