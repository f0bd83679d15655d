/*
 * Serves string properties, optionally converted to another type, from the global properties
 * service's response. The key-value dictionary is built on first access and reused afterwards. The
 * service must finish initializing before that first access, because its GetResponse throws
 * otherwise; WaitForInitializationIfNeeded returns that initialization task for callers to await.
 * Every read of the dictionary takes the same lock as its creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using MetroLog;

namespace Solrivex.Common.GlobalProperties
{
    public class GlobalProperties : IGlobalProperties
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GlobalProperties");

        private readonly IGlobalPropertiesService _globalPropertiesService;

        private Dictionary<string, string> _properties = null;

        private readonly object _syncLock = new object();

        public GlobalProperties(IGlobalPropertiesService globalPropertiesService)
        {
            _globalPropertiesService = globalPropertiesService;
        }

        /// <summary>
        /// If GetResponse throws, _properties stays null and the next access tries again. A null
        /// property list gives an empty dictionary, and ToDictionary throws on duplicate keys.
        /// </summary>
        private void InitResponse()
        {
            lock (_syncLock)
            {
                if (_properties != null) return;
                _properties = ( _globalPropertiesService.GetResponse().Properties ?? new List<Solrivex.Network.Api.Authorization.Dto.ClientPropertyDTO>() ).ToDictionary(item => item.Key, item => item.Value);
            }
        }


        /// <summary>
        /// A missing key and a failed conversion both give def; only the conversion failure is
        /// logged.
        /// </summary>
        public T Get<T>(string key, T def)
        {
            if (!KeyExists(key)) return def;
            try
            {
                return Get<T>(key);
            }
            catch (Exception e)
            {
                Log.Error("Error during converting property to type " + typeof(T).Name, e);
                return def;
            }
        }

        public bool KeyExists(string key)
        {
            InitResponse();
            lock (_syncLock)
            {
                return _properties.ContainsKey(key);
            }
        }

        public System.Threading.Tasks.Task WaitForInitializationIfNeeded()
        {
            return _globalPropertiesService.InitializationTask;
        }

        /// <summary>
        /// A missing key throws KeyNotFoundException, unlike the Get overload that takes a default.
        /// </summary>
        public string this[string key]
        {
            get
            {
                InitResponse();
                lock (_syncLock)
                {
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
            InitResponse();
            lock (_syncLock)
            {
                var res = _properties[key];
                return Diff.ConvertString<T>(res);
            }
        }
    }
}
