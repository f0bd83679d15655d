/*
 * AppsFlyerEvent named first_day_spins_180_retention_1 that carries no values.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public class FirstDaySpinsRetentionEvent : AppsFlyerEvent
	{
		public FirstDaySpinsRetentionEvent() : base("first_day_spins_180_retention_1")
		{
		}
	}
}
