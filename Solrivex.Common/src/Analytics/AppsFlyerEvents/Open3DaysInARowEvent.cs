/*
 * AppsFlyerEvent named Open_3_days_row that carries no values.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public class Open3DaysInARowEvent : AppsFlyerEvent
	{
		public Open3DaysInARowEvent() : base("Open_3_days_row")
		{
		}
	}
}
