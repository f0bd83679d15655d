/*
 * Static buffer for attribution data from advertisement providers. Each Add method turns its input
 * into a JSON string, appends it with the provider name under a lock, and raises
 * AttributionDataReceived. GetTrackingData drains the buffer in one locked step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;

namespace Solrivex.Common.Attribution
{
    public static class AttributionTracking
    {
        private static readonly List<AdvertisementProviderTrackableDataInfo> TrackingData = new List<AdvertisementProviderTrackableDataInfo>();
        /// <summary>
        /// The empty handler keeps the event non-null, so raising it needs no null check even when
        /// nothing has subscribed.
        /// </summary>
        public static event Action AttributionDataReceived = () => {
        };

        public static void AddJsonData(string attributionProvider, string jsonData)
        {
            lock (TrackingData)
            {
                TrackingData.Add(new AdvertisementProviderTrackableDataInfo { ProviderName = attributionProvider, Data = jsonData });
            }

            // The event is raised after the lock is released, so handlers can read or drain the
            // buffer.
            AttributionDataReceived();
        }

        /// <summary>
        /// The string is JSON-encoded and wrapped as the data field, so abc becomes {"data":
        /// "abc"}.
        /// </summary>
        public static void AddStringData(string attributionProvider, string data) => AddJsonData(attributionProvider, "{\"data\": " + JsonConvert.SerializeObject(data) + "}");
        public static void AddDictionary(string attributionProvider, Dictionary<string, object> data) => AddJsonData(attributionProvider, JsonConvert.SerializeObject(data));
        public static void AddDictionary(string attributionProvider, Dictionary<string, string> data) => AddJsonData(attributionProvider, JsonConvert.SerializeObject(data));

        public static List<AdvertisementProviderTrackableDataInfo> GetTrackingData()
        {
            lock (TrackingData)
            {
                // The copy and the clear happen under one lock, so each entry is returned by
                // exactly one drain.
                var result = TrackingData.ToList();
                TrackingData.Clear();
                return result;
            }
        }

        public static int GetDataCount()
        {
            lock (TrackingData)
            {
                return TrackingData.Count;
            }
        }
    }
}
