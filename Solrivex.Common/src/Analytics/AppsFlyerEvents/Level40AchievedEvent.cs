/*
 * AppsFlyerEvent named level_40_achieved that carries no values.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public class Level40AchievedEvent : AppsFlyerEvent
	{
		public Level40AchievedEvent() : base("level_40_achieved")
		{
		}
	}
}
