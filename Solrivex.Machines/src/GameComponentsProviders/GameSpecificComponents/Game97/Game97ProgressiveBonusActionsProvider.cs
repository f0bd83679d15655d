/*
 * Runs the collect animation for this game's progressive bonus: a symbol animates on the reels, a
 * moving scene flies from that symbol to the destination holder, and the progressive holder steps
 * forward. Moving scenes come from a pool of up to 30 nodes built in the constructor.
 * GetMovingScene takes one out, MovingSceneAction puts it back once its flight ends, and
 * HideMovingScene hides whatever is in the pool. _currentStep is shared by ProgressiveSceneAction
 * and ProgressiveRecovery, indexes the step durations, and wraps at the configured step count.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    using System.Collections.Generic;
    using System.Linq;
    using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Entities;
    using Pulse.Events;
    using Pulse.Fsm;
    using Pulse.Scene;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.NetAPI;

    /// <summary>
    /// <see cref="ProgressiveBonusActionsProvider" /> for Jackpot.
    /// </summary>
    public class Game97ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        /// <summary>
        /// Pool of idle moving scenes; nodes in flight are out of the list.
        /// </summary>
        private readonly List<Node> _movingScenes = new List<Node>(30);

        /// <summary>
        /// Initializes a new instance of the <see cref="Game97ProgressiveBonusActionsProvider"/> class.
        /// </summary>
        /// <param name="container">The container with services.</param>
        /// <param name="movingSceneName">Name of the moving scene.</param>
        /// <param name="progressiveSceneName">Name of the progressive scene.</param>
        /// <param name="stepsCount">The steps count.</param>
        /// <param name="progressiveHolderId">The id of progressive scene holder.</param>
        /// <param name="destinationHolderName">Name of the destination holder.</param>
        /// <param name="moveAnimDuration">Moving animation duration.</param>
        /// <param name="progressiveLogo"><c>True</c> if play logo animation; otherwise <c>false</c>.</param>
        /// <param name="hiddenNode">The hidden node.</param>
        /// <param name="playIconSound"><c>True</c> to play icon sound; otherwise <c>false</c>.</param>
        public Game97ProgressiveBonusActionsProvider(
            ServiceContainer container,
            string movingSceneName,
            string progressiveSceneName,
            int stepsCount,
            string progressiveHolderId,
            string destinationHolderName,
            int moveAnimDuration = 500,
            bool progressiveLogo = false,
            Node hiddenNode = null,
            bool playIconSound = true)
            : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, moveAnimDuration, progressiveLogo, hiddenNode, playIconSound)
        {
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            // InitMovingScenes relies on _root and the content manager provider, so it runs after
            // both are set.
            InitMovingScenes();
        }

        /// <summary>
        /// Gets or sets the draw id of entity while the ProgressiveBonus number is shown
        /// </summary>
        public int DrawId { get; set; }

        private void InitMovingScenes()
        {
            for (int i = 0; i < 30; i++)
            {
                var movingScene = CreateMovingScene();

                if (movingScene == null)
                {
                    continue;
                }

                _root.AddChild(movingScene);
                _movingScenes.Add(movingScene);
            }
        }

        private Node CreateMovingScene()
        {
            var movingScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature_mobile.scene");

            movingScene.DrawOrder = int.MaxValue;

            // A bare ExclusiveState is added when the scene has none, so the "default" and "anim"
            // events sent later have a state machine to go to.
            if (movingScene.StateMachine == null)
                movingScene.StateMachine = new ExclusiveState();

            movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            // Pooled scenes start hidden but active, and become visible only when a flight starts.
            movingScene.Visible = false;
            movingScene.Active = true;

            return movingScene;
        }

        /// <summary>
        /// Converts the position to reel and row as position % ReelCount and position / ReelCount,
        /// then saves the first stopped entity's DrawableIndex in DrawId and sets it to 20. It then
        /// plays "anim" once, stops the start-spin sound, waits the animation's length and stops
        /// the animation.
        /// </summary>
        public override AbstractAction IconAnimationAction(int position)
        {
            var reel = (int)(position % _reelEngine.ReelConfig.ReelCount);
            var index = (int)(position / _reelEngine.ReelConfig.ReelCount);

            var entity = _reelEngine.GetStopedEntities(reel, index, true).FirstOrDefault();
            DrawId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

            return new SequenceIntervalAction(
                new FuncIntervalAction(() => entity.Set(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"), 20), true),
                new FuncIntervalAction(() => _iconAnimationHelper.StartAnimOnEntity(entity, "anim", false), true),
                new FuncIntervalAction(() => _reelsSoundModel.StartSpinSound.Stop(""), true),
                new EmptyIntervalAction(_iconAnimationHelper.GetEntityAnimDuration(entity, "anim")),
                new FuncIntervalAction(() => _iconAnimationHelper.StopAnimOnEntity(entity, "anim", false), true)
            );
        }


        public override AbstractAction MovingSceneAction(int position)
        {
            // Half the symbol size in each axis, e.g. a 200 by 160 symbol gives (100, 80), passed
            // as the start offset.
            var startPositionOffset = new Vector2D(_reelEngine.InternalConfig.SymbolSize.X * 0.5f, _reelEngine.InternalConfig.SymbolSize.Y * 0.5f);

            // The node and its start and end points are fixed when the action is built, not when
            // it runs.
            var node = GetMovingScene();
            var movingAction = GetMovingAction(node, position, MoveAnimDuration, startPositionOffset);
            
            // Waits 500, in the same units as MoveAnimDuration, then shows the node, plays its
            // "anim" state and the collect sound, and flies it. It then returns the node to the
            // pool, waits 1000 and hides the pool.
            return new SequenceAction(
                new EmptyIntervalAction(500),
                new FuncIntervalAction(() =>
                {
                    node.Visible = true;

                    node.StateMachine.SendEvent(new ParamEvent<string>("anim"));

                    _reelsSoundModel.GetSoundInstance("collect").Play("stop");
                    _reelsSoundModel.GetSoundInstance("collect").Play("play");
                }, false),
                movingAction,
                new FuncIntervalAction(() =>
                {
                    // Returning the node before HideMovingScene runs is what gets this node hidden
                    // and reset to "default".
                    _movingScenes.Add(node);
                }, true),
                new EmptyIntervalAction(1000),
                new FuncIntervalAction(HideMovingScene, false));
        }

        /// <summary>
        /// Gets a pooled moving scene or creates a new one.
        /// </summary>
        private Node GetMovingScene()
        {
            // An empty pool yields a freshly loaded scene instead of waiting for one to return.
            if (_movingScenes.Count == 0)
            {
                return CreateMovingScene();
            }
            else
            {
                var scene = _movingScenes[0];
                _movingScenes.Remove(scene);
                return scene;
            }
        }

        public void HideMovingScene()
        {
            // Only pooled nodes are affected; a node taken by a flight still running stays visible
            // until that flight returns it.
            foreach (var node in _movingScenes)
            {
                if (node != null)
                {
                    node.Visible = false;
                    node.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
        }

        /// <summary>
        /// Moves the node in a straight line from the symbol-based start to the destination holder
        /// over the duration, writing each interpolated point into its position.
        /// </summary>
        private AbstractAction GetMovingAction(Node movingScene, int positionOnReels, int duration, Vector2D startPositionOffset)
        {
            var startPos = GetStartMovingScenePosition(positionOnReels, startPositionOffset);
            var destinationPos =  GetDestinationMovingScenePosition();

            var action =
                    new InterpolateIntervalAction<Vector2D>().WithParameters(
                        duration,
                        startPos,
                        destinationPos,
                        Vector2D.LinearInterpolation,
                        d => movingScene.TransformModel.Position = d);

            return action;
        }

        /// <summary>
        /// When run, sends "next" to the progressive holder and waits the duration of the current
        /// step. The step index is read and advanced when the action is built, e.g. with 5 steps
        /// and _currentStep 4 it waits _stepDurations[4] and wraps _currentStep to 0.
        /// </summary>
        public override AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin)
        {
            var intervalActions = new List<AbstractIntervalAction>
                {
                    new FuncIntervalAction(() => {
                        var state = _progressiveScene.FindById(_progressiveHolderId);
                        state.StateMachine.SendEvent(new ParamEvent<string>("next"));
                    }, true),
                };

            var duration = 0;
            duration += _stepDurations[_currentStep];

            _currentStep++;

            if (_currentStep == _stepsCount)
            {
                _currentStep = 0;
            }

            intervalActions.Add(new EmptyIntervalAction(duration));
            
            return new SequenceIntervalAction(intervalActions);
        }

        /// <summary>
        /// Restarts the holder's state machine and resets it to "default". Unless the step equals
        /// the step count with reset requested, it then jumps to "step_{step}_recovery", e.g. step
        /// 3 sends "step_3_recovery". A full count with reset sets _currentStep to 0 instead.
        /// </summary>
        public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
            var state = _progressiveScene.FindById(_progressiveHolderId);
            state.StateMachine.Restart();

            state.StateMachine.SendEvent(new ParamEvent<string>("default"));

            if (step == _stepsCount & resetWhenCollectingComplete)
            {
                step = 0;
            }
            else
            {
                state.StateMachine.SendEvent(new ParamEvent<string>($"step_{step}_recovery"));
            }

            _currentStep = step;
        }

        public override AbstractAction ResetAction()
        {
            var actions = new List<AbstractAction>();

            actions.Add(new FuncIntervalAction(() =>
                {
                    var state = _progressiveScene.FindById(_progressiveHolderId);
                    state.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }, true));

            // The check runs when the action is built, while the group is looked up again when the
            // action runs.
            if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null
                && _gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "SymbolCountOverLimit"))
            {
                actions.Add(new FuncIntervalAction(() =>
                {
                    var state = _progressiveScene.FindById(_progressiveHolderId);
                    var symbolCountOverLimit = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.First(x => x.Type == "SymbolCountOverLimit").CollectCount;
                    // Half the collected count picks the recovery step, e.g. a CollectCount of 8
                    // sends "step_4_recovery".
                    var nextStep = symbolCountOverLimit / 2;
                    state.StateMachine.SendEvent(new ParamEvent<string>($"step_{nextStep}_recovery"));
                }, true));
            }
            
            return new SequenceAction(actions);
        }

        public override void Dispose()
        {
            OnExit();

            base.Dispose();
        }

        /// <summary>
        /// Stops "anim" on every stopped entity at the positions of the win entry whose Type equals
        /// the marker, and stops each of their icon sounds that the sound model has. Without win
        /// positions or a matching entry nothing happens.
        /// </summary>
        public override void StopAllAnimations(string _featureMarker)
        {
            if (_gameStateMachine.CurrentResponse.WinPositions == null)
                return;

            var position = _gameStateMachine.CurrentResponse.WinPositions.FirstOrDefault(x => x.Type == _featureMarker);
            if (position == null)
                return;
            foreach (var pos in position.Positions)
            {
                var reel = (int)(pos % _reelEngine.ReelConfig.ReelCount);
                var index = (int)(pos / _reelEngine.ReelConfig.ReelCount);

                var entities = _reelEngine.GetStopedEntities(reel, index, true);
                if (entities != null && entities.Any())
                {
                    foreach (var entity in entities)
                    {
                        _iconAnimationHelper.StopAnimOnEntity(entity, "anim", false);
                    }
                }

                var soundsIds = _reelEngine.GetSoundIconIds(pos);
                if (soundsIds != null && soundsIds.Any())
                {
                    foreach (var soundIcon in soundsIds)
                    {
                        // Sound ids with no sound in the model are skipped.
                        if (_iconSoundModel.HasSound(soundIcon))
                        {
                            _iconSoundModel.GetIconSound(soundIcon).Stop("");
                        }
                    }
                }
            }
        }
    }
}
