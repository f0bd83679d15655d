/*
 * Registers the components and the state transition that the slot framework adds for this game.
 * GetInitialRequiredTypes names the types to resolve at start, and GetExtensionComponents gives a
 * factory for each one. It also swaps in variants of anticipation, scatter, element-state and
 * free-spins popup components. RegisterStateMachineExtensionTransitions adds a path from the end
 * of a scatter into the free-spins begin popup. UpdateFreeSpinsPopups is passed to the popup view
 * updater and fills the extra prize count when the response has one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Actions;
using Pulse.Audio;
using Pulse.Fsm;
using Pulse.Actions;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game177
{
    public class Game177SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {        
        private readonly Pulse.Content.IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams _gameParams;
        private ILobbyFacade _lobbyFacade;

        public Game177SlotExtension(Pulse.Content.IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
        {
            _contentManager = contentManager;
            _gameParams = slotGameParams;
            _lobbyFacade = lobbyFacade;
        }
        
        /// <summary>
        /// Resolving these five types at start creates the slot controller and prize component, and
        /// with them their state machine subscriptions.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new Type[]
            {
                typeof(Game177SlotController),
                typeof(Game177PrizeComponent),
                typeof(ScatterGameProvider),
                typeof(IBonusExternalEventAsyncProcessor),
                typeof(Solrivex.Features.Bonus.Interface.IBonusCustomPropertiesComponent),
            };
        }
        
        /// <summary>
        /// Called by FreeSpinsPopupViewUpdater with the popup node and the current response. It
        /// does nothing if the node has no "text_fs" child.
        /// </summary>
        private void UpdateFreeSpinsPopups(Node freeSpinsNode, ISpinResponse spinResponse)
        {
            // The node is initialized on demand so FindById can see its children.
            if (!freeSpinsNode.IsInitialized)
                freeSpinsNode.Initialize();
            var fsTextNode = freeSpinsNode.FindById("text_fs");
            if (fsTextNode != null)
            {
                // The null-conditional and "?? false" treat a response with no special groups as
                // having no extra prize. First is safe here because Any already found the group.
                if ((spinResponse.SpecialSymbolGroups?.Any(g => g.Type == "ExtraPrizeGroup") ?? false) &&
                    spinResponse.SpecialSymbolGroups.First(g => g.Type == "ExtraPrizeGroup").CollectCount > 0)
                {
                    var countNode = freeSpinsNode.FindById<BitmapTextNode>("prize_count");
                    countNode.Text = spinResponse.SpecialSymbolGroups.First(g => g.Type == "ExtraPrizeGroup").CollectCount.ToString();
                    
                    // The node switches to "default" before "prize", so each popup showing with a
                    // prize enters "prize" from "default".
                    fsTextNode.StateMachine.SwitchToState("default");
                    fsTextNode.StateMachine.SwitchToState("prize");
                }
                else
                {
                    fsTextNode.StateMachine.SwitchToState("default");
                }
            }
        }

        /// <summary>
        /// Each entry pairs a service type with a factory that gets the container.
        /// ScatterGameProvider and AnticipationAnimationProvider are registered with game-specific
        /// subclasses.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new ReusableComponent[]
            {
                new ReusableComponent(typeof(IBonusExternalEventAsyncProcessor), 
                    c => new Game177BonusGameAsyncProcessor(c)),
                new ReusableComponent(typeof(Solrivex.Features.Bonus.Interface.IBonusCustomPropertiesComponent), 
                    c => new Solrivex.Features.Bonus.Interface.Game177BonusCustomPropertiesComponent(c)),
                new ReusableComponent(typeof(Game177SlotController), 
                    c => new Game177SlotController(c)),
                new ReusableComponent(typeof(Game177PrizeComponent), 
                    c => new Game177PrizeComponent(c)),
                new ReusableComponent(typeof(AnticipationAnimationProvider),
                    c => new Game177NoStbAnticipationProviderWithFSSupport(c,
                        _contentManager.GetByPath("slot/additional.zip"), true, true, false,
                        new Dictionary<int, int>
                        {
                            {20, 20},
                            {21, 20},
                            {22, 20},
                            {23, 20},
                            {24, 20},
                            {25, 20}
                        })),
                new ReusableComponent(typeof(ElementsStateController),
                    c => new ElementsStateController(c, new List<ElementControllingEntry>
                        {
                            new ElementControllingEntry(
                                new List<string>{"endFreeSpinsPopup"},
                                new List<string>{"table", "reel_bg"}, 
                                null,
                                new List<string>{"regular", "default"},
                                () =>
                                {
                                    // The state machine is looked up when the predicate runs, so
                                    // it checks the response at that moment. It is true outside
                                    // free spins or once the free spins event is "finished".
                                    var stateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
                                    var response = stateMachine.CurrentResponse;
                                    return !response.IsFreeSpins || response.FreeSpinsInfo.Event == "finished";
                                }, true, null, 750),
                            new ElementControllingEntry(
                                new List<string>{"beginFreeSpinsPopup", "freeSpin", "scatter", "bonus"},
                                new List<string>{"table", "reel_bg"}, 
                                null,
                                new List<string>{"fs"},
                                () =>
                                {
                                    // Entering free spins through the begin popup, a free spin, a
                                    // scatter or a bonus switches the elements to the fs state
                                    // only if the response is a free-spins one.
                                    var stateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
                                    var response = stateMachine.CurrentResponse;
                                    return response.IsFreeSpins;
                                }, false, null, 750),
                            new ElementControllingEntry(
                                new List<string>{"freeSpinRecovery"},
                                new List<string>{"table", "reel_bg"}, 
                                null,
                                new List<string>{"fs"},
                                () =>
                                {
                                    var stateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
                                    var response = stateMachine.CurrentResponse;
                                    return response.IsFreeSpins;
                                }, false, null, 0),

                        })),
                new ReusableComponent(typeof(IFreeSpinsPopupViewUpdater), 
                    c => new FreeSpinsPopupViewUpdater(c, UpdateFreeSpinsPopups)),

                new ReusableComponent(typeof(ScatterGameProvider), c => new ScatterGameProviderWithNoFreeSpins(c))
            };
        }
        
        /// <summary>
        /// The added transition goes from EndScatter to BeginFreeSpinsPopup. It is built with
        /// ScatterToBeginCustomFreeSpins, which gets the root state and the response.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>
            {
                new StateMachineTransition<ISpinResponse>(stateMachine.EndScatter,
                    stateMachine.BeginFreeSpinsPopup,
                    (s, r) => new ReelEngine.GameStateMachine.Transitions.ScatterToBeginCustomFreeSpins<ISpinResponse>(s, stateMachine.RootState, r))
            };
        }
    }
}
