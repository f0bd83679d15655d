/*
 * Scales the background, slot, free-spins logo and, optionally, the progressive bonus scenes
 * together around one point while free spins run. The scale node's state machine has a scale_up
 * and a scale_down state, and their enter actions animate the scale between 1 and a fill factor.
 * Those states are entered from the game state machine's Accelerate and Stop states, from
 * free-spins recovery, and from ScaleSlot and GoToDefaultScale. The shared _isScaleStarted flag
 * keeps the same direction from being triggered twice in a row. None of this is wired when the
 * game is ignored or animateScale is false.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Solrivex.Common.Services;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponents;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class ScaleSlotProvider : GameComponentProvider
    {
        protected SolrivexGameResourcesProvider _resourceProvider;
        protected Node LogoNode;
        protected IProgressiveBonusActionsProvider _progressiveBonusActionsProvider;
        private readonly Node _scaleNode;
        private readonly float _upScale;
        /// <summary>
        /// Holds the last applied scale. A scale-down starts from it, so a scale-down during an
        /// unfinished scale-up continues from the value reached instead of jumping.
        /// </summary>
        private float _currentScale;
        private readonly Vector2D _origin;
        /// <summary>
        /// Set by the scale-up triggers and cleared by the scale-down triggers; each public trigger
        /// checks it first.
        /// </summary>
        private bool _isScaleStarted;
        private readonly bool _isScaleProgressive;
        protected bool IsFeatureEnabled;
        protected bool AnimateScale;
        protected readonly RectangleF GameCoordinateSystem;

        public ScaleSlotProvider(ServiceContainer container, bool animateScale = true, bool isScaleProgressive = true) : base(container)
        {
            var displayConfiguration = container.GetService<IDisplayConfigurationGame>();
            GameCoordinateSystem = displayConfiguration.DisplayConfiguration.GameCoordinateSystem;
            _resourceProvider = container.GetService<ReelEngine.GameComponentsProviders.IGameResourcesProvider>() as SolrivexGameResourcesProvider;
            LogoNode = container.GetService<FreeSpinsLogoProvider>().LogoNode;
            _progressiveBonusActionsProvider = container.GetService<IProgressiveBonusActionsProvider>();
            AnimateScale = animateScale;
            _isScaleProgressive = isScaleProgressive;

            CheckIsFeatureEnabled(container);

            // The horizontal centre of the game rect offset by its X, and half its height. It
            // serves as both origin and position so scaling happens about that point.
            _origin = new Vector2D(GameCoordinateSystem.Width / 2 + GameCoordinateSystem.X, GameCoordinateSystem.Height / 2);

            if (IsFeatureEnabled && animateScale)
            {
                _isScaleStarted = false;
                _currentScale = 1.0f;
                int upDuration = 3000;
                // Gives the factor that makes the background cover the game rect. With a 1920×1080
                // rect and a 1600×1000 background it is max(1.08, 1.2) = 1.2.
                _upScale = System.Math.Max(GameCoordinateSystem.Height / _resourceProvider.Background.BoundingRect.Height, GameCoordinateSystem.Width / _resourceProvider.Background.BoundingRect.Width);

                var gameStateMachineProvider = container.GetService<ReelEngine.GameComponentsProviders.IGameStateMachineProvider>();
                _scaleNode = _resourceProvider.Background.FindById<Node>("scale_node");
                // Sent before the enter actions are assigned below, so this switch runs no scale
                // animation.
                _scaleNode.StateMachine.SendEvent(new ParamEvent<string>("scale_down"));
                AbstractState scaleUpState = _scaleNode.StateMachine.FindStateById("scale_up");
                scaleUpState.EnterAction = ScaleAction(1.0f, _upScale, upDuration);
                AbstractState scaleDownState = _scaleNode.StateMachine.FindStateById("scale_down");
                // StartDefaultScaleAction and GoToDefaultScale replace this with an animation that
                // starts at _currentScale.
                scaleDownState.EnterAction = ScaleAction(_upScale, 1.0f, 1000);

                // On recovery into free spins the scale jumps straight to _upScale. The enter
                // action is detached while the event is sent, so the 3000 ms animation is skipped,
                // and then it is restored for later spins.
                gameStateMachineProvider.GameStateMachine.FreeSpinsRecovery.Entering += () =>
                {
                    AbstractAction scaleUpSaveAction = scaleUpState.EnterAction;
                    scaleUpState.EnterAction = null;
                    _scaleNode.StateMachine.SendEvent(new ParamEvent<string>("scale_up"));
                    _isScaleStarted = true;
                    ApplyScale(_upScale);
                    scaleUpState.EnterAction = scaleUpSaveAction;
                };

                // Keeps the existing Accelerate enter action and runs it in parallel with the
                // scale-up check. The lambda reads CurrentResponse each time it runs, not once
                // here.
                gameStateMachineProvider.GameStateMachine.Accelerate.EnterAction = new ParallelAction(new[]
                {
                    gameStateMachineProvider.GameStateMachine.Accelerate.EnterAction,
                    new LazyAction(() => StartSpinScaleAction(gameStateMachineProvider.GameStateMachine.CurrentResponse))
                });

                // Does the same for Stop, using the scale-down check.
                gameStateMachineProvider.GameStateMachine.Stop.EnterAction = new ParallelAction(new[]
                {
                    gameStateMachineProvider.GameStateMachine.Stop.EnterAction,
                    new LazyAction(() => StartDefaultScaleAction(gameStateMachineProvider.GameStateMachine.CurrentResponse))
                });

            }
        }

        /// <summary>
        /// Turns the feature off when the game id exactly equals one comma-separated entry. For
        /// example, "a,b" with game id "b" disables it.
        /// </summary>
        protected void CheckIsFeatureEnabled(ServiceContainer container)
        {
            var clientProperties = container.GetService<IClientProperties>();
            string gameId = container.GetService<SlotSession>().GameId;

            IsFeatureEnabled = !clientProperties.Get("features.scaleSlotIgnoredGames.enabled", string.Empty)
                .Split(',').Contains(gameId);
        }

        /// <summary>
        /// Scales up only on an accelerate whose response has free-spins info with an event other
        /// than "finished". It returns a zero-length action either way.
        /// </summary>
        public AbstractAction StartSpinScaleAction(ISpinResponse currentResponse)
        {
            if (!_isScaleStarted && currentResponse.FreeSpinsInfo != null
                && currentResponse.FreeSpinsInfo.Event != "finished")
            {
                _isScaleStarted = true;
                _scaleNode.StateMachine.SendEvent(new ParamEvent<string>("scale_up"));
            }

            return new EmptyIntervalAction(0);
        }

        public AbstractAction StartDefaultScaleAction(ISpinResponse currentResponse)
        {
            // Scales down after a scale-up when free spins report "finished", or when a response
            // without free-spins info is a scatter or bonus.
            if (_isScaleStarted && ((currentResponse.FreeSpinsInfo != null
                && currentResponse.FreeSpinsInfo.Event == "finished")
                || (currentResponse.FreeSpinsInfo == null && (currentResponse.IsScatter || currentResponse.IsBonus))))
            {
                _isScaleStarted = false;
                AbstractState scaleDownState = _scaleNode.StateMachine.FindStateById("scale_down");
                // Rebuilt on each call so the animation starts from the scale reached, e.g. 1.2
                // after a full scale-up, and reaches 1.0 in 1000 ms.
                scaleDownState.EnterAction = ScaleAction(_currentScale,
                    1.0f, 1000);
                _scaleNode.StateMachine.SendEvent(new ParamEvent<string>("scale_down"));
            }

            return new EmptyIntervalAction(0);
        }

        public void ScaleSlot()
        {
            // The AnimateScale and IsFeatureEnabled checks also keep this away from _scaleNode,
            // which is only assigned when both are true.
            if (IsFeatureEnabled && !_isScaleStarted && AnimateScale)
            {
                _isScaleStarted = true;
                _scaleNode.StateMachine.SendEvent(new ParamEvent<string>("scale_up"));
            }
        }

        public void GoToDefaultScale()
        {
            if (IsFeatureEnabled && _isScaleStarted && AnimateScale)
            {
                _isScaleStarted = false;
                AbstractState scaleDownState = _scaleNode.StateMachine.FindStateById("scale_down");
                scaleDownState.EnterAction = ScaleAction(_currentScale,
                    1.0f, 1000);
                _scaleNode.StateMachine.SendEvent(new ParamEvent<string>("scale_down"));
            }
        }

        private AbstractAction ScaleAction(float startScale, float endScale, int duration)
        {
            var scaleAnimation = new InterpolateIntervalAction<float>()
            {
                Duration = duration,
                StartValue = startScale,
                EndValue = endScale,
                InterpolateFunction = MathHelper.LinearInterpolation
            };

            // Every interpolated value is pushed to all scaled nodes.
            scaleAnimation.ValueChange += (val) =>
            {
                ApplyScale(val);
            };
            return scaleAnimation;
        }

        protected void ApplyScale(float scale)
        {
            // Stored first, because the overload calls below pass no scale and reuse it.
            _currentScale = scale;
            ApplyScale(_resourceProvider.Background.TransformModel);
            ApplyScale(_resourceProvider.SlotNode.TransformModel);
            ApplyScale(LogoNode.TransformModel);

            if (_progressiveBonusActionsProvider != null && _isScaleProgressive)
            {
                // The moving scene gets only the scale and keeps its own origin and position,
                // unlike the other nodes.
                _progressiveBonusActionsProvider.MovingScene.TransformModel.Scale = new Vector2D(_currentScale, _currentScale);
                ApplyScale(_progressiveBonusActionsProvider.ProgressiveScene.TransformModel);
            }
        }

        private void ApplyScale(TransformModel nodeTransformModel, float? scale = null)
        {
            _currentScale = scale ?? _currentScale;

            nodeTransformModel.Origin = _origin;
            nodeTransformModel.Position = _origin;
            nodeTransformModel.Scale = new Vector2D(_currentScale, _currentScale);
        }
    }
}
