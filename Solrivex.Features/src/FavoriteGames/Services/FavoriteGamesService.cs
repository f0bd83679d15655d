/*
 * Decides whether the favorite games feature and its welcome popup apply. It keeps a per-user
 * "shown" flag for the popup in the settings store "FavoriteGamesWelcomePopup", section "IsShown",
 * keyed by user id. Availability needs both a client property and at least one favorite game in
 * the default room. The lobby scroll node is assigned from outside.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Features.FavoriteGames.Services
{
    public class FavoriteGamesService : IFavoriteGamesService
    {
        private const string FavoriteGamesWelcome = "FavoriteGamesWelcomePopup";
        private const string IsShown = "IsShown";

        private readonly IClientProperties _clientProperties;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly ISettingsManager _settingsManager;
        private readonly IUserInfoHolder _userInfoHolder;

        public FavoriteGamesService(IClientProperties clientProperties
            , ILobbyArenaHolder lobbyArenaHolder
            , ISettingsManager settingsManager
            , IUserInfoHolder userInfoHolder)
        {
            _clientProperties = clientProperties;
            _lobbyArenaHolder = lobbyArenaHolder;
            _settingsManager = settingsManager;
            _userInfoHolder = userInfoHolder;
        }

        /// <summary>
        /// This is assigned from outside, and SetToFavoriteGamesPage does nothing while it is null.
        /// </summary>
        public IGamesScroll LobbyScrollNode { get; set; }

        public void SetToFavoriteGamesPage()
        {
            if (LobbyScrollNode == null)return;
            LobbyScrollNode.ScrollToPage(1);
        }

        public bool FavoriteGamesIsAvailable()
        {
            // The property defaults to false, so a missing property keeps the feature off.
            var featureFavoriteGamesEnabled = _clientProperties.Get("favoriteGames.enabled", false);
            var defaultRoom = _lobbyArenaHolder.GetDefaultRoom();
            // A null or empty favorites list makes the feature unavailable even when the property
            // is true.
            return featureFavoriteGamesEnabled && defaultRoom.FavoriteGames != null && defaultRoom.FavoriteGames.Count > 0;
        }

        public bool WelcomePopupIsEnabled => _clientProperties.Get("favoriteGames.welcomePopupEnabled",false);

        /// <summary>
        /// A missing store or section reads as "not shown", and so does a user id with no entry.
        /// Only a stored true counts as shown.
        /// </summary>
        public bool WelcomePopupIsShownForCurrentUser()
        {
            var store = _settingsManager.GetSettingsStore(FavoriteGamesWelcome);
            var section = store?.GetSection(IsShown);
            if (section == null) 
                return false;
            
            var currentUserId = _userInfoHolder.User.UserId;
            return section.KeyExists(currentUserId) && section.Get<bool>(currentUserId);
        }

        /// <summary>
        /// If the store or section is missing, nothing is saved. WelcomePopupIsShownForCurrentUser
        /// then keeps returning false, and the popup may appear again.
        /// </summary>
        public void MakeWelcomePopupIsShownForCurrentUser()
        {
            var store = _settingsManager.GetSettingsStore(FavoriteGamesWelcome);
            var section = store?.GetSection(IsShown);
            if (section == null) 
                return;
            
            var currentUserId = _userInfoHolder.User.UserId;
            section.Set(currentUserId, true);
        }
    }
}
