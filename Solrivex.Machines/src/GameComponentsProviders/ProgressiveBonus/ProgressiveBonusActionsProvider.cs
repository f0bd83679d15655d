/*
 * Drives progressive-bonus visuals: an icon animation on a reel cell, a moving scene that flies
 * from that cell to a destination holder, and a holder node whose state machine steps through
 * "step_N" states. The constructor resolves services, then loads the progressive scene or shares
 * an existing one. It also loads the moving scene under "contestMovingNode" and reads each step's
 * duration from that step state's enter action. ProgressiveSceneAction advances _currentStep when
 * the action is built and sets ProgressFinished on wrap-around; Reset and EnableFeature(false)
 * clear the flag, and ProgressiveRecovery restores the step. Dispose releases the moving scene,
 * and the progressive scene only when it isn't shared.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Fsm;
    using Pulse.Scene;
    using ReelEngine.Actions;
    using ReelEngine.Actions.Infra;
    using ReelEngine.DefaultGame.GameComponents;
    using ReelEngine.DefaultGame.GameComponentsProviders;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.GameStateMachine;
    using ReelEngine.NetAPI;
    using ReelEngine.Utils;
    using reelengine.pcl;
    using reelengine.pcl.src.GameComponentsProviders;

    public class ProgressiveBonusActionsProvider : GameComponentProvider, IProgressiveBonusActionsProvider, IDisposable
    {
        private DynamicDrawOrdersProvider _dynamicDrawOrdersProvider;
        private Node _hiddenNode;
        /// <summary>
        /// True when the progressive scene is the logo node or the game root, so Dispose leaves it
        /// alive.
        /// </summary>
        protected bool _progressiveSceneShared;
        protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        protected readonly IGameResourcesProvider _gameResourceProvider;
        protected readonly IProgressiveBonusDependencyProvider _progressiveBonusDependencyProvider;
        protected readonly IIconModel _iconModel;
        protected readonly IReelSoundModel _reelsSoundModel;
        protected readonly IIconsSoundModel _iconSoundModel;
        protected readonly Node _root;
        protected ReelsEngine _reelEngine;
        protected IconAnimationHelper _iconAnimationHelper;
        protected Node _destinationHolder;
        protected Node _movingScene;
        protected Node _progressiveScene;
        /// <summary>
        /// One duration per step, indexed by step number; filled by InitSteps and left null when
        /// the holder node isn't found.
        /// </summary>
        protected List<int> _stepDurations;
        /// <summary>
        /// Index of the next step to play, kept in 0.._stepsCount-1 by the wrap in
        /// ProgressiveSceneAction.
        /// </summary>
        protected int _currentStep = 0;
        /// <summary>
        /// Length of the flight from the reel cell to the destination holder, passed to
        /// GetMovingAction.
        /// </summary>
        protected int MoveAnimDuration { get; private set; }

        private bool _playIconSound;

        public Node ProgressiveScene
        {
            get => this._progressiveScene;
        }

        public Node MovingScene
        {
            get => this._movingScene;
        }

        public int CurrentStep
        {
            get => this._currentStep;
        }

        /// <summary>
        /// Set when the step counter wraps to 0, or when recovery lands on the last step without
        /// reset.
        /// </summary>
        public bool ProgressFinished { get; private set; } = false;

        protected string _progressiveHolderId;

        protected int _stepsCount;

        /// <summary>
        /// Starts as an empty delegate, so OnExit can raise it without a null check.
        /// </summary>
        public event Action OnStop = () => { };

        public ProgressiveBonusActionsProvider(
            ServiceContainer container,
            string movingSceneName,
            string progressiveSceneName,
            int stepsCount,
            string progressiveHolderId,
            string destinationHolderName,
            int moveAnimDuration = 500,
            bool progressiveLogo=false,
            Node hiddenNode = null,
            bool playIconSound = true) :
            base(container)
        {
            this._playIconSound = playIconSound;

            // Runs before the other services are resolved and uses the base class Container;
            // because the method is virtual, an override runs before this constructor body has
            // finished.
            this.InitEngineDependentComponents();
            this._gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            this._gameResourceProvider = container.GetService<IGameResourcesProvider>();
            this._progressiveBonusDependencyProvider = container.GetService<IProgressiveBonusDependencyProvider>();
            this._iconModel = container.GetService<IIconModelProvider>().IconModel;
            this._reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;
            this._iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
            var contentManagerProvider = container.GetService<ISlotContentManagerProvider>();
            this._root = container.GetService<ISlotGame>().GameNode;

            // Must precede the FindById calls below and InitSteps, since both search
            // _progressiveScene.
            this.InitProgressiveScene(container, progressiveSceneName, progressiveLogo, contentManagerProvider);

            this._destinationHolder = this._progressiveScene.FindById(destinationHolderName);
            if (this._destinationHolder != null)
            {
                // Activate destination holder - for loop progressive collecting animation
                this._destinationHolder.Active = true;
            }

            this._movingScene = contentManagerProvider.LoadNodeFromContentManagerByAspect(
                contentManagerProvider.GetSlotContentManager(),
                movingSceneName);

            if (this._movingScene != null)
            {
                // int.MaxValue puts the flying scene above every sibling.
                this._movingScene.DrawOrder = int.MaxValue;
                if (this._movingScene.StateMachine == null)
                {
                    // Guarantees a state machine, so the SendEvent calls here and in
                    // Show/HideMovingScene have a target.
                    this._movingScene.StateMachine = new ExclusiveState();
                }

                // The scene starts in "default" and hidden; ShowMovingScene switches it to "anim"
                // and makes it visible.
                this._movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));

                this._movingScene.Visible = false;
                this._movingScene.Active = true;
                this._root.FindById("contestMovingNode").AddChild(this._movingScene);
            }

            this._progressiveHolderId = progressiveHolderId;
            // Must follow the assignment of _progressiveHolderId, because InitSteps looks the
            // holder up by that id.
            this.InitSteps(stepsCount);

            this._hiddenNode = hiddenNode;
            this._dynamicDrawOrdersProvider = container.GetService<DynamicDrawOrdersProvider>();

            MoveAnimDuration = moveAnimDuration;
        }

        public void OnExit()
        {
            OnStop();
        }

        /// <summary>
        /// Picks the progressive scene from one of three sources: the free-spins logo node, a scene
        /// loaded by name, or the game root. The first and last are marked shared.
        /// </summary>
        protected virtual void InitProgressiveScene(
            ServiceContainer container,
            string progressiveSceneName,
            bool progressiveLogo,
            ISlotContentManagerProvider slotContentManagerProvider)
        {
            if (progressiveLogo)
            {
                var contestLogoProvider = container.GetService<FreeSpinsLogoProvider>();
                this._progressiveScene = contestLogoProvider.LogoNode;
                this._progressiveSceneShared = true;
            }
            else
            {
                if (!string.IsNullOrEmpty(progressiveSceneName))
                {
                    this._progressiveScene = slotContentManagerProvider.LoadNodeFromContentManagerByAspect(
                        slotContentManagerProvider.GetSlotContentManager(),
                        progressiveSceneName);
                    this._root.FindById("contestMovingNode").AddChild(this._progressiveScene);
                    this._progressiveScene.DrawOrder = 600;
                }
                else
                {
                    this._progressiveScene = this._root;
                    this._progressiveSceneShared = true;
                }
            }
        }

        /// <summary>
        /// Cells are row-major: with 5 reels, position 12 gives x = 12 % 5 = 2 and y = 12 / 5 = 2.
        /// The entity and its sound index are captured when the action is built. When played, the
        /// action starts "anim", stops the spin-start sound, restarts the icon sound unless
        /// disabled, waits the animation's length and then stops it.
        /// </summary>
        public virtual AbstractAction IconAnimationAction(int position)
        {
            var x = position % this._reelEngine.ReelConfig.ReelCount;
            var y = position / this._reelEngine.ReelConfig.ReelCount;

            var entity = this._reelEngine.GetStopedEntities((int)x, (int)y).FirstOrDefault();
            var index = entity.Get<int>(this._reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

            return new SequenceAction(
                new FuncIntervalAction(() => this._iconAnimationHelper.StartAnimOnEntity(entity, "anim", false), true),
                new FuncIntervalAction(() => this._reelsSoundModel.StartSpinSound.Stop(""), true),
                !this._playIconSound ? new EmptyIntervalAction(0) : new StopSoundAction(this._iconSoundModel.GetIconSound(index)),
                !this._playIconSound ? new EmptyIntervalAction(0) : new PlaySoundAction(this._iconSoundModel.GetIconSound(index)),
                new EmptyIntervalAction(this._iconAnimationHelper.GetEntityAnimDuration(entity, "anim")),
                new FuncIntervalAction(() => this._iconAnimationHelper.StopAnimOnEntity(entity, "anim", false), true));
        }

        /// <summary>
        /// Shows the moving scene and restarts the "collect" sound (Stop before Play so repeated
        /// collects start over), flies the scene to the holder, then hides it.
        /// </summary>
        public virtual AbstractAction MovingSceneAction(int position)
        {
            var lazyAction = this.GetMovingAction(position, MoveAnimDuration, this.GetStartPositionOffset());

            return new SequenceAction(
                new FuncIntervalAction(
                    () =>
            {
                this.ShowMovingScene();
                    this._reelsSoundModel.GetSoundInstance("collect").Stop("");
                    this._reelsSoundModel.GetSoundInstance("collect").Play("");
            }, false),

                lazyAction,
                new FuncIntervalAction(this.HideMovingScene, false));
        }

        /// <summary>
        /// Sends "next" to the holder once, then waits the summed durations of as many steps as the
        /// symbol is worth. Example: durations [300,400,500], _stepsCount 3, _currentStep 1, and a
        /// symbol worth 2 steps give a wait of 400+500=900; _currentStep wraps to 0 and
        /// ProgressFinished becomes true. The counter moves when the action is built, even if it
        /// never plays.
        /// </summary>
        public virtual AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin)
        {
            var actions = new List<AbstractAction>();

            var progressiveElement = this._progressiveScene.FindById(this._progressiveHolderId);
            actions.Add(new FuncIntervalAction(() => progressiveElement.StateMachine.SendEvent(new ParamEvent<string>("next")), true));

            var duration = 0;
            for (int i = 0; i < this._progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId]; i++)
            {
                duration += this._stepDurations[this._currentStep];
                this._currentStep++;

                if (this._currentStep == this._stepsCount)
                {
                    this._currentStep = 0;
                    this.ProgressFinished = true;
                }
            }

            actions.Add(new EmptyIntervalAction(duration));
            return new SequenceAction(actions);
        }

        /// <summary>
        /// Deferred return to "default"; unlike Reset it leaves ProgressFinished and _currentStep
        /// unchanged.
        /// </summary>
        public virtual AbstractAction ResetAction()
        {
            var progressiveElement = this._progressiveScene.FindById(this._progressiveHolderId);
            return new FuncIntervalAction(() => progressiveElement.StateMachine.SendEvent(new ParamEvent<string>("default")), true);
        }

        /// <summary>
        /// Applies at once; clears ProgressFinished but leaves _currentStep as is.
        /// </summary>
        public virtual void Reset()
        {
            this.ProgressFinished = false;
            var progressiveScene = this._progressiveScene.FindById(this._progressiveHolderId);
            progressiveScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

         /// <summary>
         /// Only disabling clears the flag; enabling changes nothing.
         /// </summary>
         public virtual void EnableFeature(bool enable)
         {
            if (!enable)
                ProgressFinished = false;
         }

        /// <summary>
        /// Restarts the holder's state machine and sets it to "default", then to "fs" when free
        /// spins are under way but not just started, then to the saved step. With _stepsCount 5 and
        /// step 4: under reset the step becomes 0 and no step event is sent; otherwise
        /// ProgressFinished is set and "step_4" is sent.
        /// </summary>
        public virtual void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
            var progressiveScene = this._progressiveScene.FindById(this._progressiveHolderId);
            progressiveScene.StateMachine.Restart();
            progressiveScene.StateMachine.SendEvent(new ParamEvent<string>("default"));

            if (this._gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
                this._gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                progressiveScene.StateMachine.SendEvent(new ParamEvent<string>("fs"));
            }

            if (step == this._stepsCount - 1 && resetWhenCollectingComplete)
            {
                step = 0;
            }
            else if (step == this._stepsCount - 1)
            {
                // Раз состояние прогрессива восстановили, значит прогрессив нужно сразу запускать
                this.ProgressFinished = true;
                progressiveScene.StateMachine.SendEvent(new ParamEvent<string>("step_" + step));
            }
            else
            {
                progressiveScene.StateMachine.SendEvent(new ParamEvent<string>("step_" + step));
            }

            this._currentStep = step;
        }

        /// <summary>
        /// Each "step_i" state must exist and its EnterAction must be an AbstractIntervalAction,
        /// since that cast supplies the step's duration.
        /// </summary>
        protected void InitSteps(int stepsCount)
        {
            this._stepsCount = stepsCount;
            var progressiveScene = string.IsNullOrEmpty(this._progressiveHolderId) ? null : this._progressiveScene.FindById(this._progressiveHolderId);
            if (progressiveScene != null)
            {
                this._stepDurations = new List<int>();
                for (var i = 0; i < stepsCount; i++)
                {
                    var step = progressiveScene.StateMachine.FindStateById<BaseState>("step_" + i);
                    this._stepDurations.Add(((AbstractIntervalAction)step.EnterAction).Duration);
                }
            }
        }

        public virtual void Dispose()
        {
            if (this._movingScene != null)
            {
                this._movingScene.Dispose();
                this._movingScene = null;
            }
            if (this._progressiveScene != null)
            {
                if (!this._progressiveSceneShared)
                {
                    this._progressiveScene.Dispose();
                }
                this._progressiveScene = null;
            }
        }

        protected virtual void InitEngineDependentComponents()
        {
            // The engine is cast to ReelsEngine, which the reel lookups below rely on.
            this._reelEngine = (ReelsEngine)Container.GetService<ISlotGameEngineProvider>().GameEngine;
            this._iconAnimationHelper = this._reelEngine.IconAnimationHelper;
        }

        protected virtual void ShowMovingScene()
        {
            if (this._movingScene != null)
            {
                // Draw orders change before the scene becomes visible, so its first visible frame
                // already uses the new order.
                this.TryChangeDrawOrders();
                this._movingScene.Visible = true;
                this._movingScene.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        public virtual void HideMovingScene()
        {
            if (this._movingScene != null)
            {
                this._movingScene.Visible = false;
                this._movingScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        public virtual void StopAllAnimations(string _featureMarker)
        {
            // Циклом остановить анимацию на всех иконках - для случаев прерывания фичи
            if (this._gameStateMachine.CurrentResponse.SpecialSymbolGroups != null && this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any())
            {
                var groups = this._gameStateMachine.CurrentResponse.SpecialSymbolGroups.Where(p => p.Type == _featureMarker);
                foreach (var symbol in groups)
                {
                    foreach (var position in symbol.Positions)
                    {
                        var x = (int)(position % this._reelEngine.ReelConfig.ReelCount).Value;
                        var y = (int)(position / this._reelEngine.ReelConfig.ReelCount).Value;

                        var entities = this._reelEngine.GetStopedEntities(x, y);
                        if (entities != null && entities.Any())
                        {
                            foreach (var entity in entities)
                            {
                                this._iconAnimationHelper.StopAnimOnEntity(entity, "anim", false);
                            }
                        }

                        // Остановка звука на заходившей, но не остановившейся иконке.
                        var iconsOnReel = this._reelEngine.GetSoundIconIds(position.GetValueOrDefault());
                        if (iconsOnReel != null && iconsOnReel.Any())
                        {
                            foreach (var iconId in iconsOnReel)
                            {
                                if (this._iconSoundModel.HasSound(iconId))
                                {
                                    this._iconSoundModel.GetIconSound(iconId).Stop("");
                                }
                            }
                        }
                    }
                }
            }
        }

        protected void TryChangeDrawOrders()
        {
            // Only applies when both a hidden node and the draw-order service are present.
            if (this._dynamicDrawOrdersProvider != null &&
                this._hiddenNode != null)
            {
                this._dynamicDrawOrdersProvider.ChangeDrawOrder(this._progressiveScene, this._hiddenNode);
            }
        }

        protected virtual Vector2D GetStartMovingScenePosition(int positionOnReels, Vector2D offset)
        {
            // Takes the icon's position, adds the offset, scales it by the first slot child's
            // scale, and adds the icon holder's world position.
            var x = positionOnReels % (int)this._reelEngine.ReelConfig.ReelCount;
            var y = positionOnReels / (int)this._reelEngine.ReelConfig.ReelCount;

            var positionIndex = this._reelEngine.EntityEngine.GetComponentIndex("Position");
            var entity = this._reelEngine.GetStopedEntities(x, y).FirstOrDefault();
            var position = entity.Get<Vector2D>(positionIndex);
            var iconHolderWorldPosition = this._gameResourceProvider.AnimIconsHolder.TransformModel.WorldPosition;

            return (position + offset) * this._gameResourceProvider.SlotNode.Children[0].TransformModel.Scale + iconHolderWorldPosition;
        }

        protected Vector2D GetDestinationMovingScenePosition()
        {
            // Recomputes world transforms first so the result reflects the current layout; the
            // result is relative to the root.
            this._destinationHolder.TransformModel.CalculateWorldParams(this._destinationHolder.Parent.TransformModel);
            this._root.TransformModel.CalculateWorldParams(this._root.Parent.TransformModel);
            return this._destinationHolder.TransformModel.WorldPosition - this._root.TransformModel.WorldPosition;
        }

        protected virtual Vector2D GetStartPositionOffset()
        {
            // Half the symbol size, so the flight starts from the cell's centre.
            return new Vector2D(this._reelEngine.InternalConfig.SymbolSize.X * 0.5f, this._reelEngine.InternalConfig.SymbolSize.Y * 0.5f);
        }

        protected LazyAction GetMovingAction(int positionOnReels, int duration, Vector2D startPositionOffset)
        {
            // Deferred so start and end points are computed when the flight begins, not when the
            // sequence is built.
            var lazyAction = new LazyAction(() =>
            {
                var startMovingScenePosition = this.GetStartMovingScenePosition(positionOnReels, startPositionOffset);
                return new InterpolateIntervalAction<Vector2D>().WithParameters(
                    duration,
                    startMovingScenePosition,
                    this.GetDestinationMovingScenePosition(),
                    Vector2D.LinearInterpolation,
                    d =>
                    {
                        // Each interpolated value is written to the moving scene's local position.
                        this._movingScene.TransformModel.Position = d;
                    });
            });
            return lazyAction;
        }
    }
}
