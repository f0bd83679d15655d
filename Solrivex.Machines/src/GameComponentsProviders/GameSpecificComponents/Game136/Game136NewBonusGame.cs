/*
 * Plugs game-specific resolvers into the shared bonus flow. Game136NewBonusGame builds on
 * NewBonusGame but replaces its message resolver with Game136NewBonusMessageResolver. That
 * resolver in turn replaces the base resolver factory with Game136RoundResolverFactory. Both
 * constructors pass a fixed false to their base.
 */
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using MinigameEngine.Configuration.Elements;
using MinigameEngine.Interface;
using MinigameEngine.Messaging;
using ReelEngine.NetAPI;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game136
{
    class Game136NewBonusGame : NewBonusGame
    {
        public Game136NewBonusGame(IBonusScene bonusScene, IConfiguration configuration, IMiniGameService bonusService,
            BonusContext bonusContext, CancellationToken token, Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> updateBonusFinishPropertiesWithCurrent,
            string gameType = null)
            : base(bonusScene, configuration, bonusService, bonusContext, token, updateBonusFinishPropertiesWithCurrent,
                gameType, false)
        {
            // This is assigned after the base constructor has run, so it overrides whatever
            // resolver the base set. The same finish updater and configuration are passed through.
            _bonusMessageResolver = new Game136NewBonusMessageResolver(bonusContext, updateBonusFinishPropertiesWithCurrent, configuration);
        }
    }

    class Game136NewBonusMessageResolver : Solrivex.Features.Bonus.Resolvers.NewBonusMessageResolver
    {
        public Game136NewBonusMessageResolver(BonusContext bonusContext, Action<IBonusResponse, Dictionary<string, object>, Dictionary<string, object>> updateBonusFinishPropertiesWithCurrent, IConfiguration configuration) : base(bonusContext, updateBonusFinishPropertiesWithCurrent, configuration, false)
        {
            // This likewise overwrites the factory that the base constructor set.
            _resolverFactory = new Game136RoundResolverFactory();
        }
    }
}
