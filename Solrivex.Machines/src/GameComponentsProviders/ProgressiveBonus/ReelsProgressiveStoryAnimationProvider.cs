/*
 * Drives a per-reel progressive story feature on the reels. Story symbols from the spin response
 * advance each reel's progress scene, and an activating symbol on a reel with progress turns that
 * reel into feature icons and freezes it for the free spins. All progress lives in the shared
 * ReelProgressiveStoryItem list (CollectCount, IsActivated, SpinsToLive and the scene nodes),
 * which the state-machine handlers read and change. The first Scatter, Idle or recovery state
 * loads the story scene once and rebuilds that state from the current response. Each Stop then
 * plays the collect and activation animations, Accelerate counts down the remaining spins, and the
 * Stop and end-of-free-spins handlers release frozen reels.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController;
using Solrivex.Machines.Slots.GameComponentsProviders.CharacterController.CharacterActions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Holds one story item per reel and builds the Stop-state action that animates them; it is
    /// wired to the state machine entirely from the constructor.
    /// </summary>
    public class ReelsProgressiveStoryAnimationProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider
    {

        // Fields

        protected readonly ReelsEngine _reelEngine;
        protected readonly IconAnimationHelper _iconAnimationHelper;
        protected readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Runs appended to the Stop state's enter action; it is rebuilt from the current response
        /// each time it runs.
        /// </summary>
        protected readonly AbstractAction _progressiveAction;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly CharacterAnimationProvider _characterAnimationProvider;
        protected readonly string _marker;
        protected readonly string _activationFeatureMarker;
        protected readonly string _storySceneName;
        /// <summary>
        /// Items are matched to symbols by their Reel value, and the first match wins if two items
        /// share a reel.
        /// </summary>
        protected readonly List<ReelProgressiveStoryItem> _storyItems;
        /// <summary>
        /// Entities store their icon type under this component; it selects the collect sound and is
        /// overwritten when a reel is activated.
        /// </summary>
        protected readonly Index _drawableIndex;

        private readonly string _iconsAnimationName;
        /// <summary>
        /// The line component is added to FeatureIconId, so each row of an activated reel gets its
        /// own feature icon.
        /// </summary>
        private readonly Index _lineIndex;

        private Node _progressiveScene;
        /// <summary>
        /// Guards Recovery so the scene is loaded and progress is restored only on the first
        /// recovery-type state.
        /// </summary>
        private bool _initialized;

        public ReelsProgressiveStoryAnimationProvider(ServiceContainer container, string marker, string activationFeatureMarker, string storySceneName, List<ReelProgressiveStoryItem> storyItems, string iconsAnimationName)
            : base(container)
        {
            _initialized = false;
            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _characterAnimationProvider = container.GetService<CharacterAnimationProvider>();
            _marker = marker;
            _activationFeatureMarker = activationFeatureMarker;
            _storySceneName = storySceneName;
            _storyItems = storyItems;
            _iconsAnimationName = iconsAnimationName;

            _drawableIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
            _lineIndex = _reelEngine.EntityEngine.GetComponentIndex("LineIndex");

            // LazyAction defers ProgressiveAction until the Stop state runs, so it reads that
            // spin's response and not the one present at construction.
            _progressiveAction = new LazyAction(ProgressiveAction);

            // Any existing Stop enter action runs first, and the story animations follow it; when
            // there is none, an empty interval keeps the sequence valid.
            _gameStateMachine.Stop.EnterAction = new SequenceAction(_gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0), _progressiveAction);

            _gameStateMachine.Accelerate.Entered += OnAccelerateentered;
            _gameStateMachine.Stop.Entered += OnStopEntered;
            _gameStateMachine.EndFreeSpinsPopup.Exited += OnEndFreeSpinsPopupExited;

            // All four states share one handler, and only the first one entered does any work.
            _gameStateMachine.Scatter.Entered += Recovery;
            _gameStateMachine.Idle.Entered += Recovery;
            _gameStateMachine.FreeSpinsRecovery.Entered += Recovery;
            _gameStateMachine.BonusRecovery.Entered += Recovery;
        }

        /// <summary>
        /// Loads the story scene under the static icons node and attaches each item's progress
        /// scene to the holder whose id it names.
        /// </summary>
        private void InitStoryScene()
        {
            ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider contentManagerProvider =
                Container.GetService<ReelEngine.DefaultGame.GameComponentsProviders.ISlotContentManagerProvider>();
            _progressiveScene = contentManagerProvider.GetSlotContentManager().Load<Node>(_storySceneName);
            var iconsNode = _reelEngine.StaticIconsNode as IconsNode;
            iconsNode.AddChild(_progressiveScene);

            // Subtracting the parent's world position makes the scene's authored position act as a
            // world position.
            _progressiveScene.TransformModel.Position -= iconsNode.TransformModel.WorldPosition;
            _progressiveScene.DrawOrder = 600;

            foreach (ReelProgressiveStoryItem storyItem in _storyItems)
            {
                Node storyHolder = _progressiveScene.FindById<Node>(storyItem.StoryHolderId);
                // Items whose holder is not found keep a null ProgressNode and
                // SpinsToLiveIndicatorNode.
                if (storyHolder == null)
                {
                    continue;
                }
                storyItem.ProgressNode = contentManagerProvider.GetSlotContentManager().Load<Node>(storyItem.ProgressScene);
                storyItem.SpinsToLiveIndicatorNode = storyItem.ProgressNode.FindById<Node>(storyItem.SpinsToLiveIndicatorId);
                storyHolder.AddChild(storyItem.ProgressNode);
            }
        }

        /// <summary>
        /// Builds the whole Stop-state sequence. First comes one parallel step per story symbol
        /// position (icon animation plus progress), then one activation step per activating group.
        /// </summary>
        private AbstractAction ProgressiveAction()
        {
            List<SpecialSymbolGroup> storySymbols = GetStorySymbols();
            List<SpecialSymbolGroup> activatingSymbols =  GetActivatingSymbols();

            List<AbstractAction> actions = new List<AbstractAction>();
            foreach (SpecialSymbolGroup storySymbol in storySymbols)
            {
                foreach (int? position in storySymbol.Positions)
                {
                    // BuildStoryProgressAction runs once per position, so a group with two
                    // positions advances its item twice. A null position animates position 0.
                    actions.Add(new ParallelAction(BuildIconAnimationAction(position.GetValueOrDefault()), BuildStoryProgressAction(storySymbol)));
                }
            }

            // AddRange enumerates at once, so the activation builders run after every story
            // builder has already raised CollectCount for this spin.
            actions.AddRange(activatingSymbols.Select(BuildActivateAction));

            return actions.Count > 0 ? new SequenceAction(actions) : new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Starts the named icon animation, waits for its longest duration at that position, then
        /// stops it.
        /// </summary>
        private AbstractAction BuildIconAnimationAction(int position)
        {
            return new SequenceAction(
                    new FuncIntervalAction(() =>
                    {
                        _iconAnimationHelper.StartAnimOnIcon(position, _iconsAnimationName);
                        foreach (Entity entity in _iconAnimationHelper.GetSoundEntities(position))
                        {
                            var soundInstance = _reelsSoundModel.GetSoundInstance("collect_" + entity.Get<int>(_drawableIndex));
                            // Stopping before playing restarts a sound that is still playing from
                            // an earlier collect.
                            soundInstance.Stop();
                            soundInstance.Play();
                        }
                    }, true),
                    new EmptyIntervalAction(_iconAnimationHelper.GetMaxAnimDuration(position, _iconsAnimationName)),
                    new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnIcon(position, _iconsAnimationName), true)
                    );
        }

        /// <summary>
        /// Chooses between holding the progress scene ("wait") and advancing it ("next"). Example
        /// with MaxCollectCount 4: response count 4 on a non-activating reel gives "wait". Local
        /// count 2 gives "next" even if the reel is activating. Local count 3 on an activating reel
        /// gives nothing, and the activation action advances instead.
        /// </summary>
        private AbstractAction BuildStoryProgressAction(SpecialSymbolGroup storySymbol)
        {
            ReelProgressiveStoryItem storyItem = GetStoryItemForSymbol(storySymbol);
            List<AbstractAction> actions = new List<AbstractAction>();
            // The first position's reel stands for each activating group, and an empty group maps
            // to position 0. The query is lazy and is re-run on each Contains.
            IEnumerable<int> activatingReels = GetActivatingSymbols().Select(s => _iconAnimationHelper.GetReelIndex(s.Positions.FirstOrDefault() ?? 0));

            // The first test compares the response's count, while the else-if compares the locally
            // kept count.
            if (storySymbol.CollectCount == storyItem.MaxCollectCount && !activatingReels.Contains(storyItem.Reel))
            {
                actions.Add(
                    new SequenceAction(
                        GetCharacterProgressReaction(storyItem.Reel, storyItem.CollectCount), // add progress reaction
                        new FuncIntervalAction(() => storyItem.ProgressNode.StateMachine.SendEvent(new ParamEvent<string>("wait")), true) // stop the animation
                        ));
            }
            else if (storyItem.CollectCount < storyItem.MaxCollectCount - 1 || !activatingReels.Contains(storyItem.Reel))
            {
                actions.Add(
                    new SequenceAction(
                        GetCharacterProgressReaction(storyItem.Reel, storyItem.CollectCount), // add progress reaction
                        new FuncIntervalAction(() => storyItem.ProgressNode.StateMachine.SendEvent(new ParamEvent<string>("next")), true) // continue the progress
                        ));
            }

            if (actions.Count > 0)
            {
                // The count rises when the action is built, not when it plays. The character
                // reaction was already given the earlier value, so with a count of 1 it plays
                // "step_1" and the count becomes 2.
                storyItem.CollectCount++;
                actions.Add(new EmptyIntervalAction(1000));
                return new SequenceAction(actions);
            }
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Activates the story item on the reel where the activating group landed, but only once
        /// per activation and only if that reel has collected something.
        /// </summary>
        private AbstractAction BuildActivateAction(SpecialSymbolGroup activatingSymbol)
        {
            ReelProgressiveStoryItem storyItem = GetStoryItemForSymbol(activatingSymbol);

            List<AbstractAction> actions = new List<AbstractAction>();
            IEnumerable<int> activatingReels = GetActivatingSymbols().Select(s => _iconAnimationHelper.GetReelIndex(s.Positions.FirstOrDefault() ?? 0));

            if (activatingReels.Contains(storyItem.Reel) && !storyItem.IsActivated && storyItem.CollectCount > 0)
            {
                // State changes here, when the action is built. If the indicator node is missing,
                // the item is still marked activated and reset, but the reel is not frozen and
                // SpinsToLive is not set.
                storyItem.CollectCount = 0;
                storyItem.IsActivated = true;

                if (storyItem.SpinsToLiveIndicatorNode != null && storyItem.SpinsToLiveIndicatorNode.StateMachine != null)
                {
                    // Gathers the entities on every row of the reel so all of them can switch to
                    // feature icons.
                    List<Entity> reelEntities = new List<Entity>();
                    for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                    {
                        reelEntities.AddRange(_iconAnimationHelper.GetEntities(_iconAnimationHelper.GetPosition(storyItem.Reel, j)));
                    }

                    // The second parallel group starts only after the first finishes, so the icons
                    // change and the reel freezes after the 1000 wait.
                    actions.Add(new SequenceAction(
                            new ParallelAction(
                                GetCharacterActivateReaction(storyItem.Reel), // activate reaction
                                new FuncIntervalAction(() => storyItem.ProgressNode.StateMachine.SendEvent(new ParamEvent<string>("next")), true), // continue the progress
                                new EmptyIntervalAction(1000) // wait for win
                                ),
                            new ParallelAction(
                                new FuncIntervalAction(() => storyItem.SpinsToLiveIndicatorNode.StateMachine.SendEvent(new ParamEvent<string>($"show_{GetSpinsToLive()}")), true), // show indicator animation
                                new FuncIntervalAction(() => reelEntities.ForEach(e => e.Set(_drawableIndex, storyItem.FeatureIconId + e.Get<int>(_lineIndex))), true), // change entities - feature icon type
                                new FuncIntervalAction(() => _reelEngine.FrozenReels.Add(storyItem.Reel), true), // freeze the reel
                                new FuncIntervalAction(() => storyItem.SpinsToLive = GetSpinsToLive(), true)// save spins to live
                                )
                            ));
                }
            }

            return actions.Count > 0 ? new SequenceAction(actions) : new EmptyIntervalAction(0);
        }

        /// <summary>
        /// On each spin start, every activated item steps its indicator back and uses up one of its
        /// remaining spins. Three spins bring a SpinsToLive of 3 to 0.
        /// </summary>
        private void OnAccelerateentered()
        {
            _storyItems.Where(i => i.IsActivated).ForEach(i =>
            {
                i.SpinsToLiveIndicatorNode.StateMachine.SendEvent(new ParamEvent<string>("back"));
                i.SpinsToLive--;
            });
        }

        /// <summary>
        /// When free spins end, every activated item is reset, its progress scene moves on, and its
        /// reel unfreezes.
        /// </summary>
        private void OnEndFreeSpinsPopupExited()
        {
            _storyItems.Where(i => i.IsActivated).ForEach(i =>
            {
                i.Reset();
                i.ProgressNode.StateMachine.SendEvent(new ParamEvent<string>("next"));
                _reelEngine.FrozenReels.Remove(i.Reel);
            });
        }

        /// <summary>
        /// Releases only activated items whose spins ran out, and only on a spin whose response
        /// reports free spins "added".
        /// </summary>
        private void OnStopEntered()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")
            {
                _storyItems.Where(i => i.IsActivated && i.SpinsToLive == 0).ForEach(i =>
                {
                    i.Reset();
                    i.ProgressNode.StateMachine.SendEvent(new ParamEvent<string>("next"));
                    _reelEngine.FrozenReels.Remove(i.Reel);
                });
            }
        }

        /// <summary>
        /// Runs once and then restores the visuals and item state from the response a session
        /// resumed on. Activated reels are restored only when story groups are present.
        /// </summary>
        private void Recovery()
        {
            if (!_initialized)
            {
                InitStoryScene();
                _initialized = true;
                List<SpecialSymbolGroup> storySymbols = GetStorySymbols();
                if (storySymbols != null && storySymbols.Count > 0)
                {
                    foreach (ReelProgressiveStoryItem storyItem in _storyItems)
                    {
                        // Story groups are indexed by reel number, so the response must list them
                        // one per reel starting at reel 0.
                        if (storyItem.ProgressNode != null && storyItem.ProgressNode.StateMachine != null && storySymbols[storyItem.Reel].CollectCount > 0)
                        {
                            if (storySymbols[storyItem.Reel].CollectCount == storyItem.MaxCollectCount)
                            {
                                // Example with MaxCollectCount 4: a count of 4 sends "step_2" then
                                // "wait", and a count of 2 sends "step_1".
                                storyItem.ProgressNode.StateMachine.SendEvent(new ParamEvent<string>("step_" + (storySymbols[storyItem.Reel].CollectCount - 2)));
                                storyItem.ProgressNode.StateMachine.SendEvent(new ParamEvent<string>("wait"));
                            }
                            else
                            {
                                storyItem.ProgressNode.StateMachine.SendEvent(new ParamEvent<string>("step_" + (storySymbols[storyItem.Reel].CollectCount - 1)));
                            }
                        }

                        // The local count follows the response here, and a null count becomes 0.
                        storyItem.CollectCount = storySymbols[storyItem.Reel].CollectCount.GetValueOrDefault();
                    }

                    List<SpecialSymbolGroup> activatingSymbols =  GetActivatingSymbols();
                    foreach (SpecialSymbolGroup activatingSymbol in activatingSymbols)
                    {
                        ReelProgressiveStoryItem storyItem = _storyItems.FirstOrDefault(i => i.Reel == _iconAnimationHelper.GetReelIndex(activatingSymbol.Positions.FirstOrDefault() ?? 0));

                        // Forces the progress scene to its last step before restoring the
                        // activated reel.
                        storyItem.ProgressNode.StateMachine.SendEvent(new ParamEvent<string>("step_" + (storyItem.MaxCollectCount - 1)));// just to be sure
                        storyItem.SpinsToLiveIndicatorNode.StateMachine.SendEvent(new ParamEvent<string>("step_" + GetSpinsToLive()));

                        List<Entity> reelEntities = new List<Entity>();
                        for (int j = 0; j < _reelEngine.ReelConfig.LineCount; j++)
                        {
                            reelEntities.AddRange(_iconAnimationHelper.GetEntities(_iconAnimationHelper.GetPosition(storyItem.Reel, j)));
                        }
                        reelEntities.ForEach(e => e.Set(_drawableIndex, storyItem.FeatureIconId + e.Get<int>(_lineIndex)));

                        // Restored items take the free spins count directly and do not step down
                        // from an earlier total.
                        storyItem.SpinsToLive = _gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count.GetValueOrDefault();
                        storyItem.CollectCount = storyItem.MaxCollectCount;
                        storyItem.IsActivated = true;
                        _reelEngine.FrozenReels.Add(storyItem.Reel);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the response's groups whose Type equals the story marker, or an empty list when
        /// the response has no groups.
        /// </summary>
        private List<SpecialSymbolGroup> GetStorySymbols()
        {
            return _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(p => p.Type == _marker).ToList() ??
                   new List<SpecialSymbolGroup>();
        }

        /// <summary>
        /// Same as GetStorySymbols but filtered by the activation marker.
        /// </summary>
        private List<SpecialSymbolGroup> GetActivatingSymbols()
        {
            return _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(p => p.Type == _activationFeatureMarker).ToList() ??
                   new List<SpecialSymbolGroup>();
        }

        /// <summary>
        /// Maps a group to its reel through the first position, using 0 when that position is null
        /// or missing. It returns null when no item covers that reel.
        /// </summary>
        private ReelProgressiveStoryItem GetStoryItemForSymbol(SpecialSymbolGroup storySymbol)
        {
            int position = storySymbol.Positions.FirstOrDefault() ?? 0;
            int reel = _iconAnimationHelper.GetReelIndex(position);
            return _storyItems.FirstOrDefault(i => i.Reel == reel);
        }

        /// <summary>
        /// The cast from a nullable count throws when the response has no count; Recovery instead
        /// uses GetValueOrDefault.
        /// </summary>
        private int GetSpinsToLive()
        {
            return (int)_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count;
        }

        /// <summary>
        /// With no character provider this is an empty action. Otherwise it plays the custom action
        /// "story_2_step_1" for reel 2, step 1.
        /// </summary>
        private AbstractAction GetCharacterProgressReaction(int reel, int step)
        {
            if (_characterAnimationProvider == null)
            {
                return new EmptyIntervalAction(0);
            }
            return _characterAnimationProvider.PerformActionsWithGameStateMachine(CharacterActionTypes.Custom, string.Format("story_{0}_step_{1}", reel, step));
        }

        /// <summary>
        /// Same fallback as the progress reaction, with the key "story_{reel}_activated".
        /// </summary>
        private AbstractAction GetCharacterActivateReaction(int reel)
        {
            if (_characterAnimationProvider == null)
            {
                return new EmptyIntervalAction(0);
            }
            return _characterAnimationProvider.PerformActionsWithGameStateMachine(CharacterActionTypes.Custom, string.Format("story_{0}_activated", reel));
        }
    }
}
