/*
 * Analytics event in the daily_bonus category that reports the clicked box index as text, so index
 * 3 becomes "3".
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.DailyBonus.ClientEvents
{
	public class ClickToOpenBoxEvent : BaseClientEvent
	{
		private readonly int _index;


		public ClickToOpenBoxEvent(int index)
			: base(DailyBonusConstants.DailyBonus, "click_to_open_box")
		{
			_index = index;

		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _index.ToString();
		}
	}
}
