/*
 * Stores string items for the current user and game in the "MF" settings section. It namespaces
 * each key as "userId:gameId:key". Reads return null for absent keys; writes reject empty keys or
 * values and can either overwrite or refuse an existing item.
 */
using System;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using MinigameEngine.Components;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository
{
    internal class ClientDataRepositoryProvider : GameComponentProvider, IStorageRepositoryProvider
    {
        private const string RepName = "MF";

        private readonly Solrivex.Common.Settings.ISettingsSection _section;
        private readonly string _userId;
        private readonly string _gameId;

        public ClientDataRepositoryProvider(ServiceContainer container, bool withUserId = true, bool withGameId = true) : base(container)
        {
            var settingsManager = container.GetService<ISettingsManager>();

            // The same name selects both the settings store and the section inside it.
            var settingsStore = settingsManager.GetSettingsStore(RepName);
            _section = settingsStore.GetOrAddSection(RepName);

            // Turning off either flag leaves that key part empty rather than dropping it, so the
            // colons stay in place.
            _userId = withUserId ? UserInfoHolder.UserId : string.Empty;
            _gameId = withGameId ? container.GetService<IGameParams>().GameId : string.Empty;
        }

        public void CreateItem(string key, string value, bool isUpdateMode = true)
        {
            ValidateKeyValue(key, value);

            // Values can never be stored empty, so a null read reliably means the key is absent.
            if (ReadItem(key) != null)
            {
                if (isUpdateMode)
                {
                    DeleteItem(key);
                }
                else
                {
                    // With isUpdateMode false, an existing item is left untouched and the call
                    // fails.
                    throw new ItemPresentClienRepositoryException("Such item is present");
                }
            }

            var keyFull = GetFullKey(key);
            _section.Set(keyFull, value);
        }

        public string ReadItem(string key)
        {
            var keyFull = GetFullKey(key);
          
            return _section.KeyExists(keyFull) ? _section.Get(keyFull) : null;
        }

        public void DeleteItem(string key)
        {
            var keyFull = GetFullKey(key);
            _section.DeleteKeyIfExist(keyFull);
        }

        private string GetFullKey(string key)
        {
            // For user "u1", game "g7" and key "fsType" this gives "u1:g7:fsType"; with withUserId
            // false it gives ":g7:fsType".
            return $"{_userId}:{_gameId}:{key}";
        }

        private void ValidateKeyValue(string key, string value)
        {
            // Both checks throw ArgumentNullException, even for an empty string rather than a null
            // one.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException(nameof(key), "Key is Null or Empty");
            }

            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException(nameof(value), "Value is Null or Empty");
            }
        }
    }
}
