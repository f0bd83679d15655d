/*
 * AppsFlyerEvent named level_10_achieved that carries no values.
 */
using Solrivex.Shared.Utils;
namespace Solrivex.Common.Analytics.AppsFlyerEvents
{
	public class Level10AchievedEvent : AppsFlyerEvent
	{
		public Level10AchievedEvent() : base("level_10_achieved")
		{
		}
	}
}
