/*
 * Declares a factory that takes the lobby facade and the Pulse Game and returns a map from
 * GameIdEnum to delegates that build an ISlotGame from a string, content manager, preloader
 * updater and analytics service.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Solrivex.Machines.Common;
using Pulse;
using Pulse.Content;
using reelengine.pcl;

namespace Solrivex.Machines.Slots
{
    public interface ICustomSlotGameFactory
    {
        Dictionary<GameIdEnum, Func<string, IHierarchicContentManager, IPreloaderUpdater, IAnalyticsService, ISlotGame>>
        RegisterGames(ILobbyFacade lobbyFacade, Game game);
    }
}
