/*
 * Configures game 173: it lists the component types it needs and supplies factories that map
 * service types to concrete, partly game-specific classes. Those factories cover the wild and
 * multiplier providers, respins, icon stop behaviour and the free-spins popup updater. One
 * ElementsStateController entry set switches the "reel_bg" and "table" elements between states. It
 * uses four conditions on the current spin response: normal play, free spins, respin-only free
 * spins, and respins alongside other free-spin groups. The constructor only stores the content
 * manager and the parameters. Content is loaded inside a factory, when that factory runs, and no
 * extra state machine transitions are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.Respins;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game167;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game173
{
    /// <summary>
    /// Acts as both the component registry and the state machine extension for game 173.
    /// </summary>
    public class Game173SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Stored but not read by any member of this class.
        /// </summary>
        private ExtendedSlotGameParams _slotParams;
        private readonly IHierarchicContentManager _contentManager;

        public Game173SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
        }

        /// <summary>
        /// EpicWin.EpicWinPopupProvider and RandomInitialReelsProvider are listed here but have no
        /// factory in GetExtensionComponents.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new Type[]
            {
                typeof(IFreeSpinsPopupViewUpdater),
                typeof(EpicWin.EpicWinPopupProvider),
                typeof(RespinPanelController),
                typeof(RandomInitialReelsProvider),
                typeof(Game173RespinComponent),
                typeof(Game173SlotController),
                typeof(Game173RandomWildProvider),
                typeof(Game173MultiplierProvider),
                typeof(SingleSceneIconStopBehaviourProvider)
            };
        }
        
        /// <summary>
        /// Each ReusableComponent pairs a requested type with a factory taking the service
        /// container. Lambda bodies such as the wheel.zip load run only when that factory is
        /// invoked.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new ReusableComponent[]
            {
                new ReusableComponent(typeof(MultiSceneIconWithValuesProvider),
                    c => new OldExtendedMultiSceneIconWithValuesProvider(c)),

                new ReusableComponent(typeof(Game173SlotController),c => new Game173SlotController(c)),
                new ReusableComponent(typeof(Game173RandomWildProvider), c=>new Game173RandomWildProvider(c)),
                new ReusableComponent(typeof(Game173MultiplierProvider), c => new Game173MultiplierProvider(c,_contentManager.GetByPath("slot/wheel.zip"))),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),c => new Game173SingleSceneIconStopBehaviourProvider(c,null,true)),
                new ReusableComponent(typeof(Game173RespinComponent), c => new Game173RespinComponent(c)),
                new ReusableComponent(typeof(RespinPanelController), c => new Game167RespinPanelController(c, "respin", "respin_text")),
                new ReusableComponent(typeof(IFreeSpinsPopupViewUpdater), c => new FreeSpinsPopupViewUpdater(c,UpdateFreeSpinsPopups, null)),

                new ReusableComponent(typeof(ElementsStateController),
                    c => new ElementsStateController(c ,new List<ElementControllingEntry>()
                    {
                        new ElementControllingEntry(
                            new List<string>
                            {
                                "endFreeSpinsPopup"
                            },
                            new List<string>
                            {
                                "reel_bg"
                            },
                            null,
                            new List<string>
                            {
                                "default"
                            },
                            () =>
                            {
                                // Holds outside free spins or once the free-spins event is
                                // "finished". The || short-circuits, so FreeSpinsInfo is read only
                                // during free spins.
                                var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                return !response.IsFreeSpins || response.FreeSpinsInfo.Event == "finished";
                            },
                            true),
                         new ElementControllingEntry(
                            new List<string>
                            {
                                "beginFreeSpinsPopup",
                                "freeSpinRecovery",
                                "freeSpin"
                            },
                            new List<string>
                            {
                                "table",    
                                "reel_bg"
                            },
                            null,
                            new List<string>
                            {
                                "fs"
                            },
                            () =>
                            {
                                
                                // Ordinary free spins: any free-spins response whose active group
                                // is not named "freeRespin".
                                var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                return response.IsFreeSpins && response.FreeSpinsInfo.Name!="freeRespin";
                            },
                            false),
                            new ElementControllingEntry(
                            new List<string>
                            {
                                "beginFreeSpinsPopup",
                                "freeSpinRecovery",
                                "freeSpin"
                            },
                            new List<string>
                            {
                                "table",
                                "reel_bg"
                            },
                            null,
                            new List<string>
                            {
                                "respin_bg"
                            },
                            () =>
                            {
                                // Respin-only free spins: no group other than "freeRespin" exists.
                                // For example, groups {"freeRespin"} give "respin_bg".
                                var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                return response.IsFreeSpins && response.FreeSpinsInfo.Name=="freeRespin" && !response.FreeSpinsInfo.FreeSpinGroups.Any(g=>g.Name != "freeRespin");
                            },
                            false),
                            new ElementControllingEntry(
                            new List<string>
                            {
                                "beginFreeSpinsPopup",
                                "freeSpinRecovery",
                                "freeSpin"
                            },
                            new List<string>
                            {
                                "table",
                                "reel_bg"
                            },
                            null,
                            new List<string>
                            {
                                "respin_fg"
                            },
                            () =>
                            {
                                
                                // Respins alongside other free spins. For example, groups
                                // {"freeRespin", "free"} give "respin_fg" instead of "respin_bg".
                                var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                return response.IsFreeSpins && response.FreeSpinsInfo.Name=="freeRespin" && response.FreeSpinsInfo.FreeSpinGroups.Any(g=>g.Name != "freeRespin");
                            },
                            false),                            
                    },
                null
                )),

                new ReusableComponent(typeof(ITotalWinControllerProvider),
                    container => new TotalWinControllerWithDynamicWinProviderWithRespins(container))
            };
        }

        /// <summary>
        /// The check keeps Initialize to a single call per node; spinResponse does not affect the
        /// result.
        /// </summary>
        private void UpdateFreeSpinsPopups(Node freeSpinsNode, ISpinResponse spinResponse)
        {
            if (!freeSpinsNode.IsInitialized)
            {
                freeSpinsNode.Initialize();
            }
        }  
        /// <summary>
        /// Returns an empty list, so no transitions are added to the game state machine.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>
            {
            };
        }
    }
}
