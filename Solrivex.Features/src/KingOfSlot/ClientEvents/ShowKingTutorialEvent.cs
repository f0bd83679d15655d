/*
 * Analytics client event showTutorial in the kingOfSlots category that carries only a machine id,
 * written to AdditionalParams after the base fills the model; this class sets no EventValue.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace Solrivex.Features.KingOfSlot.ClientEvents
{
	public class ShowKingTutorialEvent : BaseClientEvent
	{
		private readonly string _machineId;

		public ShowKingTutorialEvent(string machineId) : base("kingOfSlots", "showTutorial")
		{
			_machineId = machineId;
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);
			model.AdditionalParams = _machineId;
		}
	}
}
