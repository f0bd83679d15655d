/*
 * Builds one analytics row for the "spins" table from a spin result. It records the win, the loss,
 * the winning name, the balance as a double, a UTC timestamp, a hyphen-free GUID and a spin type.
 * FillEventModel later adds device and session columns after the base has filled the model.
 */
using System;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Network.Api.Slots.Dto;

namespace SlotTestEngine.services
{
	public class AnalyticSpinEvent: SlotOnlyBaseClientEvent
	{
		public const string TableNameKey = "spins";
		string spin_type;

		public AnalyticSpinEvent(SpinResult<BaseSpecGroup> result):
		base(TableNameKey, "Machine", "Spin")
		{
			DateTime spinTime = DateTime.Now.ToUniversalTime();
			var uniqueId = Guid.NewGuid ().ToString ().Replace ("-", "");

			AddColumnValue("total_win", result.MachineState.TotalWin);
			AddColumnValue("total_lost", result.MachineState.TotalLost);
			AddColumnValue("winning_name", result.MachineState.WinningName);
			AddColumnValue("user_balance", Convert.ToDouble (result.UserState.UserInfo.Balance));
			AddColumnValue("event_ts", spinTime);
			AddColumnValue("unique_id", uniqueId);

			// Any BonusInfo makes the spin "bonus". Otherwise, FreeSpinsInfo with an Event of
			// "finished" or null makes it "freespin". Anything else is "regular", including a
			// free-spin result with some other Event value.
			if (result.MachineState.BonusInfo != null)
			{
				spin_type = "bonus";
			}
			else if (result.MachineState.FreeSpinsInfo != null && (
				(result.MachineState.FreeSpinsInfo.Event != null &&
				result.MachineState.FreeSpinsInfo.Event == "finished") || 
				result.MachineState.FreeSpinsInfo.Event == null))
			{
				spin_type = "freespin";
			}
			else
			{
				spin_type = "regular";
			}
			AddColumnValue("spin_type", spin_type);
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);

			AddColumnValue("user_id", model.DeviceId);
			AddColumnValue("device_identifier", model.DeviceId);
			AddColumnValue("game_id", Convert.ToInt64(model.GameId));
			AddColumnValue("session_id", model.SessionId);
			AddColumnValue("device_os", model.DeviceOs);
			AddColumnValue("device_type", model.DeviceType);
			AddColumnValue("screen_resolution", model.ScreenResolution);
			AddColumnValue("user_country", model.UserCountry);
		}
	}
}
