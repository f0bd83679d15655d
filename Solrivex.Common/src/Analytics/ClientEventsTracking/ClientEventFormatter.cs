/*
 * Turns a ClientEventModel into one comma-separated record and appends the configured separator.
 * The settings' format string is a comma-separated list of column names that picks which model
 * fields appear and in what order. The column list is re-read whenever the settings raise
 * SettingsUpdated. Both that refresh and formatting lock on the settings object, so a record is
 * never built while the list is being replaced. Dispose detaches the formatter from the settings
 * event.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Solrivex.Common.Services;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
    public class ClientEventFormatter : IClientEventFormatter, IDisposable
    {
        /// <summary>
        /// Read once in the constructor, so later changes to the separator in the settings do not
        /// reach an existing formatter.
        /// </summary>
        private readonly char _separator;
        private readonly IClientEventsTrackerSettings _settings;
        /// <summary>
        /// Empty until a non-null format string arrives; with no columns, a formatted event is just
        /// the separator.
        /// </summary>
        private string[] _parameters = new string[0];

        /// <summary>
        /// Column names are matched exactly by the default string comparer, so case and any spaces
        /// left around commas in the format string must match. An unknown name still yields an
        /// empty column, which keeps the column positions stable.
        /// </summary>
        private readonly Dictionary<string, Func<ClientEventModel, string>> _parametersMap =
            new Dictionary<string, Func<ClientEventModel, string>>
            {
                {"user_id", p => p.UserId},
                {"funnel_id", p => p.FunnelId},
                {"session_id", p => p.SessionId},
                {"event_ts", p => p.EventTs},
                {"game_id", p => p.GameId},
                {"platform_id", p => p.PlatformId},
                {"network_id", p => p.NetworkId},
                {"sn_user_id", p => p.SocialNetworkUserId},
                {"device_identifier", p => p.DeviceId},
                {"device_os", p => p.DeviceOs},
                {"device_type", p => p.DeviceType},
                {"browser", p => p.Browser},
                {"screen_resolution", p => p.ScreenResolution},
                {"server_id", p => p.ServerId},
                {"user_level", p => p.UserLevel},
                {"user_xp", p => p.UserXp},
                {"user_balance", p => p.UserBalance},
                {"login_number", p => p.LoginNumber},
                {"event_type", p => p.EventType},
                {"event_name", p => p.EventName},
                {"event_value", p => p.EventValue},
                {"event_initiator", p => p.EventInitiator},
                {"event_initiator_id", p => p.EventInitiatorId},
                {"feature_id", p => p.FeatureId},
                {"subfeature", p => p.Subfeature},
                {"additional_params", p => p.AdditionalParams},
                {"first_login", p => p.FirstLogin},
                {"connection_type", p => p.ConnectionType},
	            {"client_version", p => p.ClientVersion},
	            {"tx_id", p => p.TransactionId},
	            {"cheat_user", p => p.CheatUser},
	            {"appsflyer_device_id", p => p.AppsflyerDeviceId},
	            {"unique_device_id", p => p.UniqueDeviceId},
	            {"funnel_sequence", p => p.FunnelSequence},
	            {"user_tier", p => p.UserTier}
				};

        public ClientEventFormatter(IClientEventsTrackerSettings settings)
        {
            _settings = settings;
            _separator = _settings.Separator;
            OnSettingsUpdated();
            _settings.SettingsUpdated += OnSettingsUpdated;
        }

        private void OnSettingsUpdated()
        {
            // Shares its lock with FormatEvent, so a record is always formatted with one complete
            // column list.
            lock (_settings)
            {
                // A null format string keeps the previous column list; on the very first call that
                // leaves _parameters empty.
                if (_settings.FormatString != null) _parameters = _settings.FormatString.Split(',');
            }
        }

        public string FormatEvent(ClientEventModel eventModel)
        {
            lock (_settings)
            {
                var result = new StringBuilder();
                // Each value is written followed by a comma. For example, format
                // "user_id,foo,event_name" with UserId "42" and EventName "spin" builds
                // "42,,spin," before the trailing comma is trimmed.
                foreach (var param in _parameters)
                {
                    if (_parametersMap.TryGetValue(param, out var tostr)) {
                        AppendToString(result, tostr(eventModel));
                    } else
                    {
                        AppendToString(result, string.Empty);
                    }
                }

                if (result.Length > 0) result.Remove(result.Length - 1, 1); // removes last ','
                // The separator is appended even when there are no columns, so every call produces
                // a terminated record.
                result.Append(_separator);

                return result.ToString();
            }
        }

        private void AppendToString(StringBuilder sb, string value)
        {
            // Null becomes an empty column. A comma would start a new column and a line break
            // would start a new record, so "1,5" becomes "1.5" and "a\nb" becomes "a b".
            sb.Append((value ?? string.Empty).Replace(',', '.').Replace('\r', ' ').Replace('\n', ' '));
            sb.Append(",");
        }

        public void Dispose()
        {
            // Without this, the settings object would keep calling back into, and holding, a
            // disposed formatter.
            _settings.SettingsUpdated -= OnSettingsUpdated;
        }
    }
}
