/*
 * Plays anticipation animations on icons as each reel position lands, and rewrites the response's
 * view reels before the spin stops. The constructor calls CreateSubscriptions, which puts
 * PreprocessResponse at the start of WaitAccelerationComplete. PreprocessResponse snapshots the
 * view reels into _viewReels and then replaces some symbol ids during free respins and fake
 * responses. The EntityDirectionChanged handler tests each landed symbol with IsLLWinPossible or
 * IsScaterWinPossible, starts an anticipation state and counts it in AnimationCounter. The
 * Stopping and ImmediatelyStop enter actions end with a condition on that counter being zero, and
 * a finished animation on an icon showing 31 restores the id from the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game135
{
    using Index = Pulse.Entities.Index;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public class Game135SingleSceneIconStopBehaviourProvider : ResponseDependentGameComponentProvider
    {
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected IAnticipationConfig _anticipationConfig;
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        private ServiceContainer _container;

        /// <summary>
        /// Number of anticipation animations started by the direction handler whose done callback
        /// has not yet run. It is incremented after the callback is attached and decremented inside
        /// it, so it returns to zero only when every started animation has finished.
        /// </summary>
        public int AnimationCounter = 0;

        /// <summary>
        /// Copy of the view reels, indexed [reel][line], taken before PreprocessResponse rewrites
        /// any ids. It gives an icon back its unrewritten symbol after its animation.
        /// </summary>
        private List<List<int>> _viewReels = new List<List<int>>();

        /// <summary>
        /// Services are resolved before CreateSubscriptions is called because the subscriptions use
        /// _reelsEngine and the game state machine at once.
        /// </summary>
        public Game135SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container)
        {
            _container = container;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _iconResourceProvider = Container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            CreateSubscriptions();
        }

        private void PreprocessResponse()
        {
            // The list is cleared on each call so the snapshot holds only the current response.
            // The copy runs before the rewrites below, so it keeps the ids as received.
            _viewReels.Clear();
            for (int i = 0; i < _reelsEngine.ReelConfig.ReelCount; i++)
            {
                _viewReels.Add(new List<int>());
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    _viewReels[i].Add(_gameStateMachine.CurrentResponse.ViewReels[i][j]);
                }
            }

            // These rewrites apply only to a free-spin response that is a respin or a group
            // switch. They skip the response whose event is "started" and one that directly
            // follows a response named "free". Ids 11 to 17 and 31 all become 31, and 20 becomes
            // 40.
            if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.CurrentResponse?.ViewReels != null &&
                _gameStateMachine.CurrentResponse.IsFreeSpins &&
                (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin" ||
                 _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event == "groupSwitched") &&
                _gameStateMachine.PreviousResponse?.FreeSpinsInfo?.Name != "free" &&
                _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Event != "started")
            {
                for (int n = 0; n < _reelsEngine.ReelConfig.ReelCount; n++)
                {
                    for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
                    {
                        if (_gameStateMachine.CurrentResponse.ViewReels[n][i] == 11 ||
                            _gameStateMachine.CurrentResponse.ViewReels[n][i] == 12 ||
                            _gameStateMachine.CurrentResponse.ViewReels[n][i] == 13 ||
                            _gameStateMachine.CurrentResponse.ViewReels[n][i] == 14 ||
                            _gameStateMachine.CurrentResponse.ViewReels[n][i] == 15 ||
                            _gameStateMachine.CurrentResponse.ViewReels[n][i] == 16 ||
                            _gameStateMachine.CurrentResponse.ViewReels[n][i] == 17 ||
                            _gameStateMachine.CurrentResponse.ViewReels[n][i] == 31)
                        {
                            _gameStateMachine.CurrentResponse.ViewReels[n][i] = 31;
                        }
                        
                        if (_gameStateMachine.CurrentResponse.ViewReels[n][i] == 20)
                        {
                            _gameStateMachine.CurrentResponse.ViewReels[n][i] = 40;
                        }
                    }
                }
            }

            // A fake response that follows a real one is rewritten according to the previous
            // response. After a respin every cell becomes 40; otherwise ids 11 to 17 become 6.
            if (_gameStateMachine.CurrentResponse != null && _gameStateMachine.PreviousResponse != null &&
                _gameStateMachine.CurrentResponse.IsFakeResponse &&
                _gameStateMachine.CurrentResponse?.ViewReels != null)
            {
                if (_gameStateMachine.PreviousResponse.FreeSpinsInfo?.Name == "freeRespin")
                {
                    for (int n = 0; n < _reelsEngine.ReelConfig.ReelCount; n++)
                    {
                        for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
                        {
                            _gameStateMachine.CurrentResponse.ViewReels[n][i] = 40;
                        }
                    }
                }
                else
                {
                    for (int n = 0; n < _reelsEngine.ReelConfig.ReelCount; n++)
                    {
                        for (int i = 0; i < _reelsEngine.ReelConfig.LineCount; i++)
                        {
                            if (_gameStateMachine.CurrentResponse.ViewReels[n][i] == 11 ||
                                _gameStateMachine.CurrentResponse.ViewReels[n][i] == 12 ||
                                _gameStateMachine.CurrentResponse.ViewReels[n][i] == 13 ||
                                _gameStateMachine.CurrentResponse.ViewReels[n][i] == 14 ||
                                _gameStateMachine.CurrentResponse.ViewReels[n][i] == 15 ||
                                _gameStateMachine.CurrentResponse.ViewReels[n][i] == 16 ||
                                _gameStateMachine.CurrentResponse.ViewReels[n][i] == 17)
                            {
                                _gameStateMachine.CurrentResponse.ViewReels[n][i] = 6;
                            }
                            
                            if (_gameStateMachine.CurrentResponse.ViewReels[n][i] == 13)
                            {
                                _gameStateMachine.CurrentResponse.ViewReels[n][i] = 5;
                            }
                        }
                    }
                }
            }
        }

        protected void CreateSubscriptions()
        {
            // Reels that have already started an anticipation in this spin. The handler closure
            // shares this list, and it is cleared at the end of Stopping.
            List<int> reelWithStb = new List<int>();
            Index drawableIndex = _reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            // Each stop path gets a ConditionAction on AnimationCounter being zero after its
            // existing enter action, so stopping depends on the anticipation animations having
            // finished.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,  new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction,  new ConditionAction(() => AnimationCounter == 0));
            _gameStateMachine.Stopping.EnterAction =
                new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => reelWithStb.Clear(), true));
            // PreprocessResponse runs before the existing WaitAccelerationComplete enter action,
            // so the rewritten view reels are in place before any icon lands. The LazyAction
            // builds that step only when it runs, and an empty action takes the place of a missing
            // enter action.
            _gameStateMachine.WaitAccelerationComplete.EnterAction =
                new SequenceAction(new LazyAction(() =>
                        new FuncIntervalAction(() => PreprocessResponse(), true)),
                    _gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0));
            _reelsEngine.EntityDirectionChanged += (reel, line) =>
            {
                // Events outside five reels and three lines, or arriving with no response, are
                // ignored. These bounds are fixed and do not follow ReelConfig.
                if (reel < 0 || reel > 4 || line < 0 || line >= 3 || _gameStateMachine.CurrentResponse == null) return;
                int viewPosition = _reelsEngine.GetPosition(reel, line);
                int currentSymbol = _gameStateMachine.CurrentResponse.ViewReels[reel][line];

                // Id 31 is tested as 11, so a cell rewritten to 31 still qualifies as one of ids
                // 11 to 17.
                if (currentSymbol == 31)
                {
                    currentSymbol = 11;
                }
                
                // Because && binds tighter than ||, this reads as: (id 11 to 17 and (a win is
                // possible or free spins are active)) or (id 1 and a scatter win is possible).
                if ((currentSymbol == 11 || currentSymbol == 12 || currentSymbol == 13 || currentSymbol == 14 ||
                    currentSymbol == 15 || currentSymbol == 16 || currentSymbol == 17) &&
                    (IsLLWinPossible(currentSymbol, reel) || CurrentResponse.IsFreeSpins) ||
                    (currentSymbol == 1 && IsScaterWinPossible(currentSymbol, reel)))
                {
                    var entitiesForViewPosition = _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(viewPosition);
                    Entity entity = entitiesForViewPosition.FirstOrDefault();
                    if (entity == null) return;
                    if (_gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin")
                        entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                    string state = "anticipation";
                    if (reelWithStb.Count != 0)
                    {
                        if (reelWithStb.Contains(reel))
                            state = "anticipation2";
                        else
                            reelWithStb.Add(reel);
                    }
                    else
                        reelWithStb.Add(reel);
                    entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
                    _reelsEngine.StartAnimation(entity, state);
                   // The variable is declared before it is assigned so the lambda can remove
                   // itself from the Done event, which makes each callback run once.
                   Action doneAction = null;
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        _reelsEngine.StopAnimation(entity, state);
                        entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                            .FindStateById(state).EnterAction.Done -= doneAction;
                        // An icon still drawing 31 gets its DrawableIndex replaced with the id
                        // from the snapshot. For example, a 14 shown as 31 goes back to 14.
                        if (entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == 31)
                        {
                            entity.RemoveComponent("DrawableIndex");
                            entity.AddComponent("DrawableIndex", _viewReels[reel][line]);
                        }
                    };
                    
                    entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine
                            .FindStateById(state).EnterAction.Done += doneAction;
                    // The counter rises only after the callback is attached, which matches the
                    // decrement inside it.
                    AnimationCounter++;
                }
            };
        }

        /// <summary>
        /// Counts the reels before reel that contain symbolId anywhere, each reel at most once, and
        /// compares the shortfall from three with the configured stop-behaviour reels at or after
        /// reel. Example: reel 3, scatters on reels 0 and 2, configured reels {0, 2, 4}: 3 - 2 = 1,
        /// and only reel 4 is at or after 3, so 1 &gt; 1 fails and it returns true.
        /// </summary>
        protected bool IsScaterWinPossible(int symbolId, int reel)
        {
            var response = _gameStateMachine.CurrentResponse;

            int scater_counter = 0;
            // The configured reel list is picked by the position of symbolId in StopBehaviorIcons.
            var stb_reels = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            for (int i = 0; i < reel; i++)
            {
                if (response.ViewReels[i].Contains(symbolId))
                {
                    scater_counter++;
                }
            }

            var symb_count = stb_reels.Count(r => r >= reel);
            if ((3 - scater_counter) > symb_count)
                return false;
            return true;
        }

        /// <summary>
        /// Counts every cell with ids 11 to 17 up to and including the current reel. It returns
        /// false when six cannot be reached, assuming each later configured reel can add three.
        /// </summary>
        protected bool IsLLWinPossible(int symbolId, int reel)
        {
            // The increment puts the current reel into the count and leaves only later configured
            // reels as remaining.
            reel++;
            var response = _gameStateMachine.CurrentResponse;

            int ll_counter = 0;
            for (int i = 0; i < reel; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    // Cells already rewritten to 31 do not match here.
                    if (response.ViewReels[i][j] == 11 || response.ViewReels[i][j] == 12 ||
                        response.ViewReels[i][j] == 13 || response.ViewReels[i][j] == 14 ||
                        response.ViewReels[i][j] == 15 || response.ViewReels[i][j] == 16 ||
                        response.ViewReels[i][j] == 17)
                    {
                        ll_counter++;
                    }
                }
            }

            var ll_stb = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];
            var ll_symb_count = ll_stb.Count(r => r >= reel);
            
            // Example: reel 1 becomes 2, two matching ids are found on reels 0 to 1, and
            // configured reels {0..4} leave 3 reels at or after 2. Then 6 - 2 = 4 is not above 9,
            // so it returns true.
            if ((6 - ll_counter) > ll_symb_count * 3)
                return false;
            return true;
        }
    }
}
