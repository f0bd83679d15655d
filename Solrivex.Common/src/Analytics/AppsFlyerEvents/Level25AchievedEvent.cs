/*
 * AppsFlyerEvent named level_25_achieved that carries no values.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public class Level25AchievedEvent : AppsFlyerEvent
	{
		public Level25AchievedEvent() : base("level_25_achieved")
		{
		}
	}
}
