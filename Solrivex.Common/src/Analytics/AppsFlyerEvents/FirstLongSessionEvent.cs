/*
 * AppsFlyerEvent named first_long_session that carries no values.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public class FirstLongSessionEvent : AppsFlyerEvent
	{
		public FirstLongSessionEvent() : base("first_long_session")
		{
		}
	}
}
