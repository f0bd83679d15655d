/*
 * Starts a slot game for one machine. Calls run in this order: InitLauncher stores the machine id,
 * content, game and analytics service and builds the SlotGameFactory. InitPreloader loads the
 * preloader from the machine content. InitGameView creates the slot through the factory, passing
 * that preloader, and waits until it has loaded. Dispose releases the factory and the machine
 * content.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Pulse.Content;
using reelengine.pcl;
using Game = Pulse.Game;

namespace Solrivex.Machines
{
    public class GameLauncher : IGameLauncher
    {
        private Slots.SlotGameFactory _gameFactory;
        private Game _game;
        private Preloader _preloader;
        private string _machineId;
        private IHierarchicContentManager _machineContent;
        private IAnalyticsService _analyticsService;
     
        public bool IsGameCodeExist(string machineId)
        {
            return Slots.GameIds.IsGameCodeExists(machineId);
        }

        public void InitLauncher(string machineId, IHierarchicContentManager machineContent, Game game, LobbyFacade lobbyFacade, IClientProperties clientProperties)
        {
            _machineId = machineId;
            _machineContent = machineContent;
            _analyticsService = lobbyFacade.AnalyticsService;
            _game = game;
            _gameFactory = new Slots.SlotGameFactory(_game, lobbyFacade, clientProperties);
        }

        /// <summary>
        /// Loads "preloader/preloader.zip" from the machine content and starts the progress at 0.
        /// It has to run before InitGameView, which hands _preloader to the factory.
        /// </summary>
        public Preloader InitPreloader()
        {
            var preloaderContent = _machineContent.GetByPath("preloader/preloader.zip");
            _preloader = new Preloader(_game, preloaderContent);
            _preloader.Initialize();
            _preloader.Progress = 0;
            return _preloader;
        }

        /// <summary>
        /// Hook that runs after game.Initialize and before the wait for SlotLoaded. The base
        /// version finishes at once.
        /// </summary>
        protected virtual Task SlotPostInitializationSetup(ISlotGame game)
        {
            return Task.FromResult<object>(null);
        }
        
        /// <summary>
        /// If SlotLoaded yields null, the game is disposed and null is returned. If it throws, the
        /// game is disposed and the exception is rethrown, so a failed load leaves no live game
        /// behind.
        /// </summary>
        public virtual async Task<ISlotGame> InitGameView()
        {
            var game = _gameFactory.CreateGame(_machineId, _machineContent, _preloader, _analyticsService);


            game.Initialize();

            await SlotPostInitializationSetup(game);

            try
            {
                var res = await game.SlotLoaded;

                if (res == null)
                {
                    game.Dispose();
                }

                return res;

            }catch(Exception)
            {
                game.Dispose();
                throw;
            }
        }

        /// <summary>
        /// The factory and the machine content are disposed only when the factory exists, that is
        /// after InitLauncher and on the first Dispose. A second call only clears the fields.
        /// </summary>
        public void Dispose()
        {
            if (_gameFactory != null)
            {
                _gameFactory.Dispose();
                _gameFactory = null;
                _machineContent.Dispose();
            }

            this._machineContent = null;
            this._analyticsService = null;
            this._game = null;
        }
    }
}
