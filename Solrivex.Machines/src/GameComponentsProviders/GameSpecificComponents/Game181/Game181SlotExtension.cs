/*
 * Supplies the game's services to the service container and sets rules for the table and reel_bg
 * nodes. GetExtensionComponents maps each service type to a factory that receives the container,
 * so each component resolves its own dependencies when it is built. GetInitialRequiredTypes names
 * the three components to build eagerly. The ElementsStateController entries pair trigger names
 * with target states for the two nodes, each guarded by a condition on the current spin response.
 * The state machine gets no extra transitions.
 */
using System;
using System.Collections.Generic;
using Pulse.Actions;
using Pulse.Content;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.SlotGameExtensions;
using ReelEngine.DefaultGame;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game181
{
    /// <summary>
    /// Registers the game's engine, controller, sticky and bet components, stop action, and
    /// scene-state rules for the table and reel background.
    /// </summary>
    public class Game181SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams _gameParams;
        private ILobbyFacade _lobbyFacade;

        public Game181SlotExtension(IHierarchicContentManager contentManager,
                                ExtendedSlotGameParams slotGameParams,
                                ILobbyFacade lobbyFacade)
        {
            _contentManager = contentManager;
            _gameParams = slotGameParams;
            _lobbyFacade = lobbyFacade;
        }

        public Type[] GetInitialRequiredTypes()
        {
            // These components are created at startup even if nothing requests them, so the
            // controller's subscriptions and the sticky systems are in place before the first
            // spin.
            return new[] { typeof(Game181SlotController), typeof(Game181StickyComponent), typeof(Game181SpecialChangeBetComponent) };
        }

        public ReusableComponent[] GetExtensionComponents()
        {
            // Game181SlotController casts this engine provider's GameEngine to
            // MultiSceneReelsEngineV2 in its constructor, so the provider registered under
            // ISlotGameEngineProvider must supply that engine type or controller creation throws
            // InvalidCastException.
            return new[]
            {
                new ReusableComponent(typeof (ISlotGameEngineProvider),
                    c => new Game181MultiSceneReelsEngineProviderV2(c, true)),
                new ReusableComponent(typeof(Game181SlotController), c => new Game181SlotController(c)),
                new ReusableComponent(typeof(Game181StickyComponent), c => new Game181StickyComponent(c)),
                new ReusableComponent(typeof(Game181SpecialChangeBetComponent), c => new Game181SpecialChangeBetComponent(c)),
                new ReusableComponent(typeof(IStopSlotActionProvider), c => new Game181SlotStopActionWithReplacedIconsProvider(c)),
                new ReusableComponent(typeof (ElementsStateController), c =>
                    new ElementsStateController(c, new List<ElementControllingEntry>
                    {
                        new ElementControllingEntry(
                            new List<string>() { "endFreeSpinsPopup" },
                            new List<string>() { "table", "reel_bg"},
                            null,
                            new List<string>() { "regular", "default"},
                            () => {
                                // The state machine is looked up through c each time the condition
                                // runs, so it reads the response current at that moment, not the
                                // one present when the entry was built.
                                var currentResponse = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // Outside free spins, FreeSpinsInfo is never read, because the
                                // check short-circuits.
                                return !currentResponse.IsFreeSpins || currentResponse.FreeSpinsInfo.Event == "finished";
                            },
                            true,
                            null,
                            350),
                        new ElementControllingEntry(
                            new List<string>() {
                                "beginFreeSpinsPopup",
                                "freeSpin",
                                "scatter",
                                "bonus",
                            },
                            new List<string>() { "table", "reel_bg"},
                            null,
                            new List<string>() { "fs" },
                            () => {
                                // The fs state applies to these triggers only when the current
                                // response is a free spin; regular spins that show a scatter or
                                // bonus fail this check.
                                var currentResponse = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                return currentResponse.IsFreeSpins;
                            },
                            false,
                            null,
                            350),
                        new ElementControllingEntry(
                            new List<string>() {
                                "freeSpinRecovery",
                            },
                            new List<string>() { "table", "reel_bg"},
                            null,
                            new List<string>() { "fs" },
                            () => {
                                // Same nodes, target and condition as the previous entry,
                                // differing only in the last argument, 0 here instead of 350.
                                var currentResponse = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                return currentResponse.IsFreeSpins;
                            },
                            false,
                            null,
                            0)
                    }))
            };
        }

        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // An empty list leaves the shared state machine unchanged; the sticky behaviour relies
            // on the controller hooking existing states instead.
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
