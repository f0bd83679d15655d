/*
 * Registers this slot game's components with the host. It lists the types to resolve at start and
 * supplies factories keyed by the interface or base type each one fills, and it adds no
 * state-machine transitions. Each ReusableComponent pairs a key type with a lambda that takes the
 * service container, so nothing is built until the container asks for that key. The constructor
 * keeps only the content manager and game params, which the factory lambdas read later.
 */
using Autofac;
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.StickyWild;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Toolbar;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Content;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168
{
    /// <summary>
    /// Serves both as a plain extension that supplies components and as one that may add
    /// spin-response state transitions.
    /// </summary>
    public class Game168SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {        
        private readonly IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams _gameParams;
        
        /// <summary>
        /// General ctr for slot extension
        /// </summary>
        public Game168SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
        {
            _contentManager = contentManager;
            _gameParams = slotGameParams;
        }
        
        /// <summary>
        /// Returns the types the host should resolve during start-up; the factories that build them
        /// are in GetExtensionComponents.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new Type[]
            {
                typeof( Game168BuyFeatureInfoUpdater ),
                typeof( IGame168Api ),
                typeof( Game168SlotController )
            };
        }
       
        /// <summary>
        /// Builds a new array on each call. The content manager and game params are read inside the
        /// lambdas, so the zip lookups run when a component is built, not when this method returns.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new ReusableComponent[]
            {
                new ReusableComponent( typeof(SingleSceneIconStopBehaviourProvider), container => new Game168SingleSceneIconStopBehaviourWithFSSupportProvider( container, null, true ) ),
                new ReusableComponent( typeof(ISlotGameEngineProvider), container => new MultiSceneReelsEngineProviderV2( container, true) ),
                new ReusableComponent( typeof(IGame168Api), container => new Game168Api( container ) ),
                new ReusableComponent( typeof(IBuyFeatureInfoUpdater), container => new Game168BuyFeatureInfoUpdater( container ) ),
                new ReusableComponent( typeof(IGame168Toolbar), container => new Game168Toolbar( container ) ),
                new ReusableComponent( typeof(Game168SlotController), container => new Game168SlotController( container ) ),
                new ReusableComponent( typeof(IGame168StickyWild), container => new Game168StickyWild( container ) ),
                new ReusableComponent( typeof(AnticipationAnimationProvider), container => new Game168NoStbAnticipationProviderWithFsSupport(container, _contentManager.GetByPath( "slot/additional.zip" ), true, true, false, _gameParams.AnticipationMap) ),
                new ReusableComponent( typeof(BonusGameProvider), container => new Game168BonusGameWithFreeSpinsProvider(container, _contentManager.GetByPath( "slot/jackpot.zip" )) ),
                new ReusableComponent( typeof(SoundConfigurationProvider), container => new SoundConfigurationProvider(false, false, true, true, false, false, 0, true) ),
                new ReusableComponent( typeof(GameConfigController), container => new GameConfigController(container, (freeSpinName) =>
                {
                    // The config provider is fetched from the container on every call of this
                    // callback, not once at registration.
                    var gameConfigProvider = container.GetService<IGameConfigProvider>();

                    // Only the exact string "free" selects "staticConfig_FG"; any other name,
                    // including null or "Free", falls back to "staticConfig".
                    return "free" != freeSpinName ? gameConfigProvider.GameConfig.GetFakeConfig( "staticConfig" ) : gameConfigProvider.GameConfig.GetFakeConfig( "staticConfig_FG" );
                }))
            };
        }

        /// <summary>
        /// A new empty list on every call, so the state machine gets no extra transitions from this
        /// game.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
