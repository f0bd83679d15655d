/*
 * Stores string items in the same "MF" settings section as ClientDataRepositoryProvider. It
 * namespaces keys by user only, as "userId:key", so the same key reads the same value from any
 * game. Create, read and delete behave exactly like the per-game repository: null on absence,
 * validation of empty input, optional overwrite.
 */
using System;
using Solrivex.Common.Network.Exceptions;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using MinigameEngine.Components;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository
{
    internal class CommonClientDataRepositoryProvider : GameComponentProvider, IStorageRepositoryProvider
    {
        private const string RepName = "MF";

        private readonly Solrivex.Common.Settings.ISettingsSection _section;
        private readonly string _userId;

        public CommonClientDataRepositoryProvider(ServiceContainer container, bool withUserId = true, bool withGameId = true) : base(container)
        {
            var settingsManager = container.GetService<ISettingsManager>();

            var settingsStore = settingsManager.GetSettingsStore(RepName);
            _section = settingsStore.GetOrAddSection(RepName);

            // When withUserId is false, keys become ":key" for every user.
            _userId = withUserId ? UserInfoHolder.UserId : string.Empty;
        }

        public void CreateItem(string key, string value, bool isUpdateMode = true)
        {
            ValidateKeyValue(key, value);

            // ReadItem returns null only when the key is absent, because empty values are rejected
            // on write.
            if (ReadItem(key) != null)
            {
                if (isUpdateMode)
                {
                    DeleteItem(key);
                }
                else
                {
                    // Refuses to replace an existing item when update mode is off.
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
            // For user "u1" and key "fsType" this gives "u1:fsType"; no game id is included.
            return $"{_userId}:{key}";
        }

        private void ValidateKeyValue(string key, string value)
        {
            // Null and empty strings both throw ArgumentNullException.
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
