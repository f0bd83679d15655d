/*
 * Keeps client configuration properties as string key/value pairs, filled from server DTO lists by
 * UpdateProperties and read back as raw strings or converted to a requested type. Each access to
 * the dictionary locks on it. UpdateProperties merges values and stamps LastRefresh, then raises
 * PropertyChanged per changed value and finally PropertiesUpdated, all after the lock is released.
 * ResetData empties the store and resets LastRefresh to DateTime.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Authorization.Dto;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.Common.Services
{
    public class ClientProperties : IClientProperties, IRefreshSupport
    {
        /// <summary>
        /// Starting with empty handlers lets the events be invoked without a null check.
        /// </summary>
        public event Action<string, string, string> PropertyChanged = (_, __, ___) => { };

        public event Action PropertiesUpdated = () => { };

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ClientProperties");

        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

        public ClientProperties()
        {
            LastRefresh = DateTime.MinValue;
        }

        public DateTime LastRefresh { get; private set; }

        public void ResetData()
        {
            LastRefresh = DateTime.MinValue;
            lock (_properties) {
                _properties.Clear();
            }
        }

        /// <summary>
        /// With shouldRemove, keys absent from the list are deleted without raising
        /// PropertyChanged; a null list counts as empty, so every key is dropped.
        /// </summary>
        public void UpdateProperties(List<ClientConfigPropertyDTO> properties, bool shouldRemove = false)
        {
            properties = properties ?? new List<ClientConfigPropertyDTO>();

            LastRefresh = DateTime.Now;

            var changed = new List<Tuple<string, string, string>>();

            lock (_properties) {
                if (shouldRemove) {
                    var keysToRemove = new List<string>();
                    var existingProperties = properties.Select(p => p.Key).ToList();
                    foreach (var key in _properties.Keys) {
                        if (!existingProperties.Contains(key)) {
                            keysToRemove.Add(key);
                            Log.Info("Property dissapeared " + key);
                        }
                    }

                    foreach (var key in keysToRemove) {
                        _properties.Remove(key);
                    }
                }

                foreach (var p in properties) {
                    // Only existing keys with a different value count as changes, and new keys are
                    // added silently: with a=1 stored, incoming a=2 and b=3 raise only (a, 1, 2).
                    if (_properties.ContainsKey(p.Key) && _properties[p.Key] != p.Value) {
                        changed.Add(new Tuple<string, string, string>(p.Key, _properties[p.Key], p.Value));
                    }
                    _properties[p.Key] = p.Value;
                }
            }

            // Handlers run without the lock held, so they can read properties back.
            foreach (var change in changed) {
                Log.Info("Property changed {0}: {1} -> {2}", change.Item1, change.Item2, change.Item3);
                PropertyChanged(change.Item1, change.Item2, change.Item3);
            }

            PropertiesUpdated();
        }

        /// <summary>
        /// Returns def when the key is missing or conversion throws, logging the conversion error.
        /// </summary>
        public T Get<T>(string key, T def)
        {
            if (!KeyExists(key)) {
                return def;
            }

            try {
                return Get<T>(key);
            }
            catch (Exception exc) {
                Log.Error("Error during converting property to type " + typeof(T).Name, exc);
                return def;
            }
        }

        public bool KeyExists(string key)
        {
            lock (_properties) {
                return _properties.ContainsKey(key);
            }
        }

        /// <summary>
        /// A null value throws on ToString, and a later UpdateProperties with shouldRemove deletes
        /// local keys the server list lacks.
        /// </summary>
        public void SetLocal<T>(string key, T value)
        {
            lock (_properties) {
                _properties[key] = value.ToString();
            }
        }

        /// <summary>
        /// A missing key throws KeyNotFoundException here and in both Get overloads below.
        /// </summary>
        public string this[string key] {
            get {
                lock (_properties) {
                    return _properties[key];
                }
            }
        }

        public string Get(string key)
        {
            return this[key];
        }

        public T Get<T>(string key)
        {
            lock (_properties) {
                var stringValue = _properties[key];
                return Diff.ConvertString<T>(stringValue);
            }
        }
    }
}
