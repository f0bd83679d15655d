/*
 * Connects Game163 to the slot framework. It lists the component types to create at start-up and
 * supplies factories that bind service types either to Game163 classes or to components reused
 * from games 144, 147 and 150. It also adds two state machine transitions around the scatter
 * feature. Each factory receives the service container, and two of them load zip assets from the
 * content manager when they run.
 */
using System;
using System.Collections.Generic;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using Pulse.Content;
using Pulse.Fsm;
using Solrivex.Common;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game147;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.CollectFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game150.HotZoneFeature;
using Solrivex.Machines.Slots.SlotGameExtensions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game163
{
    public class Game163SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly ExtendedSlotGameParams _slotGameParams;
        private readonly IHierarchicContentManager _contentManager;
        private ILobbyFacade _lobbyFacade;

        /// <summary>
        /// The constructor only stores its dependencies. Content is loaded later, inside the
        /// factories.
        /// </summary>
        public Game163SlotExtension(IHierarchicContentManager contentManager,
            ExtendedSlotGameParams slotGameParams,
            ILobbyFacade lobbyFacade)
        {
            _slotGameParams = slotGameParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// All of these types except IFreeSpinsPopupViewUpdater have a factory in
        /// GetExtensionComponents.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new Type[]
            {
                typeof(Game163SlotController),
                typeof(Game163StickyComponent),
                typeof(Game163MapController),
                typeof(IGame150CollectFeature),
                typeof(IGame150HotZoneFeature),
                typeof(IGame150HotZoneIconsFeature),
                typeof(IGame147DelayedActionHolder),
                typeof(IGame144FeatureWinHolder),
                typeof(ScatterGameProvider),
                typeof(IFreeSpinsPopupViewUpdater)
            };
        }

        /// <summary>
        /// Each entry pairs a service type with a factory that takes the container. Several keys
        /// are base or interface types that resolve to Game163 or earlier-game implementations.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new[]
            {
                new ReusableComponent(typeof(IGame150HotZoneFeature),
                    c => new Game163HotZoneFeature(c, _contentManager.GetByPath("slot/additional.zip"))),
                new ReusableComponent(typeof(Game163StickyComponent), c => new Game163StickyComponent(c)),
                new ReusableComponent(typeof(Game163SlotController), c => new Game163SlotController(c)),
                new ReusableComponent(typeof(Game163MapController), c => new Game163MapController(c)),
                new ReusableComponent(typeof(IGame150CollectFeature), c => new Game163CollectFeature(c)),
                new ReusableComponent(typeof(DynamicDrawOrdersProvider), c =>
                    new DynamicDrawOrdersProvider(c, false, false, false, false, false, false, true, false, false, false, false)),
                new ReusableComponent(typeof(ScatterGameProvider), c =>
                    new Game163ScatterGameProvider(c, null, null, new List<string> { "FG0" }, "scatter", false, false, null)),
                new ReusableComponent(typeof(ITotalWinControllerProvider), 
                    c => new Game150TotalWinControllerProvider(c, 0)),
                new ReusableComponent(typeof(IGame147DelayedActionHolder), c => new Game150DelayedActionsHolder(c, true, false)),
                new ReusableComponent(typeof(IGame144FeatureWinHolder),
                    c => new Game147FeatureWinHolder(new Dictionary<string, string[]>
                    {
                        {"additionalWin", null},
                    }, c.GetService<IBalanceUpdater>())),
                new ReusableComponent(
                    typeof(IGame150HotZoneIconsFeature),
                    c => new Game163HotZoneIconsFeature(c, _contentManager.GetByPath("slot/start_fs_anim.zip"))),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider), c => new Game163SingleSceneIconStopBehaviourWithFSSupportProvider(c, null, true)),
                new ReusableComponent(typeof(MultiSceneIconWithValuesProvider), c => new Game163MultiSceneIconWithValuesProvider(c))
            };
        }

        /// <summary>
        /// Adds a StopToBeginScatter transition from Stop to BeginScatter and a
        /// RepostEventTransition from EndScatter to Animation. Each transition is built from the
        /// source state, the root state and the response.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>(){
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.Stop,
                    stateMachine.BeginScatter,
                    (s, r) => new StopToBeginScatter<ISpinResponse>(s, stateMachine.RootState, r)
                ),
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.EndScatter,
                    stateMachine.Animation,
                    (s, r) => new RepostEventTransition<ISpinResponse>(s, stateMachine.RootState, r)
                )
            };
        }
    }
}
