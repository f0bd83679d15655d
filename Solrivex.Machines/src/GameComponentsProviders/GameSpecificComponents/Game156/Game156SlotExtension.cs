/*
 * Wires the game's components into the shared slot framework. It lists types needed at start, maps
 * service types to factory lambdas that build the game's implementations from the service
 * container, and adds one state-machine transition. The free-spins popup updater is given
 * UpdateFreeSpinsPopups, which sets the spin counters and the collected-gold readout on the popup
 * node. Element-state entries switch the table and reel background between the regular and
 * free-spin looks, depending on the current response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DelayedActions;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.API;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.BaseGameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.FreeGameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.RespinComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156
{
    public class Game156SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly IHierarchicContentManager _contentManager;

        public Game156SlotExtension(IHierarchicContentManager contentManager)
        {
            _contentManager = contentManager;
        }

        /// <summary>
        /// Each listed type also has a factory in GetExtensionComponents below, and all four are
        /// found there.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[]
            {
                typeof(Game156RespinPanelController),
                typeof(IBuyFeatureInfoUpdater),
                typeof(ScatterGameProvider),
                typeof(Game156SlotController),
            };
        }

        /// <summary>
        /// Each entry binds a service type to a factory that receives the container. For example, a
        /// request for SingleSceneIconStopBehaviourProvider receives the game-specific provider
        /// with no skip positions.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new[]
            {
                new ReusableComponent(typeof(ScatterGameProvider),
                    c => new Game156ScatterGameProvider(c, null, new List<string>() {"icons_holder"})),
                new ReusableComponent(typeof(IBonusExternalEventAsyncProcessor),
                    c => new Game156BonusFreeSpinsPopupProcessor(c)),
                new ReusableComponent(typeof(IDelayedActionHolder),
                    c => new DelayedActionsHolder(c, false, true, true)),
                new ReusableComponent(typeof(IBuyFeatureInfoUpdater), c => new Game156BuyFeatureInfoUpdater(c)),
                new ReusableComponent(typeof(IGame156FreeGameComponent), c => new Game156FreeGameComponent(c)),
                new ReusableComponent(typeof(IGame156BaseGameComponents), c => new Game156BaseGameComponents(c)),
                new ReusableComponent(typeof(Game156RespinComponent), c => new Game156RespinComponent(c)),
                new ReusableComponent(typeof(Game156RespinPanelController), c => new Game156RespinPanelController(c, "respin", "respin_text")),
                new ReusableComponent(typeof(IGame156SlotAPI), c => new Game156SlotAPI(c)),
                new ReusableComponent(typeof(IFreeSpinsPopupViewUpdater),
                    c => new FreeSpinsPopupViewUpdater(c, UpdateFreeSpinsPopups)),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),
                    c => new Game156SingleSceneIconStopBehaviourProvider(c)),
                new ReusableComponent(typeof(ITotalWinControllerProvider),
                    c => new Game156TotalWinControllerProvider(c, 0)),
                new ReusableComponent(typeof(ElementsStateController),
                    c => new ElementsStateController(c, new List<ElementControllingEntry>()
                    {
                        new ElementControllingEntry(new List<string> {"endFreeSpinsPopup"},
                            new List<string> {"table", "reel_bg"},
                            null,
                            new List<string> {"regular", "default"},
                            () =>
                            {
                                // This entry's condition holds outside free spins, or once the
                                // free-spins event is finished; its target states are regular and
                                // default for the table and reel background.
                                var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                return !response.IsFreeSpins || response.FreeSpinsInfo.Event == "finished";
                            },
                            true),
                        new ElementControllingEntry(new List<string> {"beginFreeSpinsPopup", "freeSpinRecovery","freeSpin"  },
                            new List<string> {"table", "reel_bg", },
                            null,
                            new List<string> {"fs"},
                            () =>
                            {
                                // The fs look applies only during free spins whose name is free;
                                // free spins with any other name leave this condition false.
                                var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                return response.IsFreeSpins && response.FreeSpinsInfo.Name == "free";
                            },
                            false),
                    })),
                new ReusableComponent(typeof(Game156SlotController), c => new Game156SlotController(c)),
            };
        }

        /// <summary>
        /// Receives the popup node and the response, and initializes the node if needed before
        /// looking up its children.
        /// </summary>
        private void UpdateFreeSpinsPopups(Node freeSpinsNode, ISpinResponse spinResponse)
        {
            if (!freeSpinsNode.IsInitialized)
            {
                freeSpinsNode.Initialize();
            }
            List<Node> spinsNumbers = freeSpinsNode.FindAllById<Node>("text_spins");
            Node defaultPopup = freeSpinsNode.FindById("hide_eagles");
            BitmapTextNode collectNumber =
                freeSpinsNode.FindById<BitmapTextNode>("collect_text");

            // Counters are first reset to default, then switched to super when a Super group is
            // present, and otherwise to regular.
            foreach (var node in spinsNumbers)
            {
                node.StateMachine.SwitchToState("default");
            }

            // The NumberOfGold group, if any; its PreviousSymbolId is shown as the collected
            // count.
            var specialSymbol = spinResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "NumberOfGold");
            if (spinResponse.SpecialSymbolGroups != null && spinResponse.SpecialSymbolGroups.Any(x => x.Type == "Super"))
            {
                foreach (var node in spinsNumbers)
                {
                    node.StateMachine.SwitchToState("super");
                }
            }
            else
            {
                foreach (var node in spinsNumbers)
                {
                    node.StateMachine.SwitchToState("regular");
                }
            }
            // The readout updates only when the group has a SymbolId and collect_text exists. For
            // example, PreviousSymbolId 5 writes 5 and shows hide_eagles, while 0 writes 0 and
            // hides it. Without the group, the node is hidden if it exists.
            if (specialSymbol?.SymbolId != null && collectNumber != null)
            {
                collectNumber.Text = specialSymbol.PreviousSymbolId.ToString();
                if (specialSymbol.PreviousSymbolId == 0)
                {
                    defaultPopup.StateMachine.SwitchToState("hide");
                }
                else
                {
                    defaultPopup.StateMachine.SwitchToState("show");
                }
            }
            else
            {
                defaultPopup?.StateMachine.SwitchToState("hide");
            }
        }

        /// <summary>
        /// Adds a single transition from EndScatter to BeginBonus, built as ScatterToBonus with the
        /// state machine's root state.
        /// </summary>
        public List<
                StateMachineTransition<ISpinResponse>>
            RegisterStateMachineExtensionTransitions(
                ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<
                StateMachineTransition<ISpinResponse>>
            {
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.EndScatter,
                    stateMachine.BeginBonus,
                    (s,
                            r) =>
                        new ScatterToBonus<
                            ISpinResponse>(s,
                            stateMachine.RootState, r))
            };
        }
    }
}
