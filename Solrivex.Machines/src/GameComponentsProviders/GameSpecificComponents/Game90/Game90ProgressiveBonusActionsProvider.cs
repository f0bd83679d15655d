/*
 * Builds the timed action sequences for a progressive bonus on one reel module. These cover the
 * symbol's own animation, a pooled "feature.scene" node flying from the reel cell to a destination
 * holder, and the progress holder advancing one step. The constructor takes every dependency from
 * a Game90ModuleDependencyProvider. It then loads up to five moving scenes and reads the step
 * count for the current holder. UpdateContext switches to another holder and step count. The step
 * counter is advanced when an action is built, not when it plays. ChangeDestinationHolder queues
 * the current destination position, so in-flight moves still land on the holder that was current
 * at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game90
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    public partial class Game90ProgressiveBonusActionsProvider : GameComponentProvider, IProgressiveBonusActionsProvider
    {
        private readonly int _moduleIndex;

        private GameStateMachine<ISpinResponse> _gameStateMachine;
        private IGameResourcesProvider _gameResourceProvider;
        private IIconModel _iconModel;
        private IReelSoundModel _reelsSoundModel;
        private IIconsSoundModel _iconSoundModel;
        private ReelsEngine _reelEngine;
        private IconAnimationHelper _iconAnimationHelper;
        private ISlotContentManagerProvider  _slotContentManagerProvider;

        public Node RootNode { get; }
        public Node FsSwitcher { get; }
        public Node MovingScene { get; }

        /// <summary>
        /// Index of the next progress step. ProgressiveSceneAction wraps it back to 0 when it
        /// reaches the step count.
        /// </summary>
        public int CurrentStep => _currentStep;

        public bool ProgressFinished => _currentStep >= _stepsCount;

        public Node ProgressiveScene => _progressiveScene;

        private Node _progressiveScene;
        private int _stepsCount;
        /// <summary>
        /// Enter-action durations of the holder's "step_i" states, in step order. InitSteps leaves
        /// it untouched when the holder cannot be found.
        /// </summary>
        private List<int> _stepDurations;
        private int _currentStep;

        private readonly IProgressiveDestinationDataProvider _progressiveDestinationDataProvider;
        /// <summary>
        /// Node whose position is the default end point of a move. Its parent's state machine gets
        /// "next" in ChangeDestinationHolder.
        /// </summary>
        private Node _destinationHolder;
        private string _progressiveHolderId;

        public int MoveAnimDuration { get; set; }

        private Game90ModuleDependencyProvider _moduleDependencyProvider;

        public Game90ProgressiveBonusActionsProvider(ServiceContainer container, Game90ModuleDependencyProvider moduleDependencyProvider, int stepsCount) : base(container)
        {
            RootNode = container.GetService<ISlotGame>().GameNode;
            FsSwitcher = RootNode.FindById("fs_switcher");

            _moduleDependencyProvider = moduleDependencyProvider;
            // Both casts throw InvalidCastException if the module's engine or its animation helper
            // is another type.
            _reelEngine = (ReelsEngine) moduleDependencyProvider.SlotGameEngineProvider.GameEngine;
            _iconAnimationHelper = (IconAnimationHelper) _reelEngine.AnimationHelper;

            _gameStateMachine = moduleDependencyProvider.GameStateMachineProvider.GameStateMachine;
            _gameResourceProvider = moduleDependencyProvider.GameResourcesProvider;
            _iconModel = moduleDependencyProvider.IconModelProvider.IconModel;
            _reelsSoundModel = moduleDependencyProvider.ReelSoundModelProvider.RegularSpinsSoundModel;
            _iconSoundModel = moduleDependencyProvider.IconsSoundModelProvider.IconsSoundModel;
            _slotContentManagerProvider = moduleDependencyProvider.SlotContentManagerProvider;
            _progressiveDestinationDataProvider = moduleDependencyProvider.ProgressiveDestinationDataProvider;

            // The holder id and scene must be set before InitSteps, which looks the holder up
            // inside that scene.
            _progressiveHolderId = moduleDependencyProvider.InitProgressiveHolderId();
            _progressiveScene = moduleDependencyProvider.InitProgressiveScene();
            // Destination holder numbering is ModuleIndex + 1, the same as the holder id. For
            // example, a module index of -1 gives 0.
            _destinationHolder = _progressiveDestinationDataProvider.UpdateDestinationHolderId(_progressiveScene, moduleDependencyProvider.ModuleIndex + 1);
            InitMovingScene();
            InitSteps(stepsCount);
            MoveAnimDuration = 1200;
        }

        public event Action OnStop = () => { };

        public void OnExit()
        {
            OnStop();
        }

        /// <summary>
        /// Pool of idle moving scenes. ShowMovingScene takes one out, and the end of
        /// MovingSceneAction puts it back.
        /// </summary>
        private List<Node> _movingScenes = new List<Node>(5);
        /// <summary>
        /// Destination positions saved by ChangeDestinationHolder. A move dequeues one, when
        /// present, instead of asking for the current holder's position.
        /// </summary>
        private Queue<Vector2D> _destinationPositions = new Queue<Vector2D>();

        /// <summary>
        /// Each loaded scene is drawn on top of everything, put into its "default" state, hidden
        /// and attached to the root. A null load is skipped, so the pool may hold fewer than five.
        /// </summary>
        private void InitMovingScene()
        {
            for (int i = 0; i < 5; i++)
            {
                var scene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");
                if (scene != null)
                {
                    scene.DrawOrder = int.MaxValue;
                    if (scene.StateMachine == null)
                    {
                        scene.StateMachine = new ExclusiveState();
                    }
                    scene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    scene.Visible = false;
                    scene.Active = true;
                    RootNode.AddChild(scene);
                    _movingScenes.Add(scene);
                }
            }
        }

        /// <summary>
        /// Resets the counter and reads one duration per step from the holder's state machine. The
        /// holder must define states "step_0" to "step_{stepsCount-1}", each with an interval enter
        /// action.
        /// </summary>
        private void InitSteps(int stepsCount)
        {
            _stepsCount = stepsCount;
            _currentStep = 0;

            var progressiveHolder = !string.IsNullOrEmpty(_progressiveHolderId) ? _progressiveScene.FindById(_progressiveHolderId) : null;
            if (progressiveHolder != null)
            {
                _stepDurations = new List<int>();
                for (int i = 0; i < stepsCount; i++)
                {
                    var stepScene = progressiveHolder.StateMachine.FindStateById<BaseState>($"step_{i}");
                    _stepDurations.Add(((AbstractIntervalAction) stepScene.EnterAction).Duration);
                }
            }
        }

        /// <summary>
        /// Repoints the holder id, scene and destination to the given holder. Holder 1 uses 10
        /// steps and the module_7_holder cap. Holder 2 uses 15 steps and module_8_holder. Any other
        /// id keeps the current step count. The cap is sent "game" only while its "hide" state is
        /// not active.
        /// </summary>
        public void UpdateContext(int holderId)
        {
            _progressiveHolderId = _progressiveDestinationDataProvider.UpdateProgressiveHolderId(holderId);
            _progressiveScene = _progressiveDestinationDataProvider.UpdateProgressiveScene(_progressiveScene, holderId);
            _destinationHolder = _progressiveDestinationDataProvider.UpdateDestinationHolderId(_progressiveScene, holderId);

            if (holderId == 1)
            {
                InitSteps(10);
                var module7Holder = RootNode.FindById("module_7_holder");
                var cap = module7Holder.FindById("cap");
                if (!cap.StateMachine.AnyActiveState("hide"))
                {
                    cap.StateMachine.SendEvent(new ParamEvent<string>("game"));
                }
            }
            else if (holderId == 2)
            {
                InitSteps(15);
                var module8Holder = RootNode.FindById("module_8_holder");
                var cap = module8Holder.FindById("cap");
                if (!cap.StateMachine.AnyActiveState("hide"))
                {
                    cap.StateMachine.SendEvent(new ParamEvent<string>("game"));
                }
            }
        }

        /// <summary>
        /// Positions are row-major over the reels. With 5 reels, position 12 is reel 12 % 5 = 2 and
        /// row 12 / 5 = 2. The sequence starts the looping "anim", stops the spin start sound, and
        /// restarts the icon sound by stopping then playing it. It then waits the animation's
        /// length and stops the animation.
        /// </summary>
        public AbstractAction IconAnimationAction(int position)
        {
            var reelIndex = (int) (position % _reelEngine.ReelConfig.ReelCount);
            var symbolIndex = (int) (position / _reelEngine.ReelConfig.ReelCount);
            var entity = _reelEngine.GetStopedEntities(reelIndex, symbolIndex)?.FirstOrDefault();

            var iconId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
            return new SequenceIntervalAction(
                new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(entity,"anim", true), true),
                new FuncIntervalAction(() => _reelsSoundModel.StartSpinSound.Stop(""), true),
                new StopSoundAction(_iconSoundModel.GetIconSound(iconId)),
                new PlaySoundAction(_iconSoundModel.GetIconSound(iconId)),
                new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, "anim")),
                new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnEntity(entity, "anim", false), true)
            );
        }

        /// <summary>
        /// Half a symbol size is added so the flight starts from the cell centre rather than its
        /// corner. The "collect" sound gets "stop" before "play" so that it restarts.
        /// </summary>
        public AbstractAction MovingSceneAction(int position)
        {
            var startPositionOffset = new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f, _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
            var movingScene = ShowMovingScene();
            var movingAction = GetMovingAction(movingScene, position, MoveAnimDuration, startPositionOffset);
            movingAction.Duration = MoveAnimDuration;

            return new SequenceIntervalAction(
                new FuncIntervalAction(() =>
                {
                    movingScene.Visible = true;
                    movingScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                    _reelsSoundModel.GetSoundInstance("collect").Play("stop");
                    _reelsSoundModel.GetSoundInstance("collect").Play("play");
                }, false),
                movingAction,
                new FuncIntervalAction(() =>
                {
                    // The scene goes back into the pool before HideMovingScene runs. That call
                    // hides and resets only pooled scenes, so scenes still flying are not
                    // affected.
                    _movingScenes.Add(movingScene);
                    movingScene.Visible = false;
                    movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }, true),
                new FuncIntervalAction(HideMovingScene, false)
            );
        }

        /// <summary>
        /// Start and end points are worked out inside the factory passed to LazyAction, not when
        /// GetMovingAction is called. The easing depends on horizontal distance: linear above 400,
        /// quadratic ease-out above 200, quartic above 100, and sixth power otherwise. Example:
        /// |dx| = 250 gives 1-(1-t)^2, so the scene is 75% of the way at t = 0.5.
        /// </summary>
        private LazyAction GetMovingAction(Node movingScene, int positionOnReels, int duration, Vector2D startPositionOffset)
        {
            var movingAction = new LazyAction(() =>
            {
                var startPos = GetStartMovingScenePosition(positionOnReels, startPositionOffset);
                var endPos = _progressiveDestinationDataProvider.GetDestinationMovingScenePosition(_destinationHolder);
                if (_destinationPositions.Count > 0)
                {
                    endPos = _destinationPositions.Dequeue();
                }

                Vector2D delta = endPos - startPos;
                Func<float, float> timeFunc = (t) => 1 - (float) Math.Pow(1 - t, 6);
                float deltaX = (float) Math.Abs(delta.X);
                if (deltaX > 400)
                {
                    timeFunc = (t) => t;
                }
                else if (deltaX > 200)
                {
                    timeFunc = (t) => 1 - (float) Math.Pow(1 - t, 2);
                }
                else if (deltaX > 100)
                {
                    timeFunc = (t) => 1 - (float) Math.Pow(1 - t, 4);
                }
                var moveAction = new InterpolateIntervalAction<Vector2D>().WithParameters(duration, startPos, endPos, Vector2D.LinearInterpolation, (pos) =>
                {
                    movingScene.TransformModel.Position = pos;
                }).WithTimeFunction(timeFunc);

                return moveAction;
            });
            return movingAction;
        }

        /// <summary>
        /// Takes the first stopped entity at the cell and reads its Position component. It adds the
        /// offset, multiplies by the "baseReel" node's transform scale, and adds the animated-icons
        /// holder's world position.
        /// </summary>
        private Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            var reelIndex = (int) (positionOnReels % _reelEngine.ReelConfig.ReelCount);
            var symbolIndex = (int) (positionOnReels / _reelEngine.ReelConfig.ReelCount);
            var positionComponentIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
            var entity = _reelEngine.GetStopedEntities(reelIndex, symbolIndex).FirstOrDefault();
            var itemPosition = entity.Get<Vector2D>(positionComponentIndex);

            var animHolderPosition = _gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;
            return (itemPosition + offset) * RootNode.FindById<Node>("baseReel").TransformModel.Scale + animHolderPosition;
        }
        
        /// <summary>
        /// Takes the first pooled scene. The list must not be empty, and it only refills when a
        /// MovingSceneAction sequence finishes.
        /// </summary>
        private Node ShowMovingScene()
        {
            var movingScene = _movingScenes[0];
            _movingScenes.Remove(movingScene);
            return movingScene;
        }

        public void HideMovingScene()
        {
            foreach (var movingScene in _movingScenes)
            {
                if (movingScene != null)
                {
                    movingScene.Visible = false;
                    movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
        }

        /// <summary>
        /// The step counter moves when the action is built, while "next" is sent to the holder only
        /// when it plays. With 10 steps, the tenth call sets the counter back to 0. The trailing
        /// wait is zero long.
        /// </summary>
        public AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin)
        {
            var actions = new List<AbstractIntervalAction>() {
                new FuncIntervalAction(() =>
                {
                    var progressiveHolder = _progressiveScene.FindById(_progressiveHolderId);
                    progressiveHolder.StateMachine.SendEvent(new ParamEvent<string>("next"));
                }, true)
            };

            var duration = 0;
            _currentStep++;
            if (_currentStep == _stepsCount) {
                _currentStep = 0;
            }

            actions.Add(new EmptyIntervalAction(duration));
            return new SequenceIntervalAction(actions);
        }

        /// <summary>
        /// The position is queued before the parent advances, so the next move still targets where
        /// this holder was.
        /// </summary>
        public void ChangeDestinationHolder()
        {
            _destinationPositions.Enqueue(_progressiveDestinationDataProvider.GetDestinationMovingScenePosition(_destinationHolder));
            (_destinationHolder.Parent as Node).StateMachine.SendEvent(new ParamEvent<string>("next"));
        }

        /// <summary>
        /// Stops animations and icon sounds on the first valued position of each special symbol
        /// group whose Type equals the marker. Module index -1 reads the top-level response.
        /// Indices 0 and 1 read the module reel state stored under key "6". Any other index finds
        /// no groups and does nothing.
        /// </summary>
        public void StopAllAnimations(string marker)
        {
            List<SpecialSymbolGroup> groups = new List<SpecialSymbolGroup>();
            
            
            if (_moduleDependencyProvider.ModuleIndex == -1)
            {
                // This can be null when there is no response or no groups, which is why the check
                // below tests for null.
                groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups
                    ?.Where(x => x.Type == marker)
                    .ToList();
            }
            else if (_moduleDependencyProvider.ModuleIndex == 0)
            {
                var response = _gameStateMachine.CurrentResponse as ModularSpinResponse;
                ReelState reelState = null;
                response?.ModuleReelStates.TryGetValue(6.ToString(), out reelState);
                var scatterGroups = reelState?.SpecialSymbolGroups
                    ?.Where(x => x.Type == marker)
                    .ToList();
                if (scatterGroups != null) groups.AddRange(scatterGroups);
            }
            else if (_moduleDependencyProvider.ModuleIndex == 1)
            {
                var response = _gameStateMachine.CurrentResponse as ModularSpinResponse;
                ReelState reelState = null;
                response?.ModuleReelStates.TryGetValue(6.ToString(), out reelState);
                var scatterGroups = reelState?.SpecialSymbolGroups
                    ?.Where(x => x.Type == marker)
                    .ToList();
                if (scatterGroups != null) groups.AddRange(scatterGroups);
            }
            
            if (groups != null && groups.Count > 0)
            {
                foreach (var specialSymbolGroup in groups)
                {
                    var reelIndex = (int) (specialSymbolGroup.Positions.First(x => x.HasValue) % _reelEngine.ReelConfig.ReelCount);
                    var symbolIndex = (int) (specialSymbolGroup.Positions.First(x => x.HasValue) / _reelEngine.ReelConfig.ReelCount);
                    var entities = _reelEngine.GetStopedEntities(reelIndex, symbolIndex);

                    if (entities != null && entities.Any())
                    {
                        foreach (var entity in entities)
                        {
                            _iconAnimationHelper.StopAnimOnEntity(entity,"anim", false);
                        }
                    }

                    // Every sound id found at that position is stopped, but only if the icon sound
                    // model has a sound for it.
                    var soundIconIds = _reelEngine.GetSoundIconIds(specialSymbolGroup.Positions.First(x => x.HasValue).GetValueOrDefault());
                    if (soundIconIds != null && soundIconIds.Any())
                    {
                        foreach (var soundIconId in soundIconIds)
                        {
                            if (_iconSoundModel.HasSound(soundIconId))
                            {
                                _iconSoundModel.GetIconSound(soundIconId).Stop("");
                            }
                        }
                    }
                }
            }
        }
    }
}
