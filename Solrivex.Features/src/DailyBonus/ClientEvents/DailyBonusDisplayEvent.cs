/*
 * Analytics event named daily_bonus_displayed. The category stays daily_bonus, and the event value
 * records the passed type, which defaults to daily_bonus when omitted.
 */
namespace Solrivex.Features.DailyBonus.ClientEvents
{
	using Solrivex.Common.Analytics.ClientEventsTracking;

	public class DailyBonusDisplayEvent : BaseClientEvent
	{

		private readonly string _type;
		
		public DailyBonusDisplayEvent(string type = DailyBonusConstants.DailyBonus) : base(DailyBonusConstants.DailyBonus, "daily_bonus_displayed")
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
