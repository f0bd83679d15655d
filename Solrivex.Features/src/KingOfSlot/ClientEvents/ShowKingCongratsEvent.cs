/*
 * Analytics client event showKingCongrats in the kingOfSlots category; FillEventModel lets the
 * base fill the common fields, then sets EventValue to the wrapped value's description.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.KingOfSlot.ClientEvents
{
	public class ShowKingCongratsEvent : BaseClientEvent
	{
		private readonly ShowKingCongratsValue _value;

		public ShowKingCongratsEvent(ShowKingCongratsValue value) : base("kingOfSlots", "showKingCongrats")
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
