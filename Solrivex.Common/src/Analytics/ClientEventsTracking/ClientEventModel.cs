/*
 * Holds one client event as plain public string fields. The tracker gets a model from the event
 * model factory, and each event fills in its own values through FillEventModel. The formatter then
 * reads the fields by scheme name to write one CSV row, and any field left null is written as an
 * empty column.
 */
namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	/// <summary>
	/// Every field is a string so the formatter can write it without conversion.
	/// </summary>
	public class ClientEventModel
	{
		public string UserId;
		public string FunnelId;
		public string SessionId;
		public string EventTs;
		public string GameId;
		public string PlatformId;
		public string NetworkId;
		public string SocialNetworkUserId;
		public string DeviceId;
		public string DeviceOs;
		public string DeviceType;
		public string Browser;
		public string ScreenResolution;
		public string ServerId;
		public string UserLevel;
		public string UserXp;
		public string UserBalance;
		public string LoginNumber;
		public string EventType;
		public string EventName;
		public string EventValue;
		public string EventInitiator;
		public string EventInitiatorId;
		public string FeatureId;
		public string Subfeature;
		public string AdditionalParams;
		public string FirstLogin;
		public string ConnectionType;
		public string ClientVersion;
		public string TransactionId;
		/// <summary>
		/// Values are stored unchecked; commas and line breaks in them are only replaced when the
		/// formatter writes the row.
		/// </summary>
		public string CheatUser;
		public string AppsflyerDeviceId;
		public string UniqueDeviceId;
		public string FunnelSequence;
		public string UserTier;
		public string UserCountry;
	}
}
