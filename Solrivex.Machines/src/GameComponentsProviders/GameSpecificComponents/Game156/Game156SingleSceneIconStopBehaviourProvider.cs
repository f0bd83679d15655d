/*
 * Plays stop-behaviour (anticipation) animations on qualifying icons as the reels land. For each
 * animated icon it also starts a deferred action that adds the icon's position to the free-game
 * collection progress. Two reel-engine events run the same logic: direction changes when fast
 * spins are off, and entity stops when they are on. Both handlers share a per-spin list of reels
 * that have already animated, which chooses between the first and second animation state. Both
 * also raise AnimationCounter, and the Stopping and ImmediatelyStop states wait on it until every
 * animation has finished. IsWinPossibleByPos decides whether enough group icons can still land for
 * the feature.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.API;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.BaseGameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156.FreeGameComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game156
{
    /// <summary>
    /// Game156SlotExtension registers this class as the SingleSceneIconStopBehaviourProvider
    /// service, and it passes false as the third argument of the base constructor.
    /// </summary>
    public class Game156SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        private readonly IGame156FreeGameComponent _freeGameComponent;
        private readonly IGame156SlotAPI _slotApi;
        private readonly IGame156BaseGameComponents _baseGameComponent;
        private readonly Node _gameNode;
        /// <summary>
        /// Running collection activators; each one removes itself from this list when its action
        /// reports Done.
        /// </summary>
        private readonly List<ActionActivator> _activators;
        private readonly GameTimeAccelerationProvider _fastSpinsProvider;

        /// <summary>
        /// skipPositions holds flat positions, in the form returned by GetPosition, that never get
        /// stop behaviour; null means no position is skipped.
        /// </summary>
        public Game156SingleSceneIconStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null)
            : base(container, skipPositions, false)
        {
            _freeGameComponent = container.GetService<IGame156FreeGameComponent>();
            _baseGameComponent = container.GetService<IGame156BaseGameComponents>();
            _slotApi = container.GetService<IGame156SlotAPI>();
            // The game node supplies the Game that each ActionActivator below runs on.
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _activators = new List<ActionActivator>();
            _fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
        }

        protected override void CreateSubscriptions()
        {
            // Reels that have already shown a stop-behaviour animation this spin; both handlers
            // capture this list, and it is cleared only on entering Stopping.
            var reelWithStb = new List<int>();
            // Stopping's existing enter action is chained so the state holds until
            // AnimationCounter drops to zero, and only then is the reel list cleared for the next
            // spin; ImmediatelyStop waits the same way but keeps the list.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
                new FuncIntervalAction(() => reelWithStb.Clear(), true));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction,
                new ConditionAction(() => AnimationCounter == 0));
            // Runs on each direction change while fast spins are off; lines outside 0..LineCount-1
            // are ignored.
            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                if (line < 0 || line >= _reelsEngine.ReelConfig.LineCount || _fastSpinsProvider.IsFastSpinsEnabled)
                {
                    return;
                }

                // Fetched now, when the icon lands, so the deferred collection below works from
                // this spin's replace info.
                var currentSpinCollectionsForFreeGame = _slotApi.GetCollectionWithIconReplaceInfo();

                int pos = _reelsEngine.GetPosition(reel, line);
                if (_skipPositions != null && _skipPositions.Contains(pos))
                {
                    return;
                }

                // Only stop-behaviour icons that can still form a win are animated.
                if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) &&
                    IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                {
                    // The landed entity must draw the same symbol as the response; if no stopped
                    // entity at this cell matches, nothing animates and the counter is unchanged.
                    var entity = _reelsEngine.GetReelStopedEntities(reel, line)
                        .FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                                             _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    if (entity == null)
                    {
                        return;
                    }
                    var isSecondStbAnimAvailable = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                                   .StateMachine.FindStateById("anticipation2") != null;
                    // The first icon on a reel plays anticipation and records the reel; a later
                    // icon on an already recorded reel plays anticipation2 when the icon node has
                    // that state. For example, icons on reel 1 and then reel 1 again give
                    // anticipation then anticipation2, while reel 1 and then reel 3 give
                    // anticipation twice.
                    string state = "anticipation";
                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel) & isSecondStbAnimAvailable) state = "anticipation2";
                        else reelWithStb.Add(reel);
                    }
                    else reelWithStb.Add(reel);

                    entity.AddComponent<bool>("SingleSpinningIndex", false);

                    // When the response has a HoldPositions group, symbols 16 and 14 get a false
                    // TopLayerIcon component before animating.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "HoldPositions"))
                    {
                        if (_gameStateMachine.CurrentResponse.ViewReels[reel][line] == 16 || _gameStateMachine.CurrentResponse.ViewReels[reel][line] == 14)
                        {
                            entity.AddComponent<bool>("TopLayerIcon", false);
                        }
                    }

                    _reelsEngine.StartAnimation(entity, state);
                    // LazyAction defers CollectIconsToProgress until the activator runs it, and
                    // the Done handler unsubscribes itself and drops the activator from
                    // _activators.
                    var action = new ActionActivator(_gameNode.Game);
                    action.Action = new LazyAction(() => _freeGameComponent.CollectIconsToProgress(
                        currentSpinCollectionsForFreeGame, pos));
                    System.Action actionDoneAction =null;
                    actionDoneAction = () =>
                    {
                        _activators.Remove(action);
                        action.Action.Done -= actionDoneAction;
                    };
                    action.Action.Done += actionDoneAction;
                    action.Start();
                    _activators.Add(action);

                    // Once the state's enter action completes, this handler decrements the
                    // counter, stops the animation and detaches itself, so a later entry into the
                    // same state is not counted again.
                    System.Action doneAction = null;
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        _reelsEngine.StopAnimation(entity, state);
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                    };
                    entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;

                    // Incremented only after the Done subscription is in place; Stopping and
                    // ImmediatelyStop wait until every increment has been matched.
                    AnimationCounter++;
                }
            };

            // Same logic as the handler above, but it reacts to EntityStoped and returns when fast
            // spins are off, so only one of the two handlers acts in a given mode.
            _reelsEngine.EntityStoped += (reel, line) =>
            {
                if (line < 0 || line >= _reelsEngine.ReelConfig.LineCount || !_fastSpinsProvider.IsFastSpinsEnabled)
                {
                    return;
                }

                var currentSpinCollectionsForFreeGame = _slotApi.GetCollectionWithIconReplaceInfo();

                int pos = _reelsEngine.GetPosition(reel, line);
                if (_skipPositions != null && _skipPositions.Contains(pos))
                {
                    return;
                }

                if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) &&
                    IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
                {
                    var entity = _reelsEngine.GetReelStopedEntities(reel, line)
                        .FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) ==
                                             _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
                    if (entity == null)
                    {
                        return;
                    }
                    var isSecondStbAnimAvailable = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"))
                                                   .StateMachine.FindStateById("anticipation2") != null;
                    string state = "anticipation";
                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel) & isSecondStbAnimAvailable) state = "anticipation2";
                        else reelWithStb.Add(reel);
                    }
                    else reelWithStb.Add(reel);

                    entity.AddComponent<bool>("SingleSpinningIndex", false);

                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "HoldPositions"))
                    {
                        if (_gameStateMachine.CurrentResponse.ViewReels[reel][line] == 16 || _gameStateMachine.CurrentResponse.ViewReels[reel][line] == 14)
                        {
                            entity.AddComponent<bool>("TopLayerIcon", false);
                        }
                    }

                    _reelsEngine.StartAnimation(entity, state);
                    var action = new ActionActivator(_gameNode.Game);
                    action.Action = new LazyAction(() => _freeGameComponent.CollectIconsToProgress(
                        currentSpinCollectionsForFreeGame, pos));
                    System.Action actionDoneAction =null;
                    actionDoneAction = () =>
                    {
                        _activators.Remove(action);
                        action.Action.Done -= actionDoneAction;
                    };
                    action.Action.Done += actionDoneAction;
                    action.Start();
                    _activators.Add(action);

                    System.Action doneAction = null;
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        _reelsEngine.StopAnimation(entity, state);
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
                    };
                    entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;

                    AnimationCounter++;
                }
            };
        }

        /// <summary>
        /// Symbol 16 is always treated as able to win; every other symbol falls back to the base
        /// check.
        /// </summary>
        protected override bool IsWinPossible(int symbolId, int reel)
        {
            if (symbolId == 16)
            {
                return true;
            }
            return base.IsWinPossible(symbolId, reel);
        }

        /// <summary>
        /// Counts group icons on reels 0 through reel, then checks whether the icons still missing
        /// fit in the cells left: the lines after the last group icon on this reel plus every later
        /// stop-behaviour reel in full. symbolId is expected to be in StopBehaviorIcons, since its
        /// index selects both config entries.
        /// </summary>
        protected override bool IsWinPossibleByPos(int symbolId, int reel)
        {
            IAnticipationConfig config = GetAnticipationConfig();
            List<int> iconsWhereStbLogicShouldBeConnectedToEachOther = GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);

            var response = _gameStateMachine.CurrentResponse;
            int nextReel = reel + 1;
            int iconsInStbIconsGroup = 0;
            // Stays 0 when the current reel has no group icon; otherwise it ends as the highest
            // line index on this reel that holds one.
            int currentReelSymbol = 0;

            for (int i = 0; i < nextReel; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    if (iconsWhereStbLogicShouldBeConnectedToEachOther.Contains(response.ViewReels[i][j]))
                    {
                        if (i == reel)
                        {
                            currentReelSymbol = j;
                        }
                        ++iconsInStbIconsGroup;
                    }
                }
            }

            int minIconsForStbInGroup = config
                .MinIconsForStopBehavior[config.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            int reelsWithStbIcons = config.StopBehaviorReels[config.StopBehaviorIcons.ToList()
                    .IndexOf(symbolId)]
                .Count(r => r >= nextReel);

            if (minIconsForStbInGroup - iconsInStbIconsGroup <=
                reelsWithStbIcons * _reelsEngine.ReelConfig.LineCount + _reelsEngine.ReelConfig.LineCount -
                currentReelSymbol - 1)
                return true;
            else
                return false;
        }
    }
}
