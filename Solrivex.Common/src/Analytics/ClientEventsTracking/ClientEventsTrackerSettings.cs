/*
 * Reads the event-tracking options from the client properties and exposes them as typed values,
 * each key falling back to a built-in default. The constructor loads once and then subscribes to
 * property updates, so every later update reloads all values and raises SettingsUpdated. The
 * formatter and tracker listen to that event to refresh their column list and flush limits. The
 * upload URL comes from the properties when present and is then saved to the URL storage;
 * otherwise the stored URL, or the default, is used.
 */
using System;
using Solrivex.Common.Services;

namespace Solrivex.Common.Analytics.ClientEventsTracking
{
	public class ClientEventsTrackerSettings : IClientEventsTrackerSettings, IDisposable
	{
		/// <summary>
		/// Starts with an empty handler, so raising it needs no null check even when nothing is
		/// subscribed.
		/// </summary>
		public event Action SettingsUpdated = () => { };

		private readonly IClientProperties _clientProperties;
		private readonly IEventsUrlStorage _urlStorage;

		public ClientEventsTrackerSettings(IClientProperties clientProperties, IEventsUrlStorage urlStorage)
		{
			_clientProperties = clientProperties;
			_urlStorage = urlStorage;
			OnPropertiesUpdated();
			_clientProperties.PropertiesUpdated += OnPropertiesUpdated;
		}

		private void OnPropertiesUpdated()
		{
			// Each key falls back to its default when the client properties do not define it.
			Enabled = Get("eventLogging.enabled", true);
			// Read as seconds: the default 60 gives a one-minute flush timer in the tracker, and 0
			// or less turns timed flushing off there.
			FlushPeriod = TimeSpan.FromSeconds(Get("eventLogging.timeRate", 60));
            UploadTimeout = TimeSpan.FromSeconds(Get("eventLogging.uploadTimeoutSeconds", 2));
            FormatString = Get("eventLogging.scheme", "user_id,funnel_id,session_id,event_ts,game_id,platform_id,network_id,sn_user_id,device_identifier,connection_type,device_os,device_type,browser,screen_resolution,server_id,user_level,user_xp,user_balance,login_number,event_type,event_name,event_value,event_initiator,event_initiator_id,feature_id,subfeature,additional_params,first_login,client_version,tx_id,cheat_user,appsflyer_device_id,unique_device_id,funnel_sequence,user_tier");
			// The default flush size equals the per-upload cap, so a size-triggered flush fits in
			// one request.
			FlushSize = Get("eventLogging.bufferSize", MaxContentSize);
			ServiceUrl = GetUploadUrl("https://client-events.example/uploadMultipartServlet");
			// Raised after every field is set, so listeners never see a half-updated state.
			SettingsUpdated();
		}

		public TimeSpan FlushPeriod { get; private set; }
		public TimeSpan UploadTimeout { get; private set; }
		public int FlushSize { get; private set; }
		public string ServiceUrl { get; private set; }
		public string FormatString { get; private set; }
		public bool Enabled { get; private set; }        

        public char Separator => '\n';
		/// <summary>
		/// 128 * 1024 = 131072 bytes; the tracker caps each upload stream at this length.
		/// </summary>
		public int MaxContentSize => 128 * 1024;

		private string GetUploadUrl(string defValue)
		{
			if(_clientProperties.KeyExists("eventLogging.url"))
			{
				var value = _clientProperties.Get("eventLogging.url");
				_urlStorage.StoreUrl(value);
				return value;
			}
			return _urlStorage.GetUrl(defValue);
		}

		private T Get<T>(string key, T defaultValue)
		{
            if (_clientProperties.KeyExists(key)) 
                return _clientProperties.Get<T>(key);
			return defaultValue;
		}


		public void Dispose()
		{
			_clientProperties.PropertiesUpdated -= OnPropertiesUpdated;
		}
	}
}
