/*
 * Registers this machine's components with the slot. It returns a factory for each service type,
 * and the container calls a factory when that service is needed. The free-spin mode provider and
 * the elements state controller both drive the "reel_bg" nodes. The provider sends the formatted
 * mode after its 900 ms wait. The controller sets "fs" on entry to free-spin states and
 * "regular"/"default" after the end popup, also with a 900 value. The state machine hooks add no
 * transitions.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game195;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Content;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game197
{
    /// <summary>
    /// Plugs this machine's components into the slot: reel stopping, icon enumeration, free-spin
    /// backgrounds, table-state switching and the big-win popup.
    /// </summary>
    public class Game197SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Read only inside the factories, for the unique reel symbols, the symbols kept apart from
        /// themselves, the replacement icon id and the short win-line group, so its values are
        /// taken when each component is built.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotParams;
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Only its TriggerHandler is used, and it is handed to the big-win popup.
        /// </summary>
        private readonly ILobbyFacade _lobbyFacade;

        /// <summary>
        /// Only stores the arguments; nothing is built here, because every component comes from a
        /// factory that the container runs later.
        /// </summary>
        public Game197SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }
        
        /// <summary>
        /// These types are requested up front, so each must also have a matching entry in
        /// GetExtensionComponents or it cannot be resolved.
        /// </summary>
        public System.Type[] GetInitialRequiredTypes()
        {
            return new[]
            {
                typeof(Game197SlotController),
                typeof(Game197MovingWildComponent),
                typeof(Game197CollectionComponent),
                typeof(Game197SpecialChangeBetComponent)
            };
        }

        /// <summary>
        /// The mode provider formats with "{0}", so the mode is the free-spin name itself: "FG01"
        /// gives "FG01", and a null name gives "free". The big-win popup reuses the Game195
        /// provider with content loaded from "BigWin.zip".
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Each entry is built lazily from the container, so the factories may look up other
            // services only when the component is first needed.
            return new[]
            {
                new ReusableComponent(
                    typeof(IStopSlotActionProvider),
                    c => new Game197SlotStopActionProvider(c, true, true, _slotParams.UniqueSymbolOnReels)),
                new ReusableComponent(
                    typeof(IIconsEnumeratorProvider),
                    c => new Game197LongStoppingIconsEnumeratorProvider(c, _slotParams.SymbolsThatNotAppearNearSameSymbols, _slotParams.ReplaceIconId)),
                new ReusableComponent(
                    typeof(IFreeSpinsModeProvider),
                    c => new Game197FreeSpinsModeProvider(c, "reel_bg", "{0}", "FG0", "FG1", "FG2", "FG01", "FG02", "FG12", "FG012")),
                new ReusableComponent(
                    typeof(Game197SlotController),
                    c => new Game197SlotController(c)),
                new ReusableComponent(
                    typeof(Game197SpecialChangeBetComponent),
                    c => new Game197SpecialChangeBetComponent(c)),
                new ReusableComponent(
                    typeof(Game197MovingWildComponent),
                    c => new Game197MovingWildComponent(c)),
                new ReusableComponent(
                    typeof(Game197CollectionComponent),
                    c => new Game197CollectionComponent(c)),
                new ReusableComponent(
                    typeof(ElementsStateController),
                    c => new ElementsStateController(c, new List<ElementControllingEntry>
                    {
                        new ElementControllingEntry(
                            new List<string> { "endFreeSpinsPopup" },
                            new List<string>{ "table", "reel_bg" },
                            null,
                            new List<string>{ "regular", "default" },
                            () =>
                            {
                                // The response is looked up each time the condition runs, so it
                                // reflects the spin current at that moment rather than when the
                                // controller was built.
                                var currentResponse = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // True outside free spins, and also on the last free spin. For
                                // example, a response with IsFreeSpins true and Event "finished"
                                // still restores "regular"/"default", while "finished" on any
                                // other event keeps the free-spin look.
                                return !currentResponse.IsFreeSpins || currentResponse.FreeSpinsInfo.Event == "finished";
                            },
                            true,
                            null,
                            900),
                        new ElementControllingEntry(
                            new List<string> { "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin", "scatter", "bonus" },
                            new List<string>{ "table", "reel_bg" },
                            null,
                            new List<string>{ "fs" },
                            () => c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse.IsFreeSpins,
                            false,
                            null,
                            900)
                    }, null)),
                new ReusableComponent(
                    typeof(EpicWinPopupProvider),
                    c => new Game195ExtendedEpicWinPopupProvider(
                        c,
                        c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BigWin.zip"),
                        _lobbyFacade.TriggerHandler,
                        "scene_mobile.scene",
                        "sound.scene",
                        true,
                        true,
                        _slotParams.ShortWinLinesSpecificSpecGroup,
                        false))
            };
        }

        /// <summary>
        /// This machine adds no transitions of its own; the empty list keeps the default state
        /// machine unchanged.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // A new list is made on every call, so a caller that adds to it does not change what
            // later calls return.
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
