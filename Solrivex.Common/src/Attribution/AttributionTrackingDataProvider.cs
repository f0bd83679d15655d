/*
 * Decides which buffered attribution entries are sent, using a per-provider tracking frequency and
 * two records of past sends. GetTrackingData drains the static AttributionTracking buffer and
 * keeps the entries that ShouldTrack allows. It marks each kept provider as tracked, both in the
 * persistent AttributionTracking settings section and in an in-memory session set. Once
 * authorization has a result, the frequency comes from client properties and is copied into the
 * AttributionTrackingFrequency section; before that it is read back from that section.
 * ReturnTrackingData undoes the marks for entries whose send failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Common.Attribution
{
    public class AttributionTrackingDataProvider : IAttributionTrackingDataProvider
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AttributionTrackingDataProvider>();
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IClientProperties _clientProperties;
        private readonly Settings.ISettingsSection _settingsSection;
        private readonly Settings.ISettingsSection _settingsSectionFrequency;
        /// <summary>
        /// Providers whose frequency this instance has already copied to settings; the copy is
        /// written at most once per provider here.
        /// </summary>
        private readonly HashSet<string> _savedProviderSettings = new HashSet<string>();
        /// <summary>
        /// Providers sent since this instance was created. The set lives only in memory and starts
        /// empty with each instance, which is what lets OncePerSession send again.
        /// </summary>
        private readonly HashSet<string> _sessionHistory = new HashSet<string>();

        public AttributionTrackingDataProvider(ISettingsManager settingsManager, IAuthorizationHolder authorizationHolder, IClientProperties clientProperties)
        {
            _authorizationHolder = authorizationHolder;
            _clientProperties = clientProperties;
            _settingsSection = settingsManager.GetMainSection("AttributionTracking");
            _settingsSectionFrequency = settingsManager.GetMainSection("AttributionTrackingFrequency");
        }

        public List<AdvertisementProviderTrackableDataInfo> GetTrackingData()
        {
            var trackingData = AttributionTracking.GetTrackingData();
            var filtered = new List<AdvertisementProviderTrackableDataInfo>();
            // Entries that ShouldTrack rejects are dropped, because the drain has already removed
            // them from the buffer.
            foreach (var data in trackingData)
            {
                if (ShouldTrack(data.ProviderName))
                {
                    filtered.Add(data);
                    // Marking happens inside the loop, so a second entry for the same provider in
                    // one drain is judged as already tracked. With OncePerSession that entry is
                    // dropped; with EveryTime both are kept.
                    MarkTracked(data.ProviderName);
                }
            }

            return filtered;
        }

        /// <summary>
        /// Unmarks each provider and puts its data back in the buffer, so the next drain passes it
        /// again.
        /// </summary>
        public void ReturnTrackingData(List<AdvertisementProviderTrackableDataInfo> trackingData)
        {
            foreach (var data in trackingData)
            {
                // These are the same locks MarkTracked takes, so a mark and an unmark of one
                // provider do not interleave.
                lock (_settingsSection)
                {
                    _settingsSection.DeleteKey(data.ProviderName);
                }

                lock (_sessionHistory)
                {
                    _sessionHistory.Remove(data.ProviderName);
                }

                // Each re-added entry raises AttributionDataReceived once.
                AttributionTracking.AddJsonData(data.ProviderName, data.Data);
            }
        }

        private bool ShouldTrack(string providerName)
        {
            // A provider with no installation marker always passes, whatever its frequency.
            if (!WasTrackedInInstallation(providerName))
            {
                return true;
            }

            var trackingFrequency = GetFrequency(providerName);
            switch (trackingFrequency)
            {
                case TrackingFrequency.OncePerInstallation:
                    // The provider already has a marker by this point, so OncePerInstallation
                    // returns false.
                    return !WasTrackedInInstallation(providerName);
                case TrackingFrequency.OncePerSession:
                    return !WasTrackedInSession(providerName);
                case TrackingFrequency.EveryTime:
                    return true;
                default:
                    // Reached only for a TrackingFrequency value outside the three handled cases.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private TrackingFrequency GetFrequency(string providerName)
        {
            TrackingFrequency frequency;
            // The client-property frequency is used only once authorization has produced a result.
            // Before that, the copy saved in settings is used.
            if (_authorizationHolder.GetAutorizationResult() != null)
            {
                frequency = GetFrequencyFromClientProperty(providerName);
                // The copy is written once per provider per instance. A failed write is logged and
                // tried again on the next call, because the provider is not added to the set.
                if (!_savedProviderSettings.Contains(providerName))
                {
                    try
                    {
                        _settingsSectionFrequency.Set(providerName, frequency.GetDescription());
                        _savedProviderSettings.Add(providerName);
                    }
                    catch (Exception e)
                    {
                        Log.Info("Error saving frequency from client properties to settings", e);
                    }
                }
            }
            else
            {
                frequency = GetFrequencyFromSettings(providerName);
            }

            return frequency;
        }

        private void MarkTracked(string providerName)
        {
            lock (_settingsSection)
            {
                // Only the key's presence counts as the installation marker; the empty value is
                // never read.
                _settingsSection.Set(providerName, "");
            }

            lock (_sessionHistory)
            {
                _sessionHistory.Add(providerName);
            }
        }

        private bool WasTrackedInInstallation(string providerName)
        {
            lock (_settingsSection)
            {
                return _settingsSection.KeyExists(providerName);
            }
        }

        private bool WasTrackedInSession(string providerName)
        {
            lock (_sessionHistory)
            {
                return _sessionHistory.Contains(providerName);
            }
        }

        private TrackingFrequency GetFrequencyFromSettings(string providerName)
        {
            // Reads from the frequency section with the provider key, defaulting to
            // OncePerInstallation when absent.
            var frequencyString = _settingsSectionFrequency.GetSafe(providerName, TrackingFrequency.OncePerInstallation.GetDescription());
            return TrackingFrequencyFromString(frequencyString);
        }

        private TrackingFrequency GetFrequencyFromClientProperty(string providerName)
        {
            // An absent property gives the OncePerInstallation description.
            var frequencyString = _clientProperties.Get(AttributionTrackingConstants.ClientProperties.Frequency(providerName), TrackingFrequency.OncePerInstallation.GetDescription());

            return TrackingFrequencyFromString(frequencyString);
        }

        private static TrackingFrequency TrackingFrequencyFromString(string propertyValue)
        {
            try
            {
                // A value that matches no description is logged and falls back to
                // OncePerInstallation.
                return propertyValue.GetValueFromDescription<TrackingFrequency>();
            }
            catch (Exception e)
            {
                Log.Info("Error parsing tracking frequency " + propertyValue, e);
                return TrackingFrequency.OncePerInstallation;
            }
        }
    }
}
