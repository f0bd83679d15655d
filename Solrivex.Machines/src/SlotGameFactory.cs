/*
 * Sets up a slot game factory that keeps string-keyed game builders, the games it created and a
 * list of custom factories. The constructor assigns every field, including a root content manager,
 * before calling Init.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Pulse;
using Pulse.Content;
using reelengine.pcl;

namespace Solrivex.Machines.Slots
{
    public partial class SlotGameFactory : IDisposable
    {
        readonly Game _game;
        readonly ILobbyFacade _lobbyFacade;
        IHierarchicContentManager _commonContentManager;
        readonly IClientProperties _clientProperties;

        /// <summary>
        /// Each key maps to a function that builds an ISlotGame from a string, a content manager, a
        /// preloader updater and an analytics service.
        /// </summary>
        protected readonly Dictionary<string, Func<string, IHierarchicContentManager, IPreloaderUpdater, IAnalyticsService, ISlotGame>> _games =
            new Dictionary<string, Func<string, IHierarchicContentManager, IPreloaderUpdater, IAnalyticsService, ISlotGame>>();

        readonly List<ISlotGame> _createdGames = new List<ISlotGame>();

        readonly List<ICustomSlotGameFactory> _customSlotFactories = new List<ICustomSlotGameFactory>();

        #region Construction
        public SlotGameFactory(Game game, ILobbyFacade lobbyFacade, IClientProperties clientProperties)
        {
            // The root manager reads from the platform's asset storage; game must be non-null
            // because its Platform is read here.
            IHierarchicContentManager commonContentManager = new HierarchicContentManager("root", game, game.Platform.FileSystem.AssetStorage);

            _game = game;
            _lobbyFacade = lobbyFacade;
            _commonContentManager = commonContentManager;
            _clientProperties = clientProperties;

            // This replaces the field initializer's empty list, so it starts with one
            // extension-capable factory.
            _customSlotFactories = new List<ICustomSlotGameFactory>
            {
                new SlotGameFactoryWithSlotExtensions()
            };

            // Init runs last, so it sees every field already assigned.
            Init();
        }
        #endregion
    }
}
