/*
 * Registers the game's services, its startup types and extra state-machine transitions with the
 * slot framework. Each ReusableComponent pairs a lookup type with a factory that receives the
 * service container, and many factories return a Game184 subclass in place of the requested base
 * or interface type. The element-state rules switch the reel background between "default" and "fs"
 * by reading the free-spin round name, event and group count of the current response. A transition
 * subclass and a spin-view condition override narrow the inherited rules for this game's respins
 * nested inside free spins.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184
{
    using System.Collections.Generic;
    using Pulse;
    using Pulse.Content;
    using Pulse.Fsm;
    using BaseViews;
    using ExtendedComponents;
    using ExtendedComponents.RespinsStateMachineTransitions;
    using Game144.ComponentOverrides;
    using Game180;
    using Game182;
    using Game184.BonusFeatures;
    using Game184.Connect;
    using Game184.EngineComponents;
    using Game184.IconsWithValues;
    using Game184.Jackpot;
    using Game184.Respins;
    using Game184.TotalWin;
    using Game176.Wilds;
    using GameComponentsProviders;
    using GameComponentsProviders.IconStopbehaviors;
    using GameComponentsProviders.IconWithValues;
    using Respins;
    using reelengine.pcl.src.GameComponentsProviders;
    using Game184.SlotActions;
    using Game184.ScissorIconsNode;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameStateMachine.Events;
    using SlotGameExtensions;
    using ReelEngine.NetAPI;
    using Game184.StartFreeSpinsPopup;

    
    /// <summary>
    /// Registers the game's components, its required types and two extra transitions leaving the
    /// end of free spins.
    /// </summary>
    public class Game184SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Read only inside component factories (scissor disabling during STB, symbol-adjacency
        /// rules, replacement icon id), so its values are taken when each factory runs rather than
        /// when this extension is built.
        /// </summary>
        private readonly ExtendedSlotGameParams _slotParams;
        /// <summary>
        /// Used by the anticipation animation factory to load "slot/additional.zip" by path at the
        /// moment that component is created.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;
        private readonly ILobbyFacade _lobbyFacade;
        
        /// <summary>
        /// Only stores its arguments; all service resolution happens later inside the factories and
        /// conditions, where the container is available.
        /// </summary>
        public Game184SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }    
        
        /// <summary>
        /// Both transitions leave EndFreeSpins for the "free" round; the second reaches
        /// BeginFreeSpins only when spins were added, so the added-spins popup shows instead of
        /// resuming directly.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)             
        {
            // Each factory lambda receives the source state and the response holder and builds a
            // fresh transition object with its own "free" list, so the two transitions never share
            // a list instance.
            return new List<StateMachineTransition<ISpinResponse>>
            {
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.EndFreeSpins,
                    stateMachine.FreeSpins,
                    (s, r) => new RespinsEndFreeSpinsToFreeSpins<ISpinResponse>(s, stateMachine.RootState, r, new List<string>(){"free"})
                ),
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.EndFreeSpins,
                    stateMachine.BeginFreeSpins,
                    (s, r) => new RespinsToAddedFreeSpinsPopup<ISpinResponse>(s, stateMachine.RootState, r, new List<string>(){"free"})
                ),
            };
        }
        
        /// <summary>
        /// Types resolved at startup rather than on first request, so their constructors and
        /// subscriptions are already in place before the first spin.
        /// </summary>
        public System.Type[] GetInitialRequiredTypes()
        {
            // Every type listed here also has a factory in GetExtensionComponents, which is what
            // creates it. Creating Game184SlotController early matters: its constructor subscribes
            // to state events and replaces three state entry actions, and none of that happens
            // until an instance exists.
            return new[]
            {
               typeof(FollowIconsTargetResetProvider),
               typeof(Game184SlotController),
               typeof(Game184RespinCounterController),
               typeof(Game184PreFreeSpinsFeatureProvider),
               typeof(Game184WinAnimationProvider),
               typeof(AnticipationAnimationProvider)
            };
        }

        /// <summary>
        /// The factories are lambdas, so the GetService calls inside them run when a component is
        /// created, not when this array is built. Where the key type differs from the constructed
        /// type, such as EndFreeSpinsPopupProvider or IRespinCounter, a request for the key yields
        /// the Game184 variant.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // In each entry the first list names the states, "reel_bg" is the controlled element,
            // and the last list is the state it enters, as the named enteredStates argument of the
            // final entry shows. Conditions fetch the state machine on every call, so they always
            // test the response current at that moment.
            return new[]
            {
                new ReusableComponent(typeof(ElementsStateController),
                    c => new ElementsStateController(c,
                        new List<ElementControllingEntry>
                        {
                            new ElementControllingEntry(
                                new List<string>{ "beginFreeSpinsPopup", "freeSpinRecovery", "freeSpin"}, 
                                new List<string>{ "reel_bg"}, 
                                new List<string>{ "default"}, 
                                exitedStates: null, condition: () => 
                                {
                                    // Default reel background is kept for a "freeRespin" round
                                    // with a single group, that is, respins not nested inside free
                                    // spins.
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // Example: IsFreeSpins true, Name "freeRespin" and one group
                                    // gives true, and reel_bg becomes "default". With two groups
                                    // the result is false, so this entry leaves the background
                                    // alone and the freeSpinRecovery entry below can set "fs".
                                    return response.IsFreeSpins && 
                                           response.FreeSpinsInfo.Name == "freeRespin" && 
                                           response.FreeSpinsInfo.FreeSpinGroups.Count == 1;
                                }
                            ),
                            new ElementControllingEntry(
                                new List<string>{ "freeSpinRecovery" }, 
                                new List<string>{ "reel_bg"}, 
                                new List<string>{ "fs"},
                                exitedStates: null, condition: () => 
                                {
                                    // && binds tighter than ||, so this reads as (freeRespin with
                                    // two groups) or (free with one group); the second half does
                                    // not check IsFreeSpins.
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // Example: Name "free" with one group gives true through the
                                    // second half, so recovery restores "fs". Name "freeRespin"
                                    // with one group fails both halves, and the first entry sets
                                    // "default" instead.
                                    return response.IsFreeSpins && response.FreeSpinsInfo.Name == "freeRespin" && 
                                           response.FreeSpinsInfo.FreeSpinGroups.Count == 2 ||
                                           response.FreeSpinsInfo.FreeSpinGroups.Count == 1 && response.FreeSpinsInfo.Name == "free";
                                }
                            ),
                            new ElementControllingEntry(
                                new List<string>{"beginFreeSpinsPopup" }, 
                                new List<string>{ "reel_bg"}, 
                                new List<string>{ "fs"},
                                exitedStates: null, condition: () => 
                                {
                                    // Free-spins background is applied 1000 ms after the begin
                                    // popup, for a plain "free" round with one group.
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // Example: a "free" round with one group gives true, and
                                    // reel_bg switches to "fs" 1000 ms after the popup state
                                    // begins. A "freeRespin" round fails the name check, and the
                                    // popup leaves the background unchanged.
                                    return response.IsFreeSpins && response.FreeSpinsInfo.FreeSpinGroups.Count == 1 &&
                                           response.FreeSpinsInfo.Name == "free";
                                }, delayBeforeState: 1000
                            ),
                            new ElementControllingEntry(new List<string>{"endFreeSpinsPopup" }, 
                                new List<string>{ "reel_bg"}, 
                                new List<string>{ "default"},
                                 exitedStates: null, condition: () => 
                                {
                                    // Back to the default background after the end popup when
                                    // either plain free spins finish or respins nested in free
                                    // spins (two groups) finish.
                                    var response = c.GetService<IGameStateMachineProvider>().GameStateMachine.CurrentResponse;
                                    // Example: Name "freeRespin", one group, Event "finished"
                                    // fails both halves, so this entry does not reset the
                                    // background when respins outside free spins end. The same
                                    // values with two groups give true.
                                    return response.FreeSpinsInfo.Name == "free" && response.FreeSpinsInfo.Event == "finished" ||
                                           response.FreeSpinsInfo.FreeSpinGroups.Count == 2 && 
                                           response.FreeSpinsInfo.Name == "freeRespin" && response.FreeSpinsInfo.Event == "finished";
                                }, delayBeforeState: 1000
                            ),
                            new ElementControllingEntry( 
                                new List<string>{ "regularSpin"}, 
                                new List<string>{ "reel_bg"}, 
                                exitedStates: null, condition: () => true,
                                enteredStates: new List<string>{"default"}
                            )
                        })
                ),
                
                new ReusableComponent(typeof(EndFreeSpinsPopupProvider), c =>
                    new Game184ExtendedEndFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(), 
                        "scene_mobile.scene", true, true, false, new string[]{"freeRespin"})),
                
                new ReusableComponent(typeof(Game184PreFreeSpinsFeatureProvider), c => new Game184PreFreeSpinsFeatureProvider(c)),
                
                new ReusableComponent(typeof(IConnectIconsReplacer),
                    c => new Game184ConnectIconsReplacer(c)),
                
                new ReusableComponent(typeof(MultiSceneIconWithValuesProvider),
                    c => new Game184ExtendedMultiSceneIconWithValuesProvider(c)),
                
                new ReusableComponent(typeof(RespinResetIndexesProvider),
                    c => new RespinResetIndexesProviderWithFollowEntitiesSupport(c, true, true)),
                
                new ReusableComponent(typeof(FollowIconsTargetResetProvider),
                    c => new FollowIconsTargetResetProvider(c)),
                
                new ReusableComponent(typeof(IRespinCounter),
                    c => new Game184IconRespinCounter(c, new List<int>{2, 34, 38, 7})
                ),
                
                new ReusableComponent(typeof(Game184RespinCounterController),
                    c => new Game184RespinCounterController(c, 1000, false)
                ),
                
                new ReusableComponent(typeof(IRespinIconsReplacer),
                    c => new Game184IconsReplacer(c)
                ),
                
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),
                    c => new Game184SingleSceneIconStopBehaviourWithFsSupportProvider(c, disableSingleSpinningDuringStb: _slotParams.DisableScissorDuringSTB)
                ),
                
                new ReusableComponent(typeof(IIconsEnumeratorProvider),
                    c => new LongStoppingIconsEnumeratorProvider(c, _slotParams.SymbolsThatNotAppearNearSameSymbols, _slotParams.ReplaceIconId,
                        new Dictionary<int, List<int>>
                        {
                            [6] = new List<int>{0},
                            [7] = new List<int>{4}
                        }
                    )
                ),
                
                new ReusableComponent(typeof(ISpinActionProvider), c => new Game184SpinActionProvider(c, true)),
                
                new ReusableComponent(typeof(IConnectActionProvider), c => new Game184ConnectActionProvider(c)),

                new ReusableComponent(typeof(Game184ConnectFeatureProvider), c => new Game184ConnectFeatureProvider(c)),
                
                new ReusableComponent(typeof(StartFreeSpinsPopupProvider), c =>
                    new Game184ExtendedStartFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetStartFreeSpinContentManager(), 
                        "scene_mobile.scene", true, false, false, true, true)),
                
                new ReusableComponent(typeof(Game184SlotController), c => new Game184SlotController(c)),
                
                new ReusableComponent(typeof(ISlotGameEngineProvider), c => new Game184ReelEngineProvider(c, true)),
               
                new ReusableComponent(typeof(IIconsNodeProvider), c => new Game184ScissorIconsNodeProvider(c, null)),
                
                new ReusableComponent(typeof(IStopSlotActionProvider), c => new Game184StopSlotActionProvider(c)),
                
                new ReusableComponent(typeof(ISoundPlayer), c => new SoundPlayer(c)),

                new ReusableComponent(typeof(Game184WinAnimationProvider), c => new Game184WinAnimationProvider(c)),
                
                new ReusableComponent(typeof(Game184BonusFeatureProviderFactory), c => new Game184BonusFeatureProviderFactory(c)),
                
                new ReusableComponent(typeof(AnticipationAnimationProvider), c => new Game184AnticipationAnimationProvider(c, _contentManager.GetByPath("slot/additional.zip"))),
                
                new ReusableComponent(typeof(ITotalWinControllerProvider), c => new Game184TotalWinControllerProvider(c)),
                
                new ReusableComponent(typeof(ISelectiveJackPotPopupProvider), c =>
                    new SelectiveMultiJackPotPopupProvider(c,
                        c.GetService<ISlotContentManagerProvider>().GetRootContentManager().GetById("slot").GetById("jackpot.zip"), "scene_mobile.scene",
                        true, true, 0, 2000)
                ),
                
                new ReusableComponent(typeof(ISpinViewConditionComponent), 
                    c => new Game184SpinViewConditionComponent(c, "freeRespin", new []{"free"})
                ),
            };
        }
    }

    /// <summary>
    /// Same conditions as the free-spins return transition, narrowed to responses that added free
    /// spins.
    /// </summary>
    internal class RespinsToAddedFreeSpinsPopup<TResponse> : RespinsEndFreeSpinsToFreeSpins<TResponse> where TResponse : ISpinResponse
    {
        /// <summary>
        /// Passes every argument to the base unchanged; the extra check lives only in
        /// ResponseEventTest.
        /// </summary>
        public RespinsToAddedFreeSpinsPopup(AbstractState sourceState, ExclusiveState rootState, ResponseHolder<TResponse> responseHolder, List<string> freeSpins) : base(sourceState, rootState, responseHolder, freeSpins)
        {
        }

        /// <summary>
        /// Example: the base test matches and FreeSpinsAdded is 3, so the result is true. The count
        /// is read from ResponseHolder's current response, not from the event argument.
        /// </summary>
        protected override bool ResponseEventTest(ResponseEvent<TResponse> re)
        {
            // Zero added spins leaves this transition unmatched, so the base
            // EndFreeSpins-to-FreeSpins transition applies.
            return base.ResponseEventTest(re) && ResponseHolder.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded > 0;
        }
    }
    
    /// <summary>
    /// Reuses the Game144 stop-button rule and checks one Game184-specific response pair before it.
    /// </summary>
    internal class Game184SpinViewConditionComponent : Game144SpinViewConditionComponent
    {
        /// <summary>
        /// The registration passes "freeRespin" as the respin round name and {"free"} as the
        /// free-spin rounds allowed to hold respins; both go straight to the base.
        /// </summary>
        public Game184SpinViewConditionComponent(ServiceContainer container, string respinName, string[] allowedFreeSpinsWithRespins) : base(container, respinName, allowedFreeSpinsWithRespins)
        {
        }

        /// <summary>
        /// Stop is kept available on a "groupSwitched" single-group free-spins response directly
        /// after a single-group "freeRespin" response, the step that moves out of respins back into
        /// free spins.
        /// </summary>
        public override bool IsStopDisState()
        {
            // Example: a current response with IsFreeSpins, one group and Event "groupSwitched" is
            // tested below against the response before it.
            var response = _gameStateMachine.CurrentResponse;
            // Continuing the example: a previous response with IsFreeSpins, one group and Name
            // "freeRespin" completes the pair, and the method returns false. The same pair with
            // two groups on either side goes to the base rule.
            var previousResponse = _gameStateMachine.PreviousResponse;
            
            // Both responses must be free spins with one group; any other case falls through to
            // the base rule.
            if (
                response.IsFreeSpins && response.FreeSpinsInfo.FreeSpinGroups.Count == 1 && response.FreeSpinsInfo.Event == "groupSwitched" &&
                previousResponse.IsFreeSpins && previousResponse.FreeSpinsInfo.FreeSpinGroups.Count == 1 && previousResponse.FreeSpinsInfo.Name == "freeRespin"
              )
                return false;
            
            // Covers every other response pair, including two-group rounds and any current event
            // other than "groupSwitched".
            return base.IsStopDisState();
        }
    }
}
