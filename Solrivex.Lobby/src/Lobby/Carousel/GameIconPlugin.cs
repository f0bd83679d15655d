/*
 * Supplies a tile scroll with game icons built from the lobby's default room and keeps them in
 * step with lobby and user changes. CreateIconFactory turns the room's games, minus an exclusion
 * list, and its favorite games into GameIconModels that the icon model creator fills. A lobby
 * change, or a change in the user's level, raises UpdateNeeded with a null argument. UpdateIfCan
 * then tries to push a new tile model into the existing TileGameIconView instances instead of
 * recreating them. The constructor subscribes to both holders, and Dispose removes both handlers.
 */
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;
using System;
using Solrivex.Common.Services;
using Solrivex.Features.GameIconsScroll;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Network.Api.Game.Dto;
using Pulse;
using Pulse.Events;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class GameIconPlugin : ITileScrollPlugin
    {
        protected readonly IViewFactory ViewFactory;
        protected readonly ILobbyArenaHolder LobbyArenaHolder;

        private readonly IIconModelCreator _iconModelCreator;
        private readonly IUserInfoHolder _userInfoHolder;

        /// <summary>
        /// Level seen at the last refresh. It stays 0 when no user is loaded at construction, so
        /// the first loaded user with a nonzero level triggers an update.
        /// </summary>
        private int   _lastLevel = 0;
        
        /// <summary>
        /// Starts as an empty handler, so raising it with no subscribers does not throw.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = c => { };
        public GameIconPlugin(IViewFactory viewFactory, ILobbyArenaHolder lobbyArenaHolder, IIconModelCreator iconModelCreator, IUserInfoHolder userInfoHolder)
        {
            ViewFactory = viewFactory;
            LobbyArenaHolder = lobbyArenaHolder;
            _iconModelCreator = iconModelCreator;
            _userInfoHolder = userInfoHolder;

            if(_userInfoHolder.User != null)
                _lastLevel = _userInfoHolder.User.Level;

            _userInfoHolder.UserChanged += OnUserChanged;
            LobbyArenaHolder.LobbyChanged += OnLobbyChanged;
        }

        protected void OnLobbyChanged()
        {
            UpdateNeeded(null);
        }
        /// <summary>
        /// Does nothing while no user is loaded.
        /// </summary>
        private void OnUserChanged()
        {
            // Example: with _lastLevel 5, a change that keeps level 5 is ignored, while level 6
            // stores 6 and raises UpdateNeeded once.
            if (_userInfoHolder.User != null && _userInfoHolder.User.Level != _lastLevel)
            {
                _lastLevel = _userInfoHolder.User.Level;      
                UpdateNeeded(null);

            }
        }

        public virtual ITileIconFactory CreateIconFactory()
        {

            return new GameIconIconFactory(CreateModels(), CreateFavoriteModels());
        }

        public bool UpdateIfCan(TileModel newModel, List<BaseNode> currentViews)
        {
            // Succeeds only when every incoming game can be matched to an existing view by model
            // Id and size. When false is returned, views matched before the miss have already been
            // given their new data.
            var iconViews = currentViews.OfType<TileGameIconView>().ToList();
            var imcomingGames = newModel.Pages.SelectMany(p => p.Icons).OfType<TileIconGame>().ToList();

            // A different number of views and games cannot be reconciled by updating views in
            // place.
            if (iconViews.Count != imcomingGames.Count)
                return false;

            // Keys are anonymous objects compared by value, so the text of the view's ItemSize
            // must equal the model's SizeType string to match. Views sharing a key form one group,
            // and all of them receive the data.
            var iconViewsLookup = iconViews.ToLookup(view => new { view.GameModel.Id, SizeType = view.ItemSize.ToString() });

            foreach (var game in imcomingGames)
            {
                var gameModel = game.Model;
                var key = new { gameModel.Id, gameModel.SizeType };
                var models = iconViewsLookup.FirstOrDefault(g => key.Equals(g.Key));

                if (models == null)
                    return false;

                foreach (var gameIconModel in models)
                {
                    gameIconModel.ScheduleSetData(game.Model);
                }
            }

            return true;
        }

        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            var view = CreateIconView();
            // The view is initialized before its data is set. tileIcon must be a TileIconGame or
            // the cast throws.
            view.Initialize();
            ((ITileGameIconView)view).SetData(((TileIconGame)tileIcon).Model);
            return view;
        }

        
        protected virtual Node CreateIconView()
        {
            // The "game_scroll" hint is reported with every click, long tap, swipe and video event
            // from the view.
            return ViewFactory.CreateView<TileGameIconView>().WithPlaceHint("game_scroll");
        }

        private List<GameIconModel> CreateModels()
        {
            var games = GetMachines();
            return CreateIconModelsForMachines(games);
        }
        
        private List<GameIconModel> CreateFavoriteModels()
        {
            var firstRoom = LobbyArenaHolder.GetDefaultRoom();
            var favoriteGames = new List<Machine>();
            // A room with no favorites yields an empty favorite list rather than failing.
            if (firstRoom.FavoriteGames != null)
            {
                favoriteGames.AddRange(firstRoom.FavoriteGames);
            }
            return CreateIconModelsForFavoriteMachines(favoriteGames);
        }

        protected virtual IList<Machine> GetMachines()
        {
            var firstRoom = LobbyArenaHolder.GetDefaultRoom();
            // Copied into a new list, so removing excluded machines leaves the room's own Games
            // list untouched.
            IList<Machine> machines = new List<Machine>(firstRoom.Games);
            string[] gamesForExcluding =
                {
                    "10100"
                };
            
            foreach (var gameId in gamesForExcluding)
            {
                // Only the first machine with a matching Id is removed for each excluded entry.
                var machineForExcluding = machines.FirstOrDefault(e => e.Id == gameId);
                if (machineForExcluding != null)
                    machines.Remove(machineForExcluding);
            }
            
            return machines;
        }

        public List<GameIconModel> CreateIconModelsForMachines(IList<Machine> games)
        {
            return games.Select(slot => CreateIconModel(slot, false)).ToList();
        }
        
        public List<GameIconModel> CreateIconModelsForFavoriteMachines(IList<Machine> games)
        {
            return games.Select(slot => CreateIconModel(slot, true)).ToList();
        }

        protected GameIconModel CreateIconModel(Machine slot, bool isFavoriteMachine)
        {
            // The high roller and favorite flags are already set when FillGameIconModel receives
            // the model.
            var model = new GameIconModel(slot, true)
            {
                HighRollerRoom = LobbyArenaHolder.IsHighRollerGame(slot.Id),
                FavoriteGame = isFavoriteMachine
            };

            _iconModelCreator.FillGameIconModel(model);
            return model;
        }

        public virtual void Dispose()
        {
            _userInfoHolder.UserChanged -= OnUserChanged;
            LobbyArenaHolder.LobbyChanged -= OnLobbyChanged;
        }
    }
}
