using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Features.Common;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// Client properties as the server's client config hands them out: a key either has a value
    /// or the caller's default applies.
    /// </summary>
    class MapClientProperties : IClientProperties
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public event Action PropertiesUpdated = () => { };

        public string this[string key] => Get(key);
        public string Get(string key) => _values.TryGetValue(key, out var v) ? Convert.ToString(v) : null;
        public T Get<T>(string key) => Get(key, default(T));
        public T Get<T>(string key, T def) => _values.TryGetValue(key, out var v) ? (T)Convert.ChangeType(v, typeof(T)) : def;
        public bool KeyExists(string key) => _values.ContainsKey(key);
        public void SetLocal<T>(string key, T value) => _values[key] = value;
    }

    /// <summary>
    /// The user-update and app-resume watchers, which the services register with on start.
    /// </summary>
    class Watchers : IUserUpdateWatcher, IAppResumeWatcher
    {
        public readonly List<object> Listeners = new List<object>();

        public void RegisterListener(IUserSafeUpdateListener listener) => Listeners.Add(listener);
        public void UnregisterListener(IUserSafeUpdateListener listener) => Listeners.Remove(listener);
        public void RegisterListener(IAppResumeListener listener) => Listeners.Add(listener);
        public void UnregisterListener(IAppResumeListener listener) => Listeners.Remove(listener);
    }
}
