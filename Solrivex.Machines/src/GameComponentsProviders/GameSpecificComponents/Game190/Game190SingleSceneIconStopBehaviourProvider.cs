/*
 * Extends the single-scene stop behaviour so that each anticipation icon plays an anticipation
 * animation as it comes to rest. It also launches collection flights to the top panel and, for map
 * prize symbols, to the map. CreateSubscriptions hooks the reels engine's EntityDirectionChanged
 * event and wraps the Stopping and ImmediatelyStop enter actions so they wait until
 * AnimationCounter is back at zero. IsWinPossible, together with IsMapCollectable, IsConnected and
 * IsJumping, decides from the current response which landing icons qualify.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190.Map;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using System.Collections.Generic;
using System.Linq;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game142;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    public class Game190SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        private readonly Game190MapComponent _mapComponent;
        private readonly Game190TopPanelUIController _topPanelComponent;
        private readonly IGame190SlotAPI _slotApi;
        private readonly Node _gameNode;
        /// <summary>
        /// Holds each started ActionActivator until its action reports Done, at which point that
        /// action's handler removes it.
        /// </summary>
        private readonly List<ActionActivator> _activators;
        /// <summary>
        /// Symbol ids 20 through 29, the only ones IsMapCollectable accepts.
        /// </summary>
        public static List<int> PRIZE_IDS = new List<int>() { 20, 21, 22, 23, 24, 25, 26, 27, 28, 29 };
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;

        /// <summary>
        /// Fake responses never collect to the map. During free spins, only the response whose
        /// free-spins event is "started" can collect.
        /// </summary>
        bool IsMapCollectable(int symbolId, int reel, int line)
        {
            if(_gameStateMachine.CurrentResponse.IsFakeResponse)
            {
                return false;
            }
            if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
                _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                return false;
            }
            return PRIZE_IDS.Contains(symbolId);
        }

        public Game190SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null) : base(container, skipPositions)
        {
            _mapComponent = container.GetService<Game190MapComponent>();
            _topPanelComponent = container.GetService<Game190TopPanelUIController>();
            _slotApi = container.GetService<IGame190SlotAPI>();
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _activators = new List<ActionActivator>();
        }

        protected override void CreateSubscriptions()
        {
            // Reels that already played a stop animation in this spin; the second and later icons
            // on such a reel may use "anticipation2".
            var reelWithStb = new List<int>();
            // Stopping runs its original enter action first. It then waits for every running stop
            // animation to finish, and only after that clears reelWithStb for the next spin.
            _gameStateMachine.Stopping.EnterAction =
                new SequenceAction(
                    _gameStateMachine.Stopping.EnterAction,
                    new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.Stopping.EnterAction =
                new SequenceAction(
                    _gameStateMachine.Stopping.EnterAction,
                    new FuncIntervalAction(()=>reelWithStb.Clear()));
            // ImmediatelyStop gets the same wait but does not clear reelWithStb.
            _gameStateMachine.ImmediatelyStop.EnterAction =
                new SequenceAction(
                    _gameStateMachine.ImmediatelyStop.EnterAction,
                    new ConditionAction(()=>AnimationCounter==0));
            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Rows outside 0 to LineCount - 1 are ignored.
                if (line < 0 || line >= _reelsEngine.ReelConfig.LineCount)
                {
                    return;
                }

                // Captured when the icon lands and passed into the deferred top panel collect.
                var currentSpinCollectionsForFreeGame = _slotApi.GetCollectionWithIconReplaceInfo();
                int pos = _reelsEngine.GetPosition(reel, line);
                if (_skipPositions != null && _skipPositions.Contains(pos))
                {
                    return;
                }

                // The symbol comes from the response's ViewReels. The entity found below must show
                // the same DrawableIndex, otherwise nothing plays.
                int symbolId = _gameStateMachine.CurrentResponse.ViewReels[reel][line];

                if (_anticipationConfig.StopBehaviorIcons.Contains(symbolId) && IsWinPossible(symbolId, reel, line))
                {
                    Entity entity = _reelsEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == symbolId);
                    if (entity == null)
                    {
                        return;
                    }
                    bool singleSceneHasAnticipation2 = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
                    string state = "anticipation";
                    // The first hit on reel 2 adds reel 2 and plays "anticipation". A later hit on
                    // reel 2 plays "anticipation2" if the icon's state machine has that state, and
                    // "anticipation" again if it does not.
                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel) && singleSceneHasAnticipation2)
                            state = "anticipation2";
                        else
                            reelWithStb.Add(reel);
                    }
                    else
                        reelWithStb.Add(reel);
                    entity.AddComponent("SingleSpinningIndex",false);
                    _reelsEngine.StartAnimation(entity, state);
                    var topPanelCollectActivator = new ActionActivator(_gameNode.Game);
                    // The flight is offset upward by 35% of the symbol height; a symbol height of
                    // 200 gives an offset of (0, -70).
                    topPanelCollectActivator.Action = new LazyAction(() => _topPanelComponent.CollectIconsToProgress(currentSpinCollectionsForFreeGame, pos, new Vector2D(0, -_reelsEngine.InternalConfig.SymbolSize.Y*0.35f)));
                    // The handler is declared before it is assigned so that it can unsubscribe
                    // itself, and it also drops the activator from _activators. It is attached
                    // before Start so the action's completion reaches it.
                    System.Action actionDoneAction = null;
                    actionDoneAction = () =>
                    {
                        _activators.Remove(topPanelCollectActivator);
                        topPanelCollectActivator.Action.Done -= actionDoneAction;
                    };
                    topPanelCollectActivator.Action.Done+= actionDoneAction;
                    topPanelCollectActivator.Start();
                    _activators.Add(topPanelCollectActivator);
                    // Only symbols that IsMapCollectable accepts also fly to the map, with the
                    // same offset and the same self-removing handler.
                    if (IsMapCollectable(symbolId, reel, line))
                    {
                        var mapCollectActivator = new ActionActivator(_gameNode.Game);
                        mapCollectActivator.Action = new LazyAction(() => _mapComponent.CollectFromIcon(pos, new Vector2D(0, -_reelsEngine.InternalConfig.SymbolSize.Y * 0.35f)));
                        System.Action mapCollectDoneAction = null;
                        mapCollectDoneAction = () =>
                        {
                            _activators.Remove(mapCollectActivator);
                            mapCollectActivator.Action.Done -= mapCollectDoneAction;
                        };
                        mapCollectActivator.Action.Done += mapCollectDoneAction;
                        mapCollectActivator.Start();
                        _activators.Add(mapCollectActivator);
                    }
                    // AnimationCounter goes up once for each started anticipation. It goes down
                    // when that state's EnterAction is done, and the same handler stops the
                    // animation and unsubscribes itself. The stop-state waits above rely on this
                    // pairing.
                    System.Action doneAction = null;
                    doneAction = 
                    () => {
                        AnimationCounter--;
                        _reelsEngine.StopAnimation(entity, state);
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                    };                    
                    entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done +=doneAction;
                    AnimationCounter++;
                }
            };
        }

        /// <summary>
        /// Gold prize symbols always qualify. Symbols in the first connected-icons list qualify if
        /// they are map-collectable, part of the connected group or the start of a jump. All other
        /// symbols fall back to IsWinPossibleByReels.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel, int line)
        {
            if(Game190Constants.GOLD_PRIZE_IDS.Contains(symbolId))
            {
                return true;
            }           
            if (_anticipationConfig.StopBehaviorConnectedIcons != null && _anticipationConfig.StopBehaviorConnectedIcons[0].Contains(symbolId))
            {
                return IsMapCollectable(symbolId, reel, line) || IsConnected(symbolId, reel, line) || IsJumping(symbolId, reel, line);
            }
            return IsWinPossibleByReels(symbolId, reel);
        }

        protected bool IsJumping(int symbolId, int reel, int line)
        {
            int position = _reelsEngine.GetPosition(reel, line);
            // A Jump group's SymbolId holds its starting cell, the same field Game190JumpingPrize
            // uses as the first hop's origin.
            return GetSpecialSymbolsByMarker(CurrentResponse, "Jump").Any(group => group.SymbolId.Value == position);
        }

        protected bool IsConnected(int symbolId, int reel, int line)
        {
            int position = _reelsEngine.GetPosition(reel, line);                        
            // The first "BeforeJump" group is preferred, with the first "Final" group as the
            // fallback, and later groups of the same subtype are not checked. Having no group, or
            // a group without positions, gives false.
            var group = GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "Connected", "BeforeJump").FirstOrDefault() ?? 
                GetSpecialSymbolsByMarkerAndSubtype(CurrentResponse, "Connected", "Final").FirstOrDefault();
            if (group?.Positions == null)
            {
                return false;
            }
            return group.Positions.Contains(position);                        
        }
        public IEnumerable<SpecialSymbolGroup> GetSpecialSymbolsByMarkerAndSubtype(ISpinResponse response, string marker, string subtype)
        {
            // Groups whose SubType is null or empty never match.
            return GetSpecialSymbolsByMarker(response, marker).Where(group => !string.IsNullOrEmpty(group.SubType) && group.SubType == subtype);
        }
    }
}
