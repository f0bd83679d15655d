/*
 * Analytics event for the collect-bonus click; the category is always daily_bonus, while the event
 * value carries the passed type, for example DailyBonusConstants.Easter.
 */
namespace Solrivex.Features.DailyBonus.ClientEvents
{
	using Solrivex.Common.Analytics.ClientEventsTracking;

	public class CollectBonusClickEvent : BaseClientEvent
	{

		private readonly string _type;

		public CollectBonusClickEvent(string type = DailyBonusConstants.DailyBonus) : base(DailyBonusConstants.DailyBonus, "collect_bonus_click")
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
