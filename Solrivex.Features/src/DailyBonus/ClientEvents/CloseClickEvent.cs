/*
 * Analytics event for a close click, with category daily_bonus and an event value set to the given
 * type, which also defaults to daily_bonus.
 */
namespace Solrivex.Features.DailyBonus.ClientEvents
{
	using Solrivex.Common.Analytics.ClientEventsTracking;

	public class CloseClickEvent : BaseClientEvent
	{

		private readonly string _type;

		public CloseClickEvent(string type = DailyBonusConstants.DailyBonus) : base(DailyBonusConstants.DailyBonus, "close_click")
		{
			_type = type;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _type;

		}
	}
}
