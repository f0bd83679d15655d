/*
 * Shows wild-reel anticipation scenes during free spins and keeps the icon enumerator's
 * feature-reel indexes in step with the response's special symbol group for the marker. Handlers
 * for free-spins entry, scatter exit and recovery seed the current reels from the stored, server
 * or initial indexes. Each spin then runs in order: Accelerate attaches scenes and may freeze
 * reels, Stopping hands the next reels to the enumerator and clears frozen reels, and Stop removes
 * scenes and moves current to previous and next to current. The free-spins end popup clears both
 * enumerator lists and the stored indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.ReelsEngine.Actions;
using Solrivex.Machines.Slots.ReelsEngine.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using IReelSoundModel = ReelEngine.GameComponents.IReelSoundModel;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
    /// <summary>
    /// Both patterns are composite format strings: ScenePattern receives the symbol id as {0}, and
    /// PlaceholderPattern receives the symbol id as {0} and the reel index as {1}.
    /// </summary>
    public class WildSceneAnticipationConfiguration
    {
        public string ScenePattern { get; set; }
        public string PlaceholderPattern { get; set; }
    }

    /// <summary>
    /// Adds the event names sent to a loaded scene's state machine; a null or empty name sends no
    /// event.
    /// </summary>
    public class WildReelAnticipationConfiguration : WildSceneAnticipationConfiguration
    {
        public string AnimationToLeft { get; set; }
        public string AnimationToRight { get; set; }
    }

    public class WildReelProvider : ResponseDependentGameComponentProvider
    {
        private readonly global::ReelEngine.GameComponents.ReelsEngine _reelsEngine;
        protected readonly IIconsEnumeratorProvider _iconEnumeratorProvider;
        private readonly IHierarchicContentManager _anticipationContentManager;
        private readonly IGameResourcesProvider _gameResourceProvider;
        private readonly IReelSoundModel _reelsSoundModel;
        /// <summary>
        /// Reels held before the latest Stop; compared with the current reels to decide which reels
        /// are new and which stay frozen.
        /// </summary>
        protected IEnumerable<int> _previousFeatureReelIndex;
        protected readonly IEnumerable<int> _initialFeatureReelIndex;
        /// <summary>
        /// Current wild reels; null until initialized and again after the free-spins end popup, and
        /// the public properties turn that null into an empty list.
        /// </summary>
        protected IEnumerable<int> _featureReelIndex;
        private int _symbolId;
        /// <summary>
        /// Free-spins names this provider reacts to; null means it reacts to any free spins.
        /// </summary>
        protected readonly List<string> _fsTypes;
        protected readonly string _marker;
        private readonly List<WildReelAnticipationConfiguration> _anticipationConfig;
        private readonly bool _showAnticipationOnPreviousPositions;
        private readonly string _soundName;

        public WildReelProvider(ServiceContainer container, List<int> featureReel,
                                 List<int> initialFeatureReelIndex, IHierarchicContentManager anticipationContentManager,
                                 List<string> fsTypes = null, int symbolId = 2, string marker = "WildReel",
                                 List<WildReelAnticipationConfiguration> anticipationConfig = null,
                                 bool showAnticipationOnPreviousPositions = true, string soundName = "wild_reel")
            : base(container)
        {
            _reelsEngine = (global::ReelEngine.GameComponents.ReelsEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _iconEnumeratorProvider = container.GetService<IIconsEnumeratorProvider>();
            _anticipationContentManager = anticipationContentManager;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>();
            _reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            _fsTypes = fsTypes;
            _marker = marker;
            _anticipationConfig = anticipationConfig;
            _showAnticipationOnPreviousPositions = showAnticipationOnPreviousPositions;
            _soundName = soundName;
            _symbolId = symbolId;
            _initialFeatureReelIndex = initialFeatureReelIndex;
            // Pushed to the enumerator once at construction; the current and next indexes are set
            // later on each spin.
            _iconEnumeratorProvider.IconEnumerator.SetFeatureReel(featureReel);
        }

        public override void Initialize()
        {
            AttachActionsToGameStateMachine(_marker);
        }

        protected virtual void AttachActionsToGameStateMachine(string marker)
        {
            _gameStateMachine.BeginFreeSpins.Entered += () =>
            {
                if (CurrentResponse.FreeSpinsInfo != null && (_fsTypes == null || _fsTypes.Contains(CurrentResponse.FreeSpinsInfo.Name)))
                {
                    // Reuses the stored reels when there are any, otherwise starts from the
                    // initial ones.
                    Initialize(FeatureReelIndex.Any() ? FeatureReelIndex : _initialFeatureReelIndex);
                }
            };
            _gameStateMachine.Scatter.Exited += () =>
            {
                if (CurrentResponse.FreeSpinsInfo != null && (_fsTypes == null || _fsTypes.Contains(CurrentResponse.FreeSpinsInfo.Name)))
                {
                    Initialize(FeatureReelIndex.Any() ? FeatureReelIndex : _initialFeatureReelIndex);
                }
            };
            _gameStateMachine.FreeSpinsRecovery.Entered += () =>
            {
                if (CurrentResponse.FreeSpinsInfo != null && (_fsTypes == null || _fsTypes.Contains(CurrentResponse.FreeSpinsInfo.Name)))
                {
                    // Recovery takes the response's next positions and falls back to the initial
                    // reels when that lookup returns null.
                    Initialize(GetNextFeatureReelIndex(CurrentResponse) ?? _initialFeatureReelIndex);
                }
            };
            // Prepends anticipation to the existing Accelerate action; LazyAction receives a
            // lambda, so CurrentResponse is read when that lambda is invoked.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(() => AddAnticipation(CurrentResponse)),
                _gameStateMachine.Accelerate.EnterAction
            );

            _gameStateMachine.EndFreeSpinsPopup.Entered += () =>
            {
                _iconEnumeratorProvider.IconEnumerator.SetCurrentFeatureReelIndex(new List<int>());
                _iconEnumeratorProvider.IconEnumerator.SetNextFeatureReelIndex(new List<int>());
                // Cleared so that the next free-spins entry falls back to the initial reels.
                _featureReelIndex = null;
            };

            // Same prepend pattern: Stopping updates the enumerator, and Stop moves the indexes
            // and removes scenes before the earlier actions run.
            _gameStateMachine.Stopping.EnterAction = new SequenceAction(
                new LazyAction(() => WildReelStoppingAction(CurrentResponse)),
                _gameStateMachine.Stopping.EnterAction);

            _gameStateMachine.Stop.EnterAction = new SequenceAction(
                new LazyAction(() => WildReelStopAction(CurrentResponse)),
                _gameStateMachine.Stop.EnterAction);
        }

        public IEnumerable<int> PreviousFeatureReelIndex {
            // Returns a new empty list instead of null, so callers can use Any, Except and
            // Intersect without null checks.
            get { return _previousFeatureReelIndex == null ? new List<int>() : _previousFeatureReelIndex; }
        }

        public IEnumerable<int> FeatureReelIndex {
            get { return _featureReelIndex == null ? new List<int>() : _featureReelIndex; }
        }

        protected virtual void Initialize(IEnumerable<int> featureReelIndex)
        {
            _featureReelIndex = featureReelIndex;
            // The enumerator gets a list built with ToList, while the field keeps the sequence as
            // passed.
            _iconEnumeratorProvider.IconEnumerator.SetCurrentFeatureReelIndex(featureReelIndex.ToList());
        }

        protected AbstractAction AddAnticipation(ISpinResponse currentResponse)
        {
            // When anticipation is not shown on previous positions, only reels that became wild
            // since the last stop are processed: previous {1, 2} and current {2, 3} process reel 3
            // only.
            var indexesForProcess = _showAnticipationOnPreviousPositions ? FeatureReelIndex.ToList() : FeatureReelIndex.Except(PreviousFeatureReelIndex).ToList();
            if (!_showAnticipationOnPreviousPositions
                && PreviousFeatureReelIndex.Any()
                && FeatureReelIndex.Any())
            {
                // Reels that are wild both before and now are added to the engine's frozen reels
                // when the action is built, not when it runs; WildReelStoppingAction clears them.
                var previousAndCurrentReelIndexIntersect = PreviousFeatureReelIndex.Intersect(FeatureReelIndex);
                _reelsEngine.FrozenReels.AddRange(previousAndCurrentReelIndexIntersect);
            }
            if (indexesForProcess.Any())
            {
                // Scenes are attached and the sound started only when this interval action runs.
                return new FuncIntervalAction(() =>
                {
                    foreach (var id in indexesForProcess)
                    {
                        if (_anticipationConfig != null)
                        {
                            foreach (var config in _anticipationConfig)
                            {
                                AddAnticipationScene(config, id, currentResponse);
                            }
                        }
                        else
                        {
                            // Without configuration, two fixed scene and placeholder pairs are
                            // used: symbol id 2 and reel 3 put anticipator_2.scene into
                            // anticipation_2_3 and anticipator_20.scene into anticipation_20_3.
                            AddAnticipationScene(string.Format("anticipator_{0}.scene", _symbolId),
                                                 string.Format("anticipation_{0}_{1}", _symbolId, id));
                            AddAnticipationScene(string.Format("anticipator_{0}0.scene", _symbolId),
                                                 string.Format("anticipation_{0}0_{1}", _symbolId, id));
                        }
                    }
                    var wildReelStart = _reelsSoundModel.GetSoundInstance(_soundName);
                    wildReelStart.Stop();
                    wildReelStart.Play();
                });
            }
            // Nothing to show, so a zero-length action lets Accelerate continue.
            return new EmptyIntervalAction(0);
        }

        protected virtual void AddAnticipationScene(WildReelAnticipationConfiguration configuration, int placeholderId, ISpinResponse currentResponse)
        {
            var scene = string.Format(configuration.ScenePattern, _symbolId);
            var placeholder = string.Format(configuration.PlaceholderPattern,
                                            _symbolId, placeholderId);
            var anticipationScene = _anticipationContentManager.Load<Node>(scene);
            anticipationScene.Active = anticipationScene.Visible = true;
            // The largest possible draw order, so no other node can have a higher value.
            anticipationScene.DrawOrder = int.MaxValue;
            var targetPlaceholder = _gameResourceProvider.SlotNode.FindById<Node>(placeholder);
            targetPlaceholder.AddChild(anticipationScene);

            if (currentResponse != null)
            {
                var animationToSend = GetDirection(currentResponse, configuration);
                if (!string.IsNullOrEmpty(animationToSend))
                {
                    anticipationScene.StateMachine.SendEvent(new ParamEvent<string>(animationToSend));
                }
            }
        }

        protected virtual string GetDirection(ISpinResponse response, WildReelAnticipationConfiguration configuration)
        {
            var direction = string.Empty;
            var currentFeatureReel = GetCurrentFeatureReelIndex(response) ?? new List<int>();
            var nextFeatureReel = GetNextFeatureReelIndex(response) ?? new List<int>();

            // Only the first entry of each list is compared, and both must exist; otherwise no
            // animation name is returned.
            if (currentFeatureReel.Count > 0 && nextFeatureReel.Count > 0)
            {
                if (currentFeatureReel[0] == 0)
                {
                    // From reel 0 only a move right picks an animation, and the right name is used
                    // even if it is empty, in which case AddAnticipationScene sends nothing.
                    if (nextFeatureReel[0] > 0)
                    {
                        direction = configuration.AnimationToRight;
                    }
                }
                else if ((currentFeatureReel[0] < nextFeatureReel[0]) && !string.IsNullOrEmpty(configuration.AnimationToRight))
                {
                    direction = configuration.AnimationToRight;
                }
                else if (!string.IsNullOrEmpty(configuration.AnimationToLeft))
                {
                    // Equal first reels, moves left, and moves right with no right animation all
                    // fall through to the left animation when one is set: current [2] and next [1]
                    // give AnimationToLeft.
                    direction = configuration.AnimationToLeft;
                }
            }
            return direction;
        }

        /// <summary>
        /// Same loading and placement as the configured overload, but no direction event is sent.
        /// </summary>
        private void AddAnticipationScene(string anticipationScene, string anticipationPlaceholder)
        {
            var animationScene = _anticipationContentManager.Load<Node>(anticipationScene);
            animationScene.Active = animationScene.Visible = true;
            animationScene.DrawOrder = int.MaxValue;
            var targetPlaceholder = _gameResourceProvider.SlotNode.FindById<Node>(anticipationPlaceholder);
            targetPlaceholder.AddChild(animationScene);
        }

        protected void RemoveAnticipation(int reel)
        {
            // Builds placeholder ids with the same patterns used when scenes were added.
            if (_anticipationConfig != null)
            {
                foreach (var config in _anticipationConfig)
                {
                    RemoveAnticipationScene(string.Format(config.PlaceholderPattern, _symbolId, reel));
                }
            }
            else
            {
                RemoveAnticipationScene(string.Format("anticipation_{0}_{1}", _symbolId, reel));
                RemoveAnticipationScene(string.Format("anticipation_{0}0_{1}", _symbolId, reel));
            }
        }

        private void RemoveAnticipationScene(string scene)
        {
            var targetPlaceholder = _gameResourceProvider.SlotNode.FindById<Node>(scene);
            // The children are copied first because RemoveAllChildren empties the collection; the
            // copy is what gets disposed afterwards.
            var children = new List<BaseNode>(targetPlaceholder.Children);
            targetPlaceholder.RemoveAllChildren(ComponentRemoveMode.Remove);
            foreach (var child in children)
            {
                child.Dispose();
            }
        }

        protected AbstractAction WildReelStoppingAction(ISpinResponse currentResponse)
        {
            return new FuncIntervalAction(() =>
            {
                // Runs on Stopping, before Stop, so the enumerator has the next wild reels while
                // the reels stop; the reels frozen during Accelerate are released here.
                _iconEnumeratorProvider.IconEnumerator.SetNextFeatureReelIndex(GetNextFeatureReelIndex(currentResponse));
                _reelsEngine.FrozenReels.Clear();
            });
        }

        protected virtual AbstractAction WildReelStopAction(ISpinResponse
                                                                currentResponse)
        {
            return new FuncIntervalAction(() =>
            {
                var currentFeatureReelIndex = GetCurrentFeatureReelIndex(currentResponse) ?? new List<int>();
                var nextFeatureReelIndex = GetNextFeatureReelIndex(currentResponse) ?? new List<int>();
                // Order matters: the old current reels become previous before the response's next
                // reels replace them, and the next Accelerate compares the two.
                _previousFeatureReelIndex = _featureReelIndex;
                _featureReelIndex = nextFeatureReelIndex;
                // Scenes are removed at the reels the response lists as previous positions.
                foreach (int index in currentFeatureReelIndex)
                {
                    RemoveAnticipation(index);
                }
                _iconEnumeratorProvider.IconEnumerator.SetCurrentFeatureReelIndex(nextFeatureReelIndex);
            });
        }

        /// <summary>
        /// Takes the first group of the marker's type, and null positions become reel 0. Without
        /// such a group, free spins whose name is listed in the types get the initial reels, and
        /// anything else gets null.
        /// </summary>
        protected virtual List<int> GetNextFeatureReelIndex(ISpinResponse currentResponse)
        {
            var specialSymbolGroup = currentResponse.SpecialSymbolGroups != null
                                         ? currentResponse.SpecialSymbolGroups.FirstOrDefault(
                                             p => p.Type == _marker)
                                         : null;
            return specialSymbolGroup != null
                       ? specialSymbolGroup.Positions.Select(p => p.GetValueOrDefault()).ToList()
                       : (currentResponse.FreeSpinsInfo != null
                          && _fsTypes != null
                          && _fsTypes.Contains(currentResponse.FreeSpinsInfo.Name))
                             ? _initialFeatureReelIndex.ToList()
                             : null;
        }

        /// <summary>
        /// Same lookup, but it reads PreviousPositions; it returns null when the response has no
        /// such group.
        /// </summary>
        protected List<int> GetCurrentFeatureReelIndex(ISpinResponse currentResponse)
        {
            var specialSymbolGroup = currentResponse.SpecialSymbolGroups != null
                                         ? currentResponse.SpecialSymbolGroups.FirstOrDefault(
                                            p => p.Type == _marker)
                                         : null;
            return specialSymbolGroup != null
                       ? specialSymbolGroup.PreviousPositions.Select(p => p.GetValueOrDefault()).ToList()
                       : null;
        }
    }
}
