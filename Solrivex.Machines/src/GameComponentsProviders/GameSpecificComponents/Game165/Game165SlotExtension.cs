/*
 * Configures the Game165 slot by giving the host the types to create at startup, a set of service
 * factories, a free-spins popup updater and one extra state-machine transition.
 * GetExtensionComponents returns ReusableComponent entries, each pairing a service type with a
 * factory that receives a container c. Some factories capture state from this object: one uses the
 * sound-priority table and one uses the lobby facade's TriggerHandler. UpdateFreeSpinsPopups is
 * not called directly; it is passed as a delegate to FreeSpinsPopupViewUpdater, which supplies the
 * popup node and the spin response. A separate generic transition fires only for responses that
 * have ExpandingWild win positions.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Events;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using Pulse.Actions;
using Solrivex.Machines.Slots.GameComponentsProviders.Respins;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game165
{
    public class Game165SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams _slotGameParams;
        /// <summary>
        /// Read only inside the epic-win popup factory, so it must be set before the container
        /// invokes that factory rather than when the component array is built.
        /// </summary>
        private ILobbyFacade _lobbyFacade;

        public Game165SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams, ILobbyFacade lobbyFacade)
        {
            _slotGameParams = slotGameParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        /// <summary>
        /// The types that must be created when the machine first starts.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            // Game165SlotController and Game165ExpantionFeatureComponent are also keys in
            // GetExtensionComponents, so the factories there decide how these two startup types
            // are built.
            return new Type[]
            {
                typeof(SingleSceneIconStopBehaviourProvider),
                typeof(AnticipationAnimationProvider),
                typeof(Game165SlotController),
                typeof(RespinPanelController),
                typeof(Game165ExpantionFeatureComponent),
            };
        }

        /// <summary>
        /// The table is built on each call, and the WinLineActionProvider factory closes over it,
        /// so every provider that factory creates shares this one dictionary instance. For example,
        /// both symbol 8 and gold symbol 16 look up priority 8.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // Maps a symbol id to a win-line sound priority. The gold ids 11 to 18 reuse the
            // priorities of 3 to 10, so plain and gold variants of a symbol sound the same.
            Dictionary<int, int> soundPriority = new Dictionary<int, int>() {
                { 3, 2 },
                { 4, 3 },
                { 5, 4 },
                { 6, 5 },
                { 7, 6 },
                { 8, 8 },
                { 9, 9 },
                { 10, 10 },

                { 11, 2 },
                { 12, 3 },
                { 13, 4 },
                { 14, 5 },
                { 15, 6 },
                { 16, 8 },
                { 17, 9 },
                { 18, 10 },

                { 2, 11 },
                { 19, 2 },
                { 20, 3 },
                { 21, 4 },
                { 22, 5 },
                { 2700, 2 },
                { 2800, 3 },
                { 2900, 4 },
                { 3000, 5 },
            };
            // Each entry replaces the default provider for its service type with the Game165
            // version.
            return new ReusableComponent[]
            {
               new ReusableComponent(typeof(EpicWinPopupProvider), c => new Game165ExtendedEpicWinPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetContentManagerByPath("BigWin.zip"), _lobbyFacade.TriggerHandler, "scene_mobile.scene", "sound.scene", true, true, new List<string>() { "GoldGroup" }, false)),
               new ReusableComponent(typeof(Game165SlotController), c=> new Game165SlotController(c)),
               new ReusableComponent(typeof(IGameStateMachineProvider), c => new Game165ExtendedGameStateMachineProvider(c)),
               new ReusableComponent(typeof(ISlotPrimaryAnimationProvider), c => new Game165SlotPrimaryAnimationProvider(c)),
               new ReusableComponent(typeof(IWinLineActionProvider), c=> new WinLineActionProvider(c, soundPriority)),
               new ReusableComponent(typeof(IComplexWinLineActionProvider), c => new Game165ExtendedNWaysLineActionProvider(c)),
               new ReusableComponent(typeof(ITotalWinControllerProvider), c => new TotalWinControllerWithDynamicWinProvider(c)),
               new ReusableComponent(typeof(ISlotGameEngineProvider), c => new MultiSceneReelsEngineProviderV2(c, true, null, new List<int>() { 11, 12, 13, 14, 15, 16, 17, 18 }, "show_frame")),
               new ReusableComponent(typeof(IFreeSpinsPopupViewUpdater), c => new FreeSpinsPopupViewUpdater(c, UpdateFreeSpinsPopups)),
               new ReusableComponent(typeof(Game165ExpantionFeatureComponent), c => new Game165ExpantionFeatureComponent(c)),
            };
        }

        /// <summary>
        /// Picks the symbol shown in the free-spins popup and switches the "items" node to state
        /// "icon_&lt;id&gt;". A GoldSymbol group's SymbolId takes priority, and a null SymbolId
        /// gives 0. Without that group, the bought feature's SubType decides; checks run in order
        /// and the last match wins. If nothing matches, 19 is used.
        /// </summary>
        private void UpdateFreeSpinsPopups(Node freeSpinsNode, ISpinResponse spinResponse) {
            // The node must be initialized before FindById and the state switch are used.
            if (!freeSpinsNode.IsInitialized) {
                freeSpinsNode.Initialize();
            }
            // 19 is also the result when SpecialSymbolGroups is null, because the null-conditional
            // calls then leave both groups null.
            int iconId = 19;
            // Only the first GoldSymbol group is used, even if the response has more than one.
            var expansionSymbolGroup = spinResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "GoldSymbol");

            if (expansionSymbolGroup == null) {
                // The BuyFeatureOption group is consulted only when no GoldSymbol group exists.
                var featureSelection = spinResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "BuyFeatureOption");
                if (featureSelection != null) {
                    // Each check is a substring match, and none stops the checks that follow. For
                    // example, a SubType containing "FS GoldSymbol=Scarab" matches only the Scarab
                    // check and yields 22.
                    if (featureSelection.SubType.Contains("FS GoldSymbol=Pharaoh"))
                        iconId = 19;
                    if (featureSelection.SubType.Contains("FS GoldSymbol=Explorer"))
                        iconId = 20;
                    if (featureSelection.SubType.Contains("FS GoldSymbol=Cat"))
                        iconId = 21;
                    if (featureSelection.SubType.Contains("FS GoldSymbol=Scarab"))
                        iconId = 22;
                    if (featureSelection.SubType.Contains("FS GoldSymbol=A"))
                        iconId = 23;
                    if (featureSelection.SubType.Contains("FS GoldSymbol=K"))
                        iconId = 24;
                    if (featureSelection.SubType.Contains("FS GoldSymbol=Q"))
                        iconId = 25;
                    if (featureSelection.SubType.Contains("FS GoldSymbol=J"))
                        iconId = 26;
                }
            } else {
                // The group's SymbolId is used as the icon id as it stands, so a value such as 12
                // selects state "icon_12".
                iconId = expansionSymbolGroup.SymbolId.GetValueOrDefault();
            }

            // If the popup has no "items" node, the method returns without changing any state.
            var itemsNodeTitle = freeSpinsNode.FindById("items");
            if (itemsNodeTitle != null) {
                // The state name is built from the chosen id; for iconId 21 it is "icon_21".
                itemsNodeTitle.StateMachine.SwitchToState($"icon_{iconId}");
            }
        }

        /// <summary>
        /// After Animation, a response carrying a GoldGroup goes to ShortWinLines through
        /// SpecConditionStopToRegularSpin.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // The lambda receives the source state s and the response holder r, and builds a new
            // SpecConditionStopToRegularSpin each time it runs. It uses the same "GoldGroup" name
            // that the epic-win popup factory receives.
            return new List<StateMachineTransition<ISpinResponse>>() {
                new StateMachineTransition<ISpinResponse>(stateMachine.Animation, stateMachine.ShortWinLines, (s,r) => new SpecConditionStopToRegularSpin<ISpinResponse>(s, stateMachine.RootState, r, new List<string>() { "GoldGroup" }))
              };
        }
    }

    /// <summary>
    /// A transition taken only when the response has an ExpandingWild win position.
    /// </summary>
    public class Game165WinlinesToExtraWinlines<TResponse> : RepostEventTransition<TResponse> where TResponse : ISpinResponse {
        /// <summary>
        /// Passes its arguments straight to RepostEventTransition; the only logic this class adds
        /// is the response test below.
        /// </summary>
        public Game165WinlinesToExtraWinlines(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder) : base(sourceState, rootState, responseHolder) {

        }
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re) {
            // A null WinPositions list and an empty list both return false, so the transition is
            // not taken for either.
            return re.Response.WinPositions != null && re.Response.WinPositions.Any(wp => wp.Type == "ExpandingWild");
        }
    }
}
