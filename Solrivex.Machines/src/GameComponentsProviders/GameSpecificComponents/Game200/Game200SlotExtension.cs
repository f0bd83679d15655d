/*
 * Supplies a slot game's component factories to the extension host and adds an empty set of state
 * machine transitions. GetInitialRequiredTypes names the controller type, and
 * GetExtensionComponents pairs it and other service types with factories that take a container.
 * The content manager and game params stored by the constructor are read only when the
 * anticipation provider's factory runs, so they must still be usable at that point.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game158;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198.DynamicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Content;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game200
{
    /// <summary>
    /// Registers the Game200 components and adds no state machine transitions of its own.
    /// </summary>
    public class Game200SlotExtension: ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Read for its AnticipationMap, which becomes the icon map of the anticipation provider.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotParams;
        /// <summary>
        /// Resolves the "slot/additional.zip" content passed to the anticipation provider.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;
        private readonly ILobbyFacade _lobbyFacade;
        
        /// <summary>
        /// Only stores the dependencies, so no content is loaded and no component is built here.
        /// </summary>
        public Game200SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        public Type[] GetInitialRequiredTypes()
        {
            // The same type is the first entry registered in GetExtensionComponents, so a factory
            // exists for it.
            return new[] { typeof(Game200SlotController) };
        }

        /// <summary>
        /// Each entry maps a service type to its factory, so later lookups of that type, such as
        /// MultiSceneIconWithValuesProvider, get the Game200 version.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Each factory is a lambda, so no component is created until its type is requested,
            // and a new array and new lambdas are built on every call. Some entries come from
            // other games, such as the balance condition component, whose factory ignores the
            // container. The anticipation entry reads the content path and AnticipationMap at
            // creation time, not when this array is built.
            return new[]
            {
                new ReusableComponent(typeof(Game200SlotController), c => new Game200SlotController(c)),
                
                new ReusableComponent(
                    typeof(MultiSceneIconWithValuesProvider),
                    container => new Game200ExtendedMultiSceneIconWithValuesProvider(container)),
                new ReusableComponent(typeof(Game200PrizeComponent), c => new Game200PrizeComponent(c)),

                new ReusableComponent(typeof(ITotalWinHolderProvider), c => new TotalWinHolderProvider(c)),
                new ReusableComponent(typeof(ICustomUpdateBalanceConditionComponent), 
                    c => new Game158CustomUpdateBalanceConditionComponent()),
                new ReusableComponent(typeof(ITotalWinControllerProvider),
                    container => new Game200TotalWinControllerWithDynamicWinProvider(container, 0)),
                new ReusableComponent(typeof(Game200WatermarksComponent), c => new Game200WatermarksComponent(c)),

                new ReusableComponent(typeof(Game200TransformHelper), c => new Game200TransformHelper(c)),
                new ReusableComponent(typeof(AnticipationAnimationProvider),
                    c => new Game200NoStbAnticipationProviderWithFSSupport(
                            c,
                            _contentManager.GetByPath("slot/additional.zip"),
                            stopPreviousAnticipationSound: true,
                            stopSpinSound: true,
                            skipAcceleration: false,
                            iconMap: _slotParams.AnticipationMap)
                        ),
            };
        }
        
        /// <summary>
        /// The list is always empty, so the existing state machine flow is left as it is.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // A new list is returned on each call, so callers may change it without affecting
            // later calls.
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
