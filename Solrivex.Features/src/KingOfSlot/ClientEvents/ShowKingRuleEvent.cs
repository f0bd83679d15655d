/*
 * Analytics client event showKingRule in the kingOfSlots category; the base fills the model first,
 * then EventValue is set to the wrapped value's description.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.KingOfSlot.ClientEvents
{
	public class ShowKingRuleEvent : BaseClientEvent
	{
		private readonly ShowKingRuleValue _value;

		public ShowKingRuleEvent(ShowKingRuleValue value) : base("kingOfSlots", "showKingRule")
		{
			_value = value;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _value.GetDescription();
		}
	}
}
