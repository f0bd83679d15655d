/*
 * Builds one analytics row for the "advertisement" table. The constructor records the provider,
 * the action, a UTC timestamp and a unique id. FillEventModel adds user, game, session and device
 * columns from the shared client event model, after the base class has filled that model.
 */
using System;
using Solrivex.Common.Analytics.ClientEventsTracking;

namespace SlotTestEngine
{
	public class AnalyticAdsEvent: SlotOnlyBaseClientEvent
	{
		public const string TableNameKey = "advertisement";
		readonly DateTime _spinTime;

		public AnalyticAdsEvent(
			string providerName,
			string eventType):
		base(TableNameKey, providerName, eventType)
		{
			_spinTime = DateTime.Now.ToUniversalTime();
			// A GUID with its four hyphens removed, which leaves 32 hex digits, gives each event
			// its own id.
			var uniqueId = Guid.NewGuid ().ToString ().Replace ("-", "");

			AddColumnValue("Provider", providerName);
			AddColumnValue("event_ts", _spinTime);
			AddColumnValue("ads_action", eventType);
			AddColumnValue("unique_id", uniqueId);
		}

		public override void FillEventModel(ref ClientEventModel model)
		{
			base.FillEventModel(ref model);

			AddColumnValue("user_id", model.DeviceId);
			AddColumnValue("game_id", Convert.ToInt64(model.GameId));
			AddColumnValue("session_id", model.SessionId);
			AddColumnValue("device_os", model.DeviceOs);
			AddColumnValue("device_type", model.DeviceType);
			AddColumnValue("connection_type", model.ConnectionType);
			AddColumnValue("screen_resolution", model.ScreenResolution);
			AddColumnValue("user_country", model.UserCountry);
		}
	}
}
