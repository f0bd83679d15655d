using System;
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Pulse;
using Pulse.Content;
using reelengine.pcl;

namespace Solrivex.Machines.Slots
{
    /// <summary>
    /// Factory of the machines built from slot extensions (the GameIdEnum ids). This version of
    /// the code holds no per-game registration (the game's extension with its reel and line
    /// counts), so it registers no machine and those ids report no game code.
    /// </summary>
    public class SlotGameFactoryWithSlotExtensions : ICustomSlotGameFactory
    {
        public Dictionary<GameIdEnum, Func<string, IHierarchicContentManager, IPreloaderUpdater, IAnalyticsService, ISlotGame>>
            RegisterGames(ILobbyFacade lobbyFacade, Game game)
        {
            return new Dictionary<GameIdEnum, Func<string, IHierarchicContentManager, IPreloaderUpdater, IAnalyticsService, ISlotGame>>();
        }
    }
}
