/*
 * Builds game 118's bonus game on the shared BonusGame, differing only in the message resolver it
 * installs. The configuration argument is not passed to the base class; it reaches only that
 * resolver.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game118
{
    public class Game118NewBonusGame : BonusGame
    {
        public Game118NewBonusGame(IBonusScene bonusScene,
            IConfiguration configuration,
            IMiniGameService bonusService, BonusContext bonusContext,
            CancellationToken token,
            Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>>
                updateBonusFinishPropertiesWithCurrent,
            string gameType = null) : 
            base(bonusScene, bonusService, bonusContext, token, updateBonusFinishPropertiesWithCurrent, gameType)
        {
            // Assigned after the base constructor has finished, so this resolver is the one in
            // place when construction completes.
            _bonusMessageResolver = new Game118NewBonusMessageResolver(bonusContext, updateBonusFinishPropertiesWithCurrent, configuration);
        }
    }
}
