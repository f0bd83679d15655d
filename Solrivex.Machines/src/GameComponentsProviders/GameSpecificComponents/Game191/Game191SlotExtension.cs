/*
 * Registers this game's component types with the slot framework and supplies a factory for each of
 * them. One factory swaps the standard single-scene icon stop-behaviour provider for a subclass
 * defined here. That subclass starts anticipation animations on icons as each reel position
 * changes direction. It asks IsWinPossible, which uses either a per-reel or a per-position count,
 * whether a trigger can still complete. It counts running animations in AnimationCounter, and the
 * Stopping and ImmediatelyStop enter actions are extended with a check that this counter is zero.
 * The anticipation config comes from the named free-spins config where one applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using reelengine.pcl;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game191
{
    public class Game191SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly ExtendedSlotGameParams _slotParams;
        private readonly IHierarchicContentManager _contentManager;
        private readonly ILobbyFacade _lobbyFacade;

        public Game191SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade,
            ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }
        
        /// <summary>
        /// Lists five types. GetExtensionComponents also registers the buy-feature updater and the
        /// stop-behaviour override, which are not in this list.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new Type[]
            {
                typeof(Game191SlotController),
                typeof(Game191SpecialChangeBetComponent),
                typeof(Game191FeatureComponent),
                typeof(Game191RespinComponent),
                typeof(Game191RespinPanelController),
            };
        }

        public ReusableComponent[] GetExtensionComponents()
        {
            return new ReusableComponent[]
            {   
                new ReusableComponent(typeof(IBuyFeatureInfoUpdater), c => new Game191BuyFeatureInfoUpdater((c))),
                new ReusableComponent(typeof(Game191SlotController), c=>new Game191SlotController(c)),
                new ReusableComponent(typeof(Game191RespinPanelController), c => new Game191RespinPanelController(c, "respin", "respin_text")),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),
                    c => new Game191SingleSceneIconStopBehaviourWithFSSupportProvider(c, new List<int>(), true)),
                new ReusableComponent(typeof(Game191RespinComponent), c=>new Game191RespinComponent(c)),
                new ReusableComponent(typeof(Game191SpecialChangeBetComponent), c=>new Game191SpecialChangeBetComponent(c)),
                new ReusableComponent(typeof(Game191FeatureComponent), c => new Game191FeatureComponent(c)),
            };
        }

        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // An empty list, so this game adds no extra state-machine transitions.
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }

    public class Game191SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourProvider
    {
        /// <summary>
        /// When true, the handler sets the entity's SingleSpinningIndex component to false before
        /// animating, provided the entity has that component.
        /// </summary>
        public bool _disableSingleSpinningDuringStb;
        private Node _gameNode;
        public Game191SingleSceneIconStopBehaviourWithFSSupportProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false) : base(container, skipPositions)
        {
            _disableSingleSpinningDuringStb = disableSingleSpinningDuringStb;
            // Captured once at construction; the handler later looks up icon_highlight nodes under
            // it.
            _gameNode = container.GetService<ISlotGame>().GameNode;
        }

        protected override void CreateSubscriptions()
        {
            // Records the reels that have already started an anticipation. The closure shares it
            // between the direction handler and the Stopping enter action.
            var reelWithStb = new List<int>();
            // Appended after the existing enter action, so the zero-counter check runs only after
            // that action.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            // Sits in the same sequence after the counter check, so the reel list empties on each
            // entry into Stopping.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear(), true));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Events for a reel or line outside the configured grid are ignored.
                if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 || line < 0 || line > _reelsEngine.ReelConfig.LineCount - 1)
                    return;

                if (_gameStateMachine.CurrentResponse == null)
                    return;

                var anticipationConfig = GetAnticipationConfig();
                var position = _reelsEngine.GetPosition(reel, line);
                if (_skipPositions != null && _skipPositions.Contains(position))
                    return;

                // Animates only icons listed in StopBehaviorIcons, and only if IsWinPossible says
                // the trigger can still be reached at this reel.
                if (anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel, line))
                {
                    // Picks the stopped entity whose DrawableIndex equals the response icon. If
                    // none matches, nothing is animated and the counter is left unchanged.
                    var entity = _reelsEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    if (entity == null)
                    {
                        return;
                    }

                    var disabledSingleSpinning = false;
                    if (_disableSingleSpinningDuringStb &&
                        entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
                    {
                        disabledSingleSpinning = true;
                        entity.Set<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                    }
                        
                    var hasSecondAnticState = (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                        .StateMachine).FindStateById("anticipation2") != null;
                    var stateName = "anticipation";
                    
                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel) && hasSecondAnticState)
                            stateName = "anticipation2";
                        else
                            reelWithStb.Add(reel);
                    }
                    else
                    {
                        reelWithStb.Add(reel);
                    }

                    // The highlight node runs only during "freeRespin" responses other than
                    // "started" and "groupSwitched", and only for icon ids 13 to 17.
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin" &&
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
                        _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "groupSwitched" &&
                        _gameStateMachine.CurrentResponse.ViewReels[reel][line] > 12 &&
                        _gameStateMachine.CurrentResponse.ViewReels[reel][line] < 18)
                    {
                        _gameNode.FindById($"icon_highlight_{reel}_{line}").StateMachine.SwitchToState("anim");
                    }
                        
                    _reelsEngine.StartAnimation(entity, stateName);
                    // Declared before it is assigned so the lambda can refer to itself and
                    // unsubscribe after its first call.
                    Action doneAction = null;
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine).FindStateById(stateName).EnterAction.Done -= doneAction;
                        var iconId = entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                        // Icons 18 and 20 to 26 are left in their animation state; all others are
                        // stopped once the state's enter action is done.
                        if (iconId == 18 || (iconId > 19 && iconId < 27))
                            return;
                            
                        _reelsEngine.StopAnimation(entity, stateName);
                    };
                    (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine).FindStateById(stateName).EnterAction.Done += doneAction;
                    // Incremented only after the done handler is attached, which pairs each
                    // increment with exactly one decrement.
                    AnimationCounter++;
                }
            };
        }

        /// <summary>
        /// The line is ignored; the decision depends only on the symbol and the reel.
        /// </summary>
        virtual protected bool IsWinPossible(int symbolId, int reel, int line)
        {
            return IsWinPossible(symbolId, reel);
        }
        
        /// <summary>
        /// Symbols listed in StopBehaviorIconsByPos are counted per position; all others are
        /// counted per reel.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            var anticipationConfig = GetAnticipationConfig();
            if (anticipationConfig.StopBehaviorIconsByPos != null &&
                anticipationConfig.StopBehaviorIconsByPos.Contains(symbolId))
            {
                return IsWinPossibleByPos(symbolId, reel);
            }
            return IsWinPossibleByReels(symbolId, reel);
        }

        /// <summary>
        /// Returns the symbol alone unless it appears in a connected group. Otherwise it returns
        /// every icon from every group containing it, without duplicates. With groups [20,21] and
        /// [21,22], symbol 21 gives [20,21,22].
        /// </summary>
        virtual protected List<int> GetIconsWhereSTBLogicShouldBeConnectedToEachOther(int symbolId)
        {

            var anticipationConfig = GetAnticipationConfig();
            
            if (anticipationConfig.StopBehaviorConnectedIcons == null ||
                !anticipationConfig.StopBehaviorConnectedIcons.Any(arg => arg != null && arg.Contains(symbolId)))
            {
                return new List<int>() {symbolId};
            }

            List<int> connectedIcons = new List<int>();
            var iconsPosition = anticipationConfig.StopBehaviorConnectedIcons
                .Where(arg => arg != null && arg.Contains(symbolId));

            foreach (var iconsArray in iconsPosition)
            {
                connectedIcons.AddRange(iconsArray);
            }

            return connectedIcons.Distinct().ToList();
        }

        virtual protected bool IsWinPossibleByReels(int symbolId, int reel)
        {
            var anticipationConfig = GetAnticipationConfig();
            
            var correlateLogicSymbols = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);
            
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            int stb2IconCount = 0;
            int reelsPerformed = 0;
            // Counts reels before the current one (not including it) that show any connected icon;
            // each reel counts once, however many matches it has.
            for (int currentReel = 0; currentReel < reel; currentReel++)
            {
                if (response.ViewReels[currentReel].Any(viewReelSymbol => correlateLogicSymbols.Contains(viewReelSymbol)))
                {
                    stb2IconCount++;
                }
            }

            // StopBehaviorReels and MinIconsForStopBehavior are indexed by the symbol's position
            // in StopBehaviorIcons, so these arrays must line up.
            var stopBehaviorReelsForSymbol = anticipationConfig.StopBehaviorReels[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];

            reelsPerformed = stopBehaviorReelsForSymbol.Count(r => r >= reel);
            
            // Example: minimum 3, stop reels {0,2,4}, reel 4, one earlier reel with the symbol.
            // Then reelsPerformed is 1 and 3 − 1 = 2 > 1, so the result is false.
            return reelsPerformed >= anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] ||
                   anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] -
                   stb2IconCount <= reelsPerformed;
        }

        virtual protected bool IsWinPossibleByPos(int symbolId, int reel)
        {
            var anticipationConfig = GetAnticipationConfig();
            
            var correlateLogicSymbols = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);
            
            ISpinResponse response = _gameStateMachine.CurrentResponse;
            int stb2IconCount = 0;
            
            int minIconsForStopBehavior = anticipationConfig.MinIconsForStopBehavior[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];

            int nextReel = reel + 1;
            // Unlike the per-reel count, this counts every matching position on reels 0 up to and
            // including the current reel.
            for (int currentReel = 0; currentReel < nextReel; currentReel++)
            {
                for (int line = 0; line < _reelsEngine.ReelConfig.LineCount; line++)
                {
                    if (correlateLogicSymbols.Contains(response.ViewReels[currentReel][line]))
                    {
                        stb2IconCount++;
                    }
                }
            }
            
            // For symbols other than 18 and 20 to 26, the minimum becomes the CollectCount of the
            // PrizesForRespinsCount group. The exception is a "free" free-spins response whose
            // event is "started".
            if (symbolId != 18 && !(symbolId > 19 && symbolId < 27))
            {
                if(!(_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "free") || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"){
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "PrizesForRespinsCount"))
                    {
                        minIconsForStopBehavior = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.First(g => g.Type == "PrizesForRespinsCount").CollectCount.Value;
                    }
                }
            }
            
            var stopBehaviorReelsForSymbol = anticipationConfig.StopBehaviorReels[anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            // Only stop reels after the current one count as still able to add icons.
            var reelsPerformed = stopBehaviorReelsForSymbol.Count(r => r >= nextReel);

            // Each remaining reel can add at most LineCount icons. Example: minimum 6, four found,
            // LineCount 3. No remaining reels gives 2 > 0, so false; one remaining reel gives 2 >
            // 3, which fails, so true.
            if (minIconsForStopBehavior - stb2IconCount > reelsPerformed * _reelsEngine.ReelConfig.LineCount)
                return false;
            return true;
        }
        
        virtual protected ReelEngine.GameConfig.IAnticipationConfig GetAnticipationConfig()
        {
            // During free spins, except on the "started" response, the config is taken from the
            // named config matching FreeSpinsInfo.Name, falling back to the base one if no such
            // config exists.
            if(_gameStateMachine.CurrentResponse.IsFreeSpins &&  _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started"){
                ReelEngine.GameConfig.IGameConfig gameConfig = Container.GetService<ReelEngine.GameComponentsProviders.IGameConfigProvider>().GameConfig;
                ReelEngine.GameConfig.ISpinConfig spinConfig = gameConfig.GetNamedConfig(_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name);
                if (spinConfig == null)
                    return _anticipationConfig;

                return spinConfig.AnticipationConfig;
            }else{
                return _anticipationConfig;
            }
        }
}
}
