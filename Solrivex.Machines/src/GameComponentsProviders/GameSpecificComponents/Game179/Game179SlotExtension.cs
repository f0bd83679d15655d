/*
 * Plugs game 179 into the slot framework. It names the services the game needs up front and
 * registers factories that replace the default state machine, controller, stop-behaviour,
 * stacked-icons, anticipation and stop-action providers with game-specific ones. It also adds one
 * state machine transition. Each ReusableComponent pairs a service type with a lambda that
 * receives the container, so construction waits until the framework builds that type. The
 * stop-action provider registered here creates the stop sequence that triggers the stacked-icon
 * and stacked-wild features between reels.
 */
using System;
using System.Collections.Generic;
using ReelEngine.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game179;
using ReelEngine.GameComponentsProviders;
using Pulse.Content;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.SlotGameExtensions;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Features.Bonus.Interface;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game179
{
    public class Game179SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams _gameParams;
        private ILobbyFacade _lobbyFacade;

        public Game179SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
        {
            this._contentManager = contentManager;
            this._gameParams = slotGameParams;
            _lobbyFacade = lobbyFacade;
        }
        
        /// <summary>
        /// Returns the four types the extension expects the container to be able to resolve.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[]
            {
                typeof(Game179SlotController),
                typeof(Game179StackedIconsComponent),
                typeof(IBonusExternalEventAsyncProcessor),
                typeof(IBonusCustomPropertiesComponent),
            };
        }

        /// <summary>
        /// Each factory is a lambda over the container, so the component it builds can itself
        /// resolve services such as Game179SlotController at that point.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new[]
            {
                new ReusableComponent(
                    typeof(IGameStateMachineProvider),
                    (c) => new Game179ExtendedGameStateMachineProvider(c, null)),
                new ReusableComponent(
                    typeof(Game179SlotController),
                    (c) => new Game179SlotController(c)),
                new ReusableComponent(
                    typeof(SingleSceneIconStopBehaviourProvider),
                    (c) => new Game179SingleSceneIconStopBehaviourWithFSSupportProvider(c)),
                new ReusableComponent(
                    typeof(Game179StackedIconsComponent),
                    (c) => new Game179StackedIconsComponent(c)),
                new ReusableComponent(
                    typeof(AnticipationAnimationProvider),
                    (c) => new NoStbAnticipationProviderWithFSSupport(
                        c,
                        _contentManager.GetByPath("slot/additional.zip"),
                        true,
                        true,
                        false,
                        new Dictionary<int, int>
                            {
                                {20, 20},
                                {21, 20},
                                {22, 20},
                                {23, 20},
                                {24, 20},
                                {25, 20},
                            },
                        Array.Empty<string>()
                    )),
                new ReusableComponent(
                    typeof(IStopSlotActionProvider),
                    (c) => new Game179SlotStopActionWithReplacedIconsProvider(c, true, true)),
            };
        }

        /// <summary>
        /// Adds a route from EndScatter to BeginFreeSpinsPopup. Its transition object receives the
        /// state machine's root state along with the arguments the framework supplies.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>()
            {
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.EndScatter,
                    stateMachine.BeginFreeSpinsPopup,
                    (s,r) => new ScatterToBeginCustomFreeSpins<ISpinResponse>(s, stateMachine.RootState, r)
                )
            };
        }
    }
}
