/*
 * AppsFlyerEvent named out_of_coins that carries no values.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public class OutOfCoinsEvent : AppsFlyerEvent
	{
		public OutOfCoinsEvent() : base("out_of_coins")
		{
		}
	}
}
