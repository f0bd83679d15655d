/*
 * Plays stop animations on reel icons as each reel entity changes direction while stopping, and
 * chooses the animation from the symbol id in the current spin response. Each qualifying symbol is
 * matched to its entity by final position and then gets one of three kinds of animation: a "move"
 * animation, a one-off respin animation picked at random, or an "anticipation" animation. In free
 * respins, symbol 5 on the first reel is redrawn with drawable index 5800 or higher instead. Each
 * started animation raises AnimationCounter and lowers it when its state reports done. The
 * Stopping and ImmediatelyStop enter actions are extended with a check on this counter, and the
 * per-spin reel lists are cleared on Stopping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.NetAPI;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.EntityComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game126
{
    using Index = Pulse.Entities.Index;
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Wraps the game state machine's stop states and listens to reel direction changes. It has no
    /// public members apart from the constructor and AnimationCounter.
    /// </summary>
    public class Game129SingleSceneIconStopBehaviourProvider:ResponseDependentGameComponentProvider
    {
        // Logger
        protected ILogger Log { get; } = LogManagerFactory.DefaultLogManager.GetLogger(typeof(Game129SingleSceneIconStopBehaviourProvider).Name);
        /// <summary>
        /// Reel engine taken from the slot engine provider with an "as" cast, so it is null when
        /// the engine is some other type.
        /// </summary>
        protected readonly ReelsEngine _reelsEngine;
        protected readonly IIconsNodeProvider _iconNodeProvider;
        protected IAnticipationConfig _anticipationConfig;
        /// <summary>
        /// Icon provider cast with "as" to the multi-scene interface; StartAnimationWithState
        /// fetches replacement icon nodes from it.
        /// </summary>
        private IMultiSceneIconResourceProvider _iconResourceProvider;
        private ServiceContainer _container;
        /// <summary>
        /// Number of stop animations that have started but have not yet reported done; each start
        /// helper raises it and lowers it again in its done handler.
        /// </summary>
        public Int32 AnimationCounter = 0;

        protected readonly IReelSoundModel _reelsSoundModel;

        /// <summary>
        /// The services are resolved before CreateSubscriptions runs, because that method reads
        /// _reelsEngine and wraps actions of _gameStateMachine.
        /// </summary>
        public Game129SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container)
        {
            _container = container;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _reelsEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            _iconNodeProvider = container.GetService<IIconsNodeProvider>();
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
            _iconResourceProvider = Container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
            CreateSubscriptions();
        }

        protected void CreateSubscriptions()
        {
            List<int> reelWithStb = new List<int>();
            var replacedIconsOnReels = new Dictionary<int, IList<int>>();
            // Seeded from the hash of a fresh Guid, so instances created at the same moment do not
            // share a time-based random sequence.
            var rnd = new Random(Guid.NewGuid().GetHashCode());

            Index IndexOfDrawableIndex = _reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.DrawableIndex);
            // fast spin should skip this part in order to create stop on symbol animation with valid counter
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new ConditionAction(() => AnimationCounter == 0));
            // The zero-counter check is appended after whatever enter action each stop state
            // already had, so the existing actions run first.
            _gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, new ConditionAction(() => AnimationCounter == 0));

            // reset stb animations before stopping all reels
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction, new FuncIntervalAction(() => { reelWithStb.Clear(); replacedIconsOnReels.Clear(); }, true));

            // Runs for every reel entity that changes direction. The lambda is async, so several
            // calls can overlap while earlier animations are still awaiting completion.
            _reelsEngine.EntityDirectionChanged += async (reel, line) =>
            {

                if (!(reel >= 0 && reel <= 4 && line >= 0 && line < 10 && (_gameStateMachine.CurrentResponse != null)))
                    return;

                // The flat reel position is what the icon animation helper uses later to look up
                // the entity that finishes at this spot.
                int currentPossition = _reelsEngine.GetPosition(reel, line);
                int symbolId = _gameStateMachine.CurrentResponse.ViewReels[reel][line];

                //Game 129 win scatter / free spin scatter / Free Repin scatter 
                if(symbolId == 13 || symbolId == 14 || symbolId == 15 || symbolId == 4 || symbolId == 3 || symbolId == 17
                   || symbolId == 18 || symbolId == 21 || symbolId == 22 || symbolId == 23 
                   || (symbolId == 5 && _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "started" || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "groupSwitched") && reel == 0)
                   || (symbolId == 5 && _gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name != "free" && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "started" && _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event != "groupSwitched"))
                   || ((symbolId == 100 || symbolId == 101 || symbolId == 102) && IsWinScatterPossible(symbolId, reel)))
                {
                    // The whole reel column is checked, not just the lines above, so a reel
                    // holding both 100 and 101 animates only the 100, whatever their line order.
                    if (symbolId == 101 && _gameStateMachine.CurrentResponse.ViewReels[reel].Contains(100))
                        return; //win scatter already under a free scatter.
                    else if (symbolId == 102 && (_gameStateMachine.CurrentResponse.ViewReels[reel].Contains(101) || _gameStateMachine.CurrentResponse.ViewReels[reel].Contains(100)))
                        return; //win scatter already under another win scatter.

                    // Only the first entity that lands on this position is used; when none is
                    // found the symbol is skipped.
                    var entity = _reelsEngine.IconAnimationHelper.GetEntitiesByFinalPosition(currentPossition).FirstOrDefault();

                    if (entity == null)
                        return;

                    // Creates the per-reel list on first use; it is cleared again when Stopping is
                    // entered.
                    if (!replacedIconsOnReels.ContainsKey(reel))
                    {
                        replacedIconsOnReels.Add(reel, new List<int>());
                    }

                    // A value of -1 means there is no respin position count: the response is not a
                    // "freeRespin" feature, or it has no non-empty "RespinPositions" group.
                    int respinPositionsRemaining = -1;
                    if (_gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse?.FreeSpinsInfo?.Name == "freeRespin")
                    {
                        // Null when there is no group list or no group has type "RespinPositions".
                        var respinGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "RespinPositions");
                        if (respinGroup?.Positions != null && respinGroup.Positions.Any())
                        {
                            // The number of respin positions in the group; the random chance below
                            // is based on it.
                            respinPositionsRemaining = respinGroup.Positions.Count;
                        }
                    }

                    String state = "move";

                    // Symbols 18, 21, 22 and 23 always take the "move" path through
                    // StartAnimationWithState, and they return at the check below before any
                    // anticipation animation.
                    if (symbolId == 18 || symbolId == 21 || symbolId == 22 || symbolId == 23)
                    {
                        if (state == "move")
                            await StartAnimationWithState(entity, state, false);
                        else
                            await StartAnimation(entity, state, false);
                    }
                    else
                    {
                        // Applies only during a respin with fewer than 20 positions, and only to
                        // symbols 3 to 5 or 13 to 17.
                        if (respinPositionsRemaining != -1
                            && respinPositionsRemaining < 20 && ((symbolId >= 3 && symbolId <= 5) || (symbolId >= 13 && symbolId <= 17)))
                        {
                            // rnd.Next(n) returns a value from 0 to n-1, so the chance is min(5,
                            // n)/n. With 8 positions it is 5/8; with 5 or fewer positions it is
                            // always true.
                            bool shouldAnimateUpOrDown = rnd.Next(respinPositionsRemaining) < Math.Min(5, respinPositionsRemaining);

                            if (shouldAnimateUpOrDown)
                            {
                                // Each symbol id plays this animation at most once per reel until
                                // the list is cleared on the next Stopping entry.
                                if (!replacedIconsOnReels[reel].Contains(symbolId))
                                {
                                    replacedIconsOnReels[reel].Add(symbolId);

                                    if (state == "move")
                                        await StartAnimationWithState(entity, state, false);
                                    else
                                        await StartAnimation(entity, state, false);
                                }
                            }
                        }
                    }
                    if (symbolId == 18 || symbolId == 21 || symbolId == 22 || symbolId == 23)
                        return;

                    // The first qualifying symbol on a reel gets "anticipation", and any later one
                    // on the same reel gets "anticipation2". The list of reels is cleared on
                    // Stopping.
                    state = "anticipation";

                    if (reelWithStb.Count > 0)
                    {
                        if (reelWithStb.Contains(reel))
                            state = "anticipation2";
                        else
                            reelWithStb.Add(reel);

                    }
                    else
                        reelWithStb.Add(reel);

                    if (state == "move")
                        await StartAnimationWithState(entity, state, false);
                    else
                    {
                        // Applies only when a "freeRespin" feature has just "started" or
                        // "groupSwitched".
                        if (_gameStateMachine.CurrentResponse.IsFreeSpins && (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Name == "freeRespin" && (_gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "started" || _gameStateMachine.CurrentResponse.FreeSpinsInfo?.Event == "groupSwitched")))
                        {
                            // The top symbol 5 on the first reel switches to drawable 5800. It
                            // takes the first "icon_5800" node if one exists and keeps 5 as
                            // PreviousDrawableIndex if none was stored yet. It then restarts the
                            // "merge" sound and plays "show", leaving SingleSpinningIndex
                            // unchanged.
                            if (symbolId == 5 && reel == 0 && line == 0)
                            {
                                var icons =
                                    (_container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider)
                                    .GetIconNodes(string.Format("icon_{0}", 5800));
                                if (icons != null && icons.Any())
                                    entity.Set(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode), icons.FirstOrDefault());
                                entity.Set(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.DrawableIndex), 5800);
                                if (!entity.HasComponent<Int32>(_reelsEngine.EntityEngine.GetComponentIndex("PreviousDrawableIndex")))
                                {
                                    entity.AddComponent("PreviousDrawableIndex", 5);
                                }

                                state = "show";
                                // Calling Stop before Play restarts the sound when it is already
                                // playing.
                                _reelsSoundModel.GetSoundInstance("merge").Stop();
                                _reelsSoundModel.GetSoundInstance("merge").Play();

                                await StartAnimation(entity, state, false);
                            }
                            else if (symbolId == 5 && reel == 0 && line != 0)
                            {
                                entity.RemoveComponent(ComponentNames.DrawableIndex);
                                entity.AddComponent(ComponentNames.DrawableIndex, 5800 + line);
                                if (!entity.HasComponent<Int32>(_reelsEngine.EntityEngine.GetComponentIndex("PreviousDrawableIndex")))
                                {
                                    entity.AddComponent("PreviousDrawableIndex", 5);
                                }

                            }
                            else {
                                // Other symbols in this respin phase play the anticipation state
                                // and clear SingleSpinningIndex.
                                await StartAnimation(entity, state, true);
                            }

                            
                        }
                        else
                        {
                            // Outside that respin phase the anticipation state plays and
                            // SingleSpinningIndex is cleared.
                            await StartAnimation(entity, state, true);
                        }
                    }

                }
            };

        }

        /// <summary>
        /// Returns a task that completes with true when the icon state's enter action reports Done.
        /// For a null entity it returns a task that has already completed with false.
        /// </summary>
        private Task<bool> StartAnimation(Entity entity, string state, bool shouldRemoveSingleSpinningIndex)
        {
            try
            {
                if (entity == null)
                {
                    Log.Warn($"STB skipped as entity is null ");
                    return Task.FromResult(false);
                }

                TaskCompletionSource<bool> taskCompletionSource = new TaskCompletionSource<bool>();
                // The state lookup goes through the entity's current IconNode state machine; the
                // ids are state names such as "anticipation" or "show".
                var animationState = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode))?.StateMachine?.FindStateById(state);

				if (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode)).StateMachine.FindStateById(state) != null)
                {

                    //start animation
                    _reelsEngine.StartAnimation(entity, state);

                    // SingleSpinningIndex is cleared only when the caller asks for it and the
                    // entity already has that Boolean component.
                    if (shouldRemoveSingleSpinningIndex && entity.HasComponent<Boolean>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.SingleSpinningIndex)))
                        entity.Set(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.SingleSpinningIndex), false);

                    // The variable is declared before it is assigned so the lambda can remove
                    // itself from Done. As a result each start handles exactly one completion.
                    Action doneAction = null;
                    doneAction = () =>
                    {
                        // Balances the increment made after the subscription below.
                        AnimationCounter--;

                        _reelsEngine.StopAnimation(entity, state);
                        
                        (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode)).StateMachine).FindStateById(state).EnterAction.Done -= doneAction;
                        taskCompletionSource.SetResult(true);
                    };

                    if ((entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode)).StateMachine).FindStateById(state) == null)
                    {
                        Log.Error("STB animation - " + state + " not found at the icon : " + entity.Get<Int32>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.DrawableIndex)));
                        // if crashed on theese 2 lines than something is wrong with the icons asset vs the gameconfig logic
                        throw new NullReferenceException();
                    }

                    (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode)).StateMachine).FindStateById(state).EnterAction.Done += doneAction;
                    // The count rises only after the Done handler is attached, so each increment
                    // has a matching decrement.
                    AnimationCounter++;

                }
                return taskCompletionSource.Task;
            }
            catch (Exception e)
            {
                // Logs the error and then rethrows it, so the exception still reaches the awaiting
                // caller.
                Log.Error($"Failed at start of animation: ", e);
                Log.Error("Stack trace: ", e?.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Replaces the entity's icon node with the node named "icon_" plus its DrawableIndex, for
        /// example "icon_18" for drawable 18. It then sends the state name as an event to the new
        /// node's state machine and completes when that state reports Done.
        /// </summary>
        private Task<bool> StartAnimationWithState(Entity entity, string state, bool shouldRemoveSingleSpinningIndex)
        {
            try
            {
                if (entity == null)
                {
                    Log.Warn($"STB skipped as entity is null ");
                    return Task.FromResult(false);
                }

                TaskCompletionSource<bool> taskCompletionSource = new TaskCompletionSource<bool>();

                if (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode)).StateMachine.FindStateById(state) != null)
                {
                    // The first node returned for the icon name is used; it becomes the entity's
                    // IconNode on the next line.
                    var animIcon = _iconResourceProvider.GetIconNodes($"icon_{entity.Get<Int32>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.DrawableIndex))}").FirstOrDefault();
                    entity.Set(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode), animIcon);
                    // For "SymbolPrice" groups, the jackpot amount is written into the new node's
                    // "win" text nodes, but only for the group whose first position equals this
                    // entity's reel and line position.
                    if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "SymbolPrice"))
                    {
                        var jackpotGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(g => g.Type == "SymbolPrice");
                        foreach (var jackpotGroup in jackpotGroups)
                        {
                            // Only each group's first position is compared; an empty list gives 0.
                            var symbolPosition = jackpotGroup.Positions.FirstOrDefault() ?? 0;
                            var reelIndex = entity.Get<Int32>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.ReelIndex));
                            var lineIndex = entity.Get<Int32>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.LineIndex));
                            var position = _reelsEngine.IconAnimationHelper.GetPosition(reelIndex, lineIndex);
                            if (symbolPosition == position)
                            {
                                var winTextNodesList = animIcon.FindAllById<BitmapTextNode>("win");
                                if (winTextNodesList != null && winTextNodesList.Any())
                                {
                                    foreach (var textNode in winTextNodesList)
                                    {
                                        // A missing TotalJackPotWin is shown as 0.
                                        textNode.Text = NumberFormatter.FormatLongCoins1K(jackpotGroup.TotalJackPotWin ?? 0);
                                    }

                                } 
                            }
                        }
                    }

                    // The animation is driven by an event named after the state, not by the reel
                    // engine's StartAnimation.
                    animIcon.StateMachine.SendEvent(new ParamEvent<String>(state));

                    Action doneAction = null;
                    // When done, the node goes back to "default" and SingleSpinningIndex is set to
                    // false.
                    doneAction = () =>
                    {
                        AnimationCounter--;
                        animIcon.StateMachine.SendEvent(new ParamEvent<String>("default"));
                        entity.Set(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.SingleSpinningIndex), false);
                        (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode)).StateMachine).FindStateById(state).EnterAction.Done -= doneAction;
                        taskCompletionSource.SetResult(true);
                    };
                    // Because the IconNode was replaced above, this lookup and the Done
                    // subscription use the new node's state machine.
                    if ((entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode)).StateMachine).FindStateById(state) == null)
                    {
                        Log.Error("STB animation - " + state + " not found at the icon : " + entity.Get<Int32>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.DrawableIndex)));
                        // if crashed on theese 2 lines than something is wrong with the icons asset vs the gameconfig logic
                        throw new NullReferenceException();
                    }
                    (entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex(ComponentNames.IconNode)).StateMachine).FindStateById(state).EnterAction.Done += doneAction;
                    AnimationCounter++;
                }
                return taskCompletionSource.Task;
            }
            catch (Exception e)
            {
                Log.Error($"Failed at start of animation: ", e);
                Log.Error("Stack trace: ", e?.StackTrace);
                throw;
            }
        }

        /// <summary>
        /// Tells whether enough reels remain for the win scatter to reach three. It counts the
        /// reels up to the current one that hold any of 100, 101 or 102, and compares that with the
        /// remaining stop-behaviour reels in the anticipation config.
        /// </summary>
        protected virtual bool IsWinScatterPossible(int symbolId, int reel)
        {
            // Turns the zero-based reel index into a count of reels, so reel index 2 means reels 0
            // to 2 are scanned.
            reel++; // count reel amount

            ISpinResponse spinRes = _gameStateMachine.CurrentResponse;

            var scatterCounter = 0;
            switch (symbolId)
            {
                case 100://win scatter
                case 101://guaranteed win scatter
                case 102://guaranteed win scatter
                    // Ids 100, 101 and 102 share the anticipation config entry listed under icon
                    // 1.
                    symbolId = 1;
                    break;
            }

            for (int i = 0; i < reel; i++)
            {
                for (int j = 0; j < _reelsEngine.ReelConfig.LineCount; j++)
                {
                    if (spinRes.ViewReels[i][j] == 100 || spinRes.ViewReels[i][j] == 101 || spinRes.ViewReels[i][j] == 102)//new win scatter symbol
                    {
                        scatterCounter++;
                        // Each reel is counted at most once, however many scatters it holds.
                        break;
                    }
                }
            }
            
            // Counts the configured reels at or beyond the incremented index. With scatters on
            // reels 0 and 2, current index 2 and configured reels 0 to 4, the need is 3 - 2 = 1,
            // two reels qualify, and the method returns true.
            var availableReelsLeft = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);
            return (3 - scatterCounter <= availableReelsLeft);
        }

    }
}
