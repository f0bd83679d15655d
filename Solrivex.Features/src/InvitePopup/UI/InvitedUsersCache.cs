/*
 * Stores and loads a list of in-game friend names in the user's structured game config through
 * ILobbyService. The list is saved as one string under a fixed key, with the names joined by
 * "%#%". Loading fetches that key and splits the string on the same delimiter. Each call goes to
 * the service, and nothing is kept between calls.
 */
using Solrivex.Common.Services;
using Solrivex.Network.Api.Game.Dto;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using KeyValuePair = Solrivex.Network.Api.Game.Dto.KeyValuePair;

namespace Solrivex.Features.InvitePopup.UI
{
    public class InvitedUsersCache
    {
        private readonly ILobbyService _lobbyService;

        private const string STORAGE_KEY = "UserDataStorage";
        private const string SEND_FIRENDS_STORAGE_KEY = "SendFriendsUserDataStorage";
        private const string KEY_DELIMETER = "%#%";
        private bool IsCachedDataEmpty => _cachedStructuredData?.StructuredData == null ||
                                          !_cachedStructuredData.StructuredData.Any(kv => kv.Key == STORAGE_KEY);
        private UserGameConfigResponse _cachedStructuredData = null;

        public InvitedUsersCache(ILobbyService lobbyService)
        {
            _lobbyService = lobbyService;
        }

        public async Task<List<string>> GetInGameFriends()
        {
            var names = new List<string>();
            // Only the send-friends key is requested, and the first entry with that key is used.
            var request = new UserGameConfigRequest { StructuredDataKeys = new List<string> { SEND_FIRENDS_STORAGE_KEY } };
            var response = await _lobbyService.GetStructuredUserGameConfig(request).ConfigureAwait(false);
            // A missing data list, a missing entry or a null value all give an empty list.
            if (response.StructuredData != null)
            {
                var friendsString = response.StructuredData.Where(kv => kv.Key == SEND_FIRENDS_STORAGE_KEY).FirstOrDefault();
                if (friendsString != null && friendsString.Value != null)
                {
                    // Splitting keeps empty parts, so a stored empty string comes back as one
                    // empty name rather than an empty list. A name that contains the delimiter
                    // comes back as several names.
                    names = friendsString.Value.Split(new[] { KEY_DELIMETER }, StringSplitOptions.None).ToList();
                }
            }

            return names;
        }

        /// <summary>
        /// Sends only the send-friends entry, with the full list replacing the stored string.
        /// </summary>
        public async Task SaveCache(List<string> inGameNames)
        {
            var request = new UserGameConfigRequest();
            var inGameData = GetInGameData(inGameNames);
            request.StructuredData = new List<KeyValuePair> { inGameData };
            await _lobbyService.SaveStructuredUserGameConfig(request);
        }

        /// <summary>
        /// Joins the names with the delimiter and puts none after the last one. For example,
        /// ["ann", "bob"] gives "ann%#%bob", and an empty list gives an empty string.
        /// </summary>
        private KeyValuePair GetInGameData(List<string> names)
        {
            string uSrz = string.Empty;
            for (int i = 0; i < names.Count; i++)
            {
                uSrz += names[i];
                if (i < names.Count - 1)
                {
                    uSrz += KEY_DELIMETER;
                }
            }

            return new KeyValuePair() { Key = SEND_FIRENDS_STORAGE_KEY, Value = uSrz };
        }
    }
}
