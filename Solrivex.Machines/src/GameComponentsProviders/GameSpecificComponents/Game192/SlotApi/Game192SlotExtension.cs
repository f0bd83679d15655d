/*
 * Supplies game 192's components to the slot framework as a list of factories, each pairing a
 * service type with a lambda that builds the implementation from a ServiceContainer when that
 * service is requested. The constructor only stores its arguments, and the content manager and
 * slot params are read later, inside the anticipation factory. Two of the registered types are
 * named as needed at startup. The state-machine hook contributes nothing.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.FrozenWild;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.WinPositionsConverters;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Content;
using reelengine.pcl.GameComponents;
using ReelEngine;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game192.SlotApi
{
    /// <summary>
    /// Registers the game's components and adds no state machine transitions of its own.
    /// </summary>
    public class Game192SlotExtension : ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Read only by the anticipation factory, which passes its AnticipationMap to the provider.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotParams;
        /// <summary>
        /// Queried only when the anticipation factory runs, to load slot/additional.zip for that
        /// provider.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;
        private readonly ILobbyFacade _lobbyFacade;

        #region Constructor

        /// <summary>
        /// Does no lookups or loading, so building this extension costs nothing until a factory is
        /// invoked.
        /// </summary>
        public Game192SlotExtension(
            IHierarchicContentManager contentManager, 
            ILobbyFacade lobbyFacade,
            ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        #endregion


        #region Implementation of ISlotGameExtension

        /// <summary>
        /// A new array is built on each call, and the lambdas capture this instance. The content
        /// lookup and the AnticipationMap read therefore happen each time the anticipation factory
        /// runs, not when the array is created. Each factory receives the container that asks for
        /// the service, so components can resolve their own dependencies from it.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Each factory is keyed by the service type it fills. The marker string passed to the
            // transform component must match the one passed to the anticipation provider below, or
            // the two will not refer to the same markers.
            return new[]
            {
                new ReusableComponent(typeof(IBuyFeatureInfoUpdater),
                    (ServiceContainer c) => new Game168BuyFeatureInfoUpdater(c)),
                new ReusableComponent(typeof(Game192TransformComponent),
                    (ServiceContainer c) => new Game192TransformComponent(c, "FrozenWildClientMarker")),
                new ReusableComponent(typeof(IGame192SlotApiProvider),
                    (ServiceContainer c) => new Game192SlotApiProvider(c)),
                new ReusableComponent(typeof(Game192SlotController),
                    (ServiceContainer c) => new Game192SlotController(c)),
                new ReusableComponent(typeof(IWinPositionsConverter),
                    (ServiceContainer c) => new SpecialSymbolGroupToWinPositionsConverter("ScatterActivated")),
                new ReusableComponent(typeof(MultiSceneFrozenWildAnimationProvider),
                    (ServiceContainer c) => new Game192MultiSceneFrozenWildAnimationProvider(c,
                        new List<int>(){16},
                        "FrozenWild",
                        true,
                        500,
                        "appear",
                        false)),
                new ReusableComponent(typeof(IIconDrawOrderCalculator),
                    (ServiceContainer c) => new Game192IconDrawOrderCalculator()),
                new ReusableComponent(typeof(AnticipationAnimationProvider), (ServiceContainer c) =>
                    new Game192NoStbAnticipationProviderWithFSSupport(c,
                        _contentManager.GetByPath("slot/additional.zip"), true, true,false, _slotParams.AnticipationMap, new []{"FrozenWildClientMarker"})),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider), (ServiceContainer c) => new Game192SingleSceneIconStopBehaviourProvider(c, null))
            };
        }
        
        #endregion
        
        /// <summary>
        /// Both types listed here also appear as keys in GetExtensionComponents, so their factories
        /// exist when they are requested.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            // These two types are requested up front instead of waiting until they are first
            // needed.
            return new[] {
                typeof(Game192SlotController),
                typeof(MultiSceneFrozenWildAnimationProvider)
            };
        }
        
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // The supplied state machine is not used. A new empty list is returned on each call,
            // so a caller that adds to it does not affect later calls.
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
