using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Authorization.Dto;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Remote config values with local overrides, read by string key.
    /// </summary>
    public interface IClientProperties: IRefreshSupport
    {
        /// <summary>
        /// Update all properties back from remote config.
        /// All properties, that not provided in updated list, will be removed locally,
        /// because it is right when we remove this property from remote config.
        /// This update behaviour can be controlled by shouldRemove parameter.
        /// </summary>
        void UpdateProperties(List<ClientConfigPropertyDTO> properties, bool shouldRemove = true);

        /// <summary>
        /// Raised per changed key; the three strings are passed by the implementation.
        /// </summary>
        event Action<string, string, string> PropertyChanged;

        /// <summary>
        /// Fires when the client config has assigned its properties.
        /// </summary>
        event Action PropertiesUpdated;

        /// <summary>
        /// Same lookup as Get(key).
        /// </summary>
        string this[string key] { get; }
        string Get(string key);
        T Get<T>(string key);
        /// <summary>
        /// Returns def when the key is missing.
        /// </summary>
        T Get<T>(string key, T def);
        bool KeyExists(string key);
        /// <summary>
        /// Stores a value locally only; a later UpdateProperties with shouldRemove can drop it.
        /// </summary>
        void SetLocal<T>(string key, T value);
    }
}
