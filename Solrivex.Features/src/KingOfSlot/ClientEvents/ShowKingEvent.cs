/*
 * Analytics client event showKing in the kingOfSlots category. After the base fills the model, it
 * sets EventValue to the value's description and AdditionalParams to the machine id it was built
 * with.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.KingOfSlot.ClientEvents
{
	public class ShowKingEvent : BaseClientEvent
	{
		private readonly ShowKingValue _value;
		private readonly string _machineId;

		public ShowKingEvent(ShowKingValue value, string machineId) : base("kingOfSlots", "showKing")
		{
			_value = value;
			_machineId = machineId;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.EventValue = _value.GetDescription();
			model.AdditionalParams = _machineId;
		}
	}
}
