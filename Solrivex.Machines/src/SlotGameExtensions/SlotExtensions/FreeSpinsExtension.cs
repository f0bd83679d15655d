/*
 * Configures free spins for a slot game. It declares which component types must exist and supplies
 * factories for the start, end and completion popups, the logo, the free-spins mode provider, an
 * element state controller and the game config controller. Constructor flags decide whether the
 * default start and end popups are required and how the popups behave. They also decide whether
 * free-spin reels come from a custom reel set. The element state controller moves "table" and
 * "reel_bg" between the "regular"/"default" states and the "fs" state, guided by the current
 * response of the game state machine.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game58;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.SlotGameExtensions.SlotExtensions
{
    public class FreeSpinsExtension : ISlotExtension
    {
        /// <summary>
        /// Keyed by free-spin name; each value holds one list of ints per reel. The protected
        /// setter lets subclasses replace it.
        /// </summary>
        public Dictionary<string, List<List<int>>> CustomFreeSpinsReelSet { get; protected set; }
        /// <summary>
        /// True only for a non-null, non-empty reel set, and GetGameConfigController uses it to
        /// choose which config controller to build.
        /// </summary>
        public bool CustomFSReels => CustomFreeSpinsReelSet != null && CustomFreeSpinsReelSet.Count > 0;

        private readonly string[] _fsNames;
        private readonly string[] _respinsNames;
        private readonly string[] _baseGameFs;
        private readonly ExtendedSlotGameParams _slotGameParams;
        private readonly bool _ignoreDefaultStartFSPopup;
        private readonly bool _useViewUpdater;
        private readonly bool _ignoreDefaultEndFSPopup;
        private readonly bool _startFsWithButton;
        private readonly bool _animateStartCounter;

        public FreeSpinsExtension(ExtendedSlotGameParams slotGameParams,
            bool ignoreDefaultStartFSPopup = false,
            bool ignoreDefaultEndFSPopup = false,
            bool useViewUpdater = false,
            Dictionary<string, List<List<int>>> customFreeSpinsReelSet = null,
            string[] respinsNames = null,
            string[] baseGameFs = null,
            bool startFsWithButton = true,
            bool animateStartCounter = false,
            params string[] fsNames)
        {
            _useViewUpdater = useViewUpdater;
            CustomFreeSpinsReelSet = customFreeSpinsReelSet;
            // Collects the trailing arguments; with none given it is an empty array, so
            // freeSpinsMode in GetExtensionComponents is false.
            _fsNames = fsNames;
            _respinsNames = respinsNames;
            _baseGameFs = baseGameFs;
            _slotGameParams = slotGameParams;
            _ignoreDefaultStartFSPopup = ignoreDefaultStartFSPopup;
            _ignoreDefaultEndFSPopup = ignoreDefaultEndFSPopup;
            _startFsWithButton = startFsWithButton;
            _animateStartCounter = animateStartCounter;
        }

        /// <summary>
        /// Popup providers skipped by the ignore flags are left out of this list, but
        /// GetExtensionComponents still returns their factories.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            var requiredTypes = new List<Type>();
            requiredTypes.Add(typeof(FreeSpinsCompletionPopupProvider));
            requiredTypes.Add(typeof(IFreeSpinsModeProvider));
            if (!_ignoreDefaultEndFSPopup)
                requiredTypes.Add(typeof(EndFreeSpinsPopupProvider));
            if (!_ignoreDefaultStartFSPopup)
                requiredTypes.Add(typeof(StartFreeSpinsPopupProvider));
            requiredTypes.Add(typeof(GameConfigController));
            requiredTypes.Add(typeof(ElementsStateController));
            return requiredTypes.ToArray();
        }

        public ReusableComponent[] GetExtensionComponents()
        {
            // More than one free-spin name turns on the mode flag passed to both the start and end
            // popups. For example, names "free" and "super" give 2 > 1, so true, while a single
            // name gives false.
            var freeSpinsMode = _fsNames.Length > 1;

            return new[]
            {
                new ReusableComponent(typeof(StartFreeSpinsPopupProvider), c => new ExtendedStartFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>()
                    .GetStartFreeSpinContentManager(), "scene_mobile.scene", _startFsWithButton, true, false, freeSpinsMode, _useViewUpdater, true, _animateStartCounter)),

                new ReusableComponent(typeof(EndFreeSpinsPopupProvider), c => new ExtendedEndFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>()
                    .GetEndFreeSpinContentManager(), "scene_mobile.scene", true, freeSpinsMode,
                        useViewUpdater: _useViewUpdater, respinsName: _respinsNames)),

                new ReusableComponent(typeof(FreeSpinsCompletionPopupProvider),
                    c => new FreeSpinsCompletionPopupProvider(c,
                        c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(),
                        "scene_mobile.scene", true, false, false)),

                new ReusableComponent(typeof(FreeSpinsLogoProvider), 
                    c => new FreeSpinsLogoProvider(c,
                        c.GetService<ISlotContentManagerProvider>().GetLogoContentManager(), "scene_mobile.scene", false)),

                new ReusableComponent(typeof(IFreeSpinsModeProvider),
                    c => new Game58FreeSpinsModeProvider(c, "reel_bg", "{0}", _fsNames)),

                new ReusableComponent(typeof(ElementsStateController), c => new ElementsStateController(c, 
                    new List<ElementControllingEntry>()
                    {
                        new ElementControllingEntry(
                            new List<string>
                            {
                                "endFreeSpinsPopup",
                            },
                            new List<string>
                            {
                                "table",
                                "reel_bg"
                            }, enteredStates: new List<string>
                            {
                                "regular",
                                "default"
                            }, exitedStates: null, condition: () =>
                            {
                                // Resolved inside the condition, so the check sees the response
                                // that is current when the condition runs, not when the factory
                                // ran.
                                var currentReponse = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                // Returns to the regular state when the response is not free
                                // spins, or when its free-spin event is "finished". A free-spin
                                // response with any other event leaves this entry inactive.
                                return !currentReponse.IsFreeSpins || currentReponse.FreeSpinsInfo.Event == "finished";
                            }),
                        new ElementControllingEntry(
                            new List<string>
                            {
                                "beginFreeSpinsPopup",
                                "freeSpinRecovery",
                                "freeSpin",
                                "scatter",
                                "bonus",
                            },
                            new List<string>
                            {
                                "table",
                                "reel_bg"
                            }, enteredStates: new List<string>
                            {
                                "fs"
                            }, exitedStates: null, condition: () =>
                            {
                                // Same lookup as the end-popup condition, so the table and reel
                                // background enter "fs" only while the current response is a
                                // free-spin one.
                                var currentReponse = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                return currentReponse.IsFreeSpins;
                            })
                    }, null)),
                GetGameConfigController()
            };
        }

        /// <summary>
        /// Without a custom reel set it returns ExtendableGameConfigController. Otherwise it
        /// returns a GameConfigController whose delegate turns a free-spin name into one strip
        /// array per reel.
        /// </summary>
        private ReusableComponent GetGameConfigController()
        {
            if (CustomFSReels)
            {
                return new ReusableComponent(typeof(GameConfigController), c => new GameConfigController(c, freeSpinName =>
                {
                    var currentResponse = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                    // A null or unknown name falls back to the "free" key, so a name missing from
                    // the keys resolves to "free". That key must exist in the reel set, or the
                    // indexer below throws KeyNotFoundException.
                    freeSpinName = freeSpinName != null && CustomFreeSpinsReelSet.ContainsKey(freeSpinName) ? freeSpinName : "free";
                    // One strip per reel; the chosen entry must hold at least ReelsCount lists, or
                    // the indexing below throws ArgumentOutOfRangeException.
                    var reels = new int[_slotGameParams.ReelsCount][];
                    for (var i = 0; i < _slotGameParams.ReelsCount; i++)
                    {
                        // ToArray copies each list, so the returned jagged array does not share
                        // storage with the configured lists.
                        reels[i] = CustomFreeSpinsReelSet[freeSpinName][i].ToArray();
                    }
                    return reels;
                }, false));
            }
            else
                return new ReusableComponent(typeof(GameConfigController), c => new ExtendableGameConfigController(c, false));
        }
    }
}
