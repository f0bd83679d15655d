using System;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Pulse.Content;
using reelengine.pcl;

namespace Solrivex.Machines.Slots
{
    /// <summary>
    /// The game registry: each custom factory adds its games under the game id's number, and a
    /// machine is built by the constructor registered for its id.
    /// </summary>
    public partial class SlotGameFactory
    {
        private void Init()
        {
            foreach (var customSlotFactory in _customSlotFactories)
            {
                foreach (var game in customSlotFactory.RegisterGames(_lobbyFacade, _game))
                {
                    _games[((int)game.Key).ToString()] = game.Value;
                }
            }
        }

        public ISlotGame CreateGame(string machineId, IHierarchicContentManager machineContent, IPreloaderUpdater preloaderUpdater, IAnalyticsService analyticsService)
        {
            Func<string, IHierarchicContentManager, IPreloaderUpdater, IAnalyticsService, ISlotGame> create;
            // A cloned machine is built by its source game's constructor, under its own id.
            if (!_games.TryGetValue(GameIds.GetGameCodeId(machineId), out create))
            {
                throw new ArgumentException("No slot game is registered for machine " + machineId, nameof(machineId));
            }

            var game = create(machineId, machineContent, preloaderUpdater, analyticsService);
            _createdGames.Add(game);
            return game;
        }

        /// <summary>
        /// Releases the root content shared by the games; the games themselves are disposed by
        /// whoever runs them.
        /// </summary>
        public void Dispose()
        {
            _createdGames.Clear();
            if (_commonContentManager != null)
            {
                _commonContentManager.Dispose();
                _commonContentManager = null;
            }
        }
    }
}
