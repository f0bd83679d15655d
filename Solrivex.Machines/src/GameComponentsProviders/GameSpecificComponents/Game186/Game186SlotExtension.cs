/*
 * Defines the component set for one slot game. GetInitialRequiredTypes returns a fixed list of
 * provider types, and GetExtensionComponents binds service types to factory lambdas that receive
 * the component container c. GetExtensionComponents also builds fixed free-spin reel strips and
 * hands them to GameConfigController through a lookup closure. One marker string is shared by the
 * win-line, respin and frozen-wild factories. Element visibility is switched by conditions that
 * read the state machine's current response each time they are evaluated. A transition subclass
 * narrows the free-spins entry test to responses that carry a particular special-symbol group.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game58;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Machines.Slots.GameComponents;
using ReelEngine.GameComponents;
using Pulse.Fsm;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.FrozenWild;
using Solrivex.Machines.Slots.GameComponentsProviders.Respins;
using ReelEngine.GameComponentsProviders;
using System.Linq;
using Solrivex.Common.Services;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.DefaultGame.GameComponents;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game186
{
    /// <summary>
    /// Adds no state-machine transitions; all game-specific behaviour comes from the factories
    /// returned by GetExtensionComponents.
    /// </summary>
    public class Game186SlotExtension : ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Supplies ReelsCount to the reel-strip closure and is passed to both response providers.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotParams;
        /// <summary>
        /// Content tree used by path to load the wheel and additional archives for two of the
        /// factories.
        /// </summary>
        private readonly Pulse.Content.IHierarchicContentManager _contentManager;
        /// <summary>
        /// Only its TriggerHandler is used, and only by the epic-win popup factory.
        /// </summary>
        private readonly ILobbyFacade _lobbyFacade;
        /// <summary>
        /// Only stores the dependencies; the factory lambdas capture these fields and read them
        /// when they are invoked.
        /// </summary>
        public Game186SlotExtension(Pulse.Content.IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// The state machine argument is ignored, and a new empty list is returned on every call,
        /// so no transitions are added.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>();
        }

        /// <summary>
        /// Most entries are also factory keys in GetExtensionComponents. BonusGameProvider,
        /// FakeReelReplacerProvider and Game58FreeSpinsModeProvider are not; the last is registered
        /// there only under IFreeSpinsModeProvider.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[] {
                typeof(FreeSpinsLogoProvider),
                typeof(StartFreeSpinsPopupProvider),
                typeof(EndFreeSpinsPopupProvider),
                typeof(FreeSpinsCompletionPopupProvider),
                typeof(ElementsStateController),
                typeof(EpicWinPopupProvider),
                typeof(GameConfigController),
                typeof(BonusGameProvider),
                typeof(Game115JackPotPopupProvider),
                typeof(JackpotConfiguredBetsController),
                typeof(PersonalJackpotCounterProvider),
                typeof(Game115SingleSceneIconStopBehaviourProvider),
                typeof(FakeReelReplacerProvider),
                typeof(Game58FreeSpinsModeProvider),
                typeof(AnticipationAnimationProvider),
                typeof(Game115LockAndLinkShapeProvider),
                typeof(MultiSceneFrozenWildAnimationProvider),
                typeof(RespinResetIndexesProvider),
                typeof(Game94RebuyFreeSpinsCleaner),
                typeof(IIconDrawOrderCalculator),
                typeof(Game115RespinController)
            };
        }

        /// <summary>
        /// Each ReusableComponent pairs a key type with a lambda taking the container c, so the
        /// c.GetService calls inside run when a lambda is invoked, not while this array is built.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Reel strips keyed by free-spin mode name, with one inner list per reel. Both modes
            // hold five lists, and the freeRespin strips are identical on every reel. The closure
            // below indexes this map by name and reel position, so each mode needs at least
            // ReelsCount lists.
            var freeSpinReelsMap = new Dictionary<string, List<List<int>>>
            {
                { "free", new List<List<int>> {
                    new List<int>{ 4, 8, 9, 2, 10, 9, 13, 13, 13, 7, 3, 9, 7, 7, 7, 7, 7, 7, 7, 7, 7, 7, 2, 9, 13, 13, 13, 10, 4, 4, 7, 3, 2, 10, 5, 6, 6, 6, 1, 1, 1, 1, 1, 1, 1, 1, 1, 3, 2, 8, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 6, 9, 5, 10, 4, 6, 7, 3, 8 },
                    new List<int>{ 11, 11, 11, 7, 3, 8, 13, 13, 13, 9, 4, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 7, 5, 8, 13, 13, 13, 10, 5, 6, 10, 11, 11, 11, 7, 5, 10, 2, 5, 4, 9, 9, 9, 9, 9, 9, 9, 9, 9, 9, 9, 9, 9, 9, 9, 9, 8, 6, 11, 11, 11, 7, 6, 2, 4, 2, 9 },
                    new List<int>{ 11, 11, 11, 10, 2, 8, 13, 13, 13, 9, 5, 8, 1, 1, 1, 1, 1, 1, 1, 1, 1, 8, 3, 7, 13, 13, 10, 7, 5, 4, 10, 11, 11, 11, 9, 5, 6, 6, 8, 3, 9, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 10, 7, 10, 11, 11, 11, 9, 3, 10, 5, 8, 9 },
                    new List<int>{ 11, 11, 11, 10, 6, 8, 13, 13, 13, 7, 3, 8, 5, 5, 5, 5, 5, 5, 5, 5, 5, 7, 5, 10, 13, 13, 9, 9, 2, 6, 10, 11, 11, 11, 10, 3, 6, 4, 9, 5, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 7, 8, 11, 11, 11, 7, 5, 2, 9, 4, 8 },
                    new List<int>{ 11, 11, 11, 9, 5, 7, 13, 13, 13, 8, 6, 10, 1, 1, 1, 1, 1, 1, 1, 1, 1, 9, 2, 9, 13, 13, 7, 6, 10, 4, 8, 11, 11, 11, 9, 6, 3, 2, 7, 3, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 8, 7, 9, 11, 11, 11, 10, 3, 5, 7, 4, 9 },
                }},
                { "freeRespin", new List<List<int>>
                {
                    new List<int>{ 12, 20, 20, 20, 12, 20, 20, 20, 20, 20, 12},
                    new List<int>{ 12, 20, 20, 20, 12, 20, 20, 20, 20, 20, 12},
                    new List<int>{ 12, 20, 20, 20, 12, 20, 20, 20, 20, 20, 12},
                    new List<int>{ 12, 20, 20, 20, 12, 20, 20, 20, 20, 20, 12},
                    new List<int>{ 12, 20, 20, 20, 12, 20, 20, 20, 20, 20, 12},
                }}
            };
            // Turns a mode name into jagged reel arrays, and it is the only way
            // GameConfigController reaches the map above. Because it is a closure, each call reads
            // _slotParams.ReelsCount at call time.
            Func<string, int[][]> responsePostProcessor = (string freeSpinName) => {
                // A null name falls back to the free strips. A name missing from the map makes the
                // dictionary indexer throw KeyNotFoundException.
                freeSpinName = freeSpinName ?? "free";
                // The outer size comes from ReelsCount, not from the map. With ReelsCount 5 the
                // result has five arrays, while 6 would make the indexing below throw
                // ArgumentOutOfRangeException on the sixth reel.
                int[][] ret = new int[_slotParams.ReelsCount][];
                for (int i = 0; i < _slotParams.ReelsCount; i++)
                {
                    // ToArray copies the strip, so changes a caller makes to the returned arrays
                    // never reach the shared map that later calls read.
                    ret[i] = freeSpinReelsMap[freeSpinName][i].ToArray();
                }

                return ret;
            };

            // Passed unchanged to the win-line action provider, the respin controller and the
            // frozen-wild animation provider, so all three use the same key.
            var frozenWildMarker = "HoldedPositions";

            // Several keys are served by a differently named class, for example
            // Game115SingleSceneIconStopBehaviourProvider by
            // Game186SingleSceneIconStopBehaviourProvider and Game115RespinController by
            // Game186RespinController. In the ElementsStateController list, the endFreeSpinsPopup
            // entry applies the regular and default states when the response is not a free spin,
            // or when its free-spins event is "finished".
            return new ReusableComponent[] { 
                new ReusableComponent(typeof(IBuyFeatureInfoUpdater), c => new Game186BuyFeatureInfoUpdater(c)),
                new ReusableComponent(typeof(GameConfigController), c=> new GameConfigController(c, responsePostProcessor)),
                new ReusableComponent(typeof(IFreeSpinsModeProvider), c => new Game58FreeSpinsModeProvider(c, "reels_bg", "{0}", "free", "freeRespin")),
                new ReusableComponent(typeof(IIconModelProvider),c=> new ReelEngine.DefaultGame.GameComponentsProviders.MultiIconModelProvider(c,false, 60)),
                new ReusableComponent(typeof(ElementsStateController), c => new ElementsStateController(c, new List<ElementControllingEntry>
                {
                    new ElementControllingEntry(new List<string>{ "endFreeSpinsPopup" }, new List<string> { "table", "reel_bg" },
                        enteredStates: new List<string> { "regular", "default" }, exitedStates: null, condition: () => { var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse; return !response.IsFreeSpins || response.FreeSpinsInfo.Event == "finished"; }),
                    new ElementControllingEntry(new List<string>{ "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin" }, new List<string> { "table", "reel_bg" },
                        enteredStates: new List<string> { "fs" }, exitedStates: null, condition: () => { 
                            // Fetched inside the condition, so each evaluation sees the response
                            // current at that moment rather than the one present when the
                            // controller was built.
                            var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // Matches free-spin names that contain neither casing of respin. For
                            // example, "free" passes and the fs state is entered, while
                            // "freeRespin" fails here.
                            return response.IsFreeSpins && !response.FreeSpinsInfo.Name.Contains("respin") && !response.FreeSpinsInfo.Name.Contains("Respin");
                        }),
                    new ElementControllingEntry(new List<string>{ "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin" }, new List<string> { "table", "reel_bg" },
                        enteredStates: new List<string> { "default" }, exitedStates: null, condition: () => { 
                            // Among free-spin responses this is the complement of the previous
                            // entry. The same elements and table/reel_bg targets go to the default
                            // state instead of fs when the name is a respin mode.
                            var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                            // String.Contains is case-sensitive and ordinal, hence both checks.
                            // "Respin" catches camel-cased names such as "freeRespin", and
                            // "respin" catches lowercase ones.
                            return response.IsFreeSpins && (response.FreeSpinsInfo.Name.Contains("respin") || response.FreeSpinsInfo.Name.Contains("Respin"));
                        })})),
                new ReusableComponent(typeof(StartFreeSpinsPopupProvider), c => new Game115StartFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetStartFreeSpinContentManager(), "scene_mobile.scene", true, true, false, true)),
                new ReusableComponent(typeof(EndFreeSpinsPopupProvider), c => new Game94EndFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(), "scene_mobile.scene", true, true, false, "freeRespin")),
                new ReusableComponent(typeof(Game115SingleSceneIconStopBehaviourProvider), c => new Game186SingleSceneIconStopBehaviourProvider(c)),
                new ReusableComponent(typeof(JackpotConfiguredBetsController), c => new JackpotConfiguredBetsController(c)),
                new ReusableComponent(typeof(IResponseProvider<ISpinResponse>), c => new SpinResponseProvider<JackPotsSpecGroupDTO, InternalJackpotsSpecGroup>(c, _slotParams, c.GetService<ISlotsApiService>())),
                new ReusableComponent(typeof(IResponseProvider<ISlotMachineInfo>), c => new StartGameResponseProvider<JackPotsSpecGroupDTO, InternalJackpotsSpecGroup>(c, _slotParams, c.GetService<ISlotsApiService>())),
                new ReusableComponent(typeof(ResponseConverterProvider), c => new JackpotsSpecGroupResponseConverterProvider(c)),
                new ReusableComponent(typeof(Game115JackPotPopupProvider), c => new Game115JackPotPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetRootContentManager().GetById("slot").GetById("jackpot.zip"), "scene_mobile.scene", false, true, 0, 3800, null, "jackpot", true, true)),
                new ReusableComponent(typeof(PersonalJackpotCounterProvider), c => new SpinningPersonalJackpotCounterProvider(c, "jackpot_val_{0}", "jackpot_icon_{0}", @"item_\d+", 10000, false, new List<int> { 2, 3 }, 9, true, false)),
                new ReusableComponent(typeof(reelengine.pcl.src.DefaultGame.GameComponentsProviders.IIconResourceProvider), c => new MultiIconResourceProvider(c, c.GetService<ISlotContentManagerProvider>().GetIconsContentManager(), c.GetService<ISlotContentManagerProvider>().GetAdditionalContentManager(), 5)),
                new ReusableComponent(typeof(IGameStateMachineProvider), c => new Game115GameStateMachineProvider(c)),
                new ReusableComponent(typeof(Game115LockAndLinkShapeProvider), c=> new Game115LockAndLinkShapeProvider(c, _contentManager.GetByPath("slot/wheel.zip"))),
                new ReusableComponent(typeof(ITotalWinControllerProvider), c=> new Game94TotalWinControllerProvider(c)),
                new ReusableComponent(typeof(ITotalBetControllerProvider), c=> new Game94TotalBetControllerProvider(c)),
                new ReusableComponent(typeof(ISlotGameEngineProvider), c=> new Game115ReelsEngineProvider(c, true, null, null, "")),
                new ReusableComponent(typeof(IIconDrawOrderCalculator), c => new Game115IconDrawOrderCalculator()),
                new ReusableComponent(typeof(ISpinActionProvider), c=> new Game94SpinActionProvider(c, true)),
                new ReusableComponent(typeof(Game94RebuyFreeSpinsCleaner), c => new Game94RebuyFreeSpinsCleaner(c, "freeRespin", false)),
                new ReusableComponent(typeof(IIconsEnumeratorProvider), c => new Game115IconEnumerationProvider(c, new int[] { 4, 5, 7, 8, 9, 10 })),
                new ReusableComponent(typeof(IWinLineActionProvider), c => new Game115AnimationGameWinLineActionProvider(c, frozenWildMarker)),
                new ReusableComponent(typeof(AnticipationAnimationProvider), c => new Game115NoStbAnticipationProvider(c, _contentManager.GetByPath("slot/additional.zip"), true, true)),
                new ReusableComponent(typeof(IStopSlotActionProvider), c=> new Game114StopSlotActionProvider(c, true, false)),
                new ReusableComponent(typeof(IInitialReelsProvider), c=> new InitialResponseReelsProvider(c)),
                new ReusableComponent(typeof(Game115RespinController), c=> new Game186RespinController(c, frozenWildMarker)),
                new ReusableComponent(typeof(RespinResetIndexesProvider), c=> new RespinResetIndexesProvider(c, null)),
                new ReusableComponent(typeof(IIconsNodeProvider), c => new ScissorIconsNodeProvider(c)),
                new ReusableComponent(typeof(MultiSceneFrozenWildAnimationProvider), c =>   new Game186MultiSceneFrozenWildAnimationProvider(
                    c, new List<int>{16}, frozenWildMarker, false)),
                new ReusableComponent(typeof(IComplexWinLineActionProvider), c => new NWaysLineActionProvider(c)),
                new ReusableComponent(typeof(ReelEngine.GameComponentsProviders.IGameResourcesProvider), c => new SolrivexMobileGameResourcesProvider(c, c.GetService<ISlotContentManagerProvider>())),
                new ReusableComponent(typeof(FreeSpinsCompletionPopupProvider), c => new FreeSpinsCompletionPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(), "scene_mobile.scene", true, false)),
                new ReusableComponent(typeof(FreeSpinsLogoProvider), c=> new FreeSpinsLogoProvider(c, c.GetService<ISlotContentManagerProvider>().GetLogoContentManager(), "scene_mobile.scene", false)),
                new ReusableComponent(typeof(EpicWinPopupProvider), c => new EpicWinPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BigWin.zip"), _lobbyFacade.TriggerHandler, "scene_mobile.scene", "sound.scene", true, false, false))
            };
        }
    }

    /// <summary>
    /// Free-spins start transition that adds one requirement to the base test: the response must
    /// contain a special-symbol group whose Type is "FromOptionalScatter".
    /// </summary>
    class RegularSpinsToFreeSpinsFromOptionalScatter<TResponse> : StopToBeginCustomFreeSpins<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// Passes its arguments straight to the base constructor and keeps no state of its own.
        /// </summary>
        public RegularSpinsToFreeSpinsFromOptionalScatter(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder)
        {
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the group scan runs only when the base test already
        /// passed.
        /// </summary>
        protected override bool ResponseEventTest(ReelEngine.GameStateMachine.Events.ResponseEvent<TResponse> re)
        {
            // The Type comparison is exact and case-sensitive. An empty SpecialSymbolGroups gives
            // false through Any, so even a response that passes the base test does not fire this
            // transition.
            return base.ResponseEventTest(re) && re.Response.SpecialSymbolGroups.Any(group => group.Type == "FromOptionalScatter");
        }
    }
}
