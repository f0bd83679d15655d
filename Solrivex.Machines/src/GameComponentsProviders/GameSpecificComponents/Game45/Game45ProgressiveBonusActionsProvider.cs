/*
 * Drives a progress-bar collect feature. Each collected symbol plays its collect animation and
 * sound, flies through a moving scene, then advances the fill of the first ProgressBarNode in the
 * progressive scene. Progress is kept as a step count (_currentStep, from the base) and as a
 * fraction _currentValue = step / target. The target comes from the current spin response's
 * InternalJackpotsSpecGroup. CalculateCurrentValue turns the step into the fraction, and
 * SetProgress or an interpolation pushes it to the bar. Reset and ResetAction bring both back to
 * zero.
 */
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game45
{
    public class Game45ProgressiveBonusActionsProvider: ProgressiveBonusActionsProvider
    {
        /// <summary>
        /// Looked up once by id in the progressive scene and may be null, so MovingSceneAction
        /// checks it and its state machine before sending events.
        /// </summary>
        private readonly Node _effectNode;
        private readonly ISoundInstance _collectSound;

        /// <summary>
        /// Duration used for every progress interpolation, both for collect increments and for the
        /// animated reset.
        /// </summary>
        private readonly int _incrementDuration;

        /// <summary>
        /// Fraction of the target collect count currently on the bar, e.g. 3 steps of 12 gives
        /// 0.25. It is also where the next interpolation starts.
        /// </summary>
        private float _currentValue;

        public Game45ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName, string progressiveSceneName,
            string progressiveHolderId,
            string destinationHolderName, string effectNodeName, int incrementDuration, int moveAnimDuration = 500)
            : base(container, movingSceneName, progressiveSceneName, 0, progressiveHolderId, destinationHolderName, moveAnimDuration, progressiveLogo: false, hiddenNode: null)
        {
            _effectNode = _progressiveScene.FindById(effectNodeName);
            _incrementDuration = incrementDuration;

            _collectSound = _reelsSoundModel.GetSoundInstance("collect");
        }

        public override AbstractAction IconAnimationAction(int position)
        {
            // Positions are row-major: with 5 reels, position 7 maps to reel 2, row 1.
            int reel = (int)(position % _reelEngine.ReelConfig.ReelCount);
            int oy = (int)(position / _reelEngine.ReelConfig.ReelCount);

            Entity entity = _reelEngine.GetStopedEntities(reel, oy).FirstOrDefault();
            int iconId = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

            Node animNode = _iconModel.GetAnimIcon(iconId).FirstOrDefault();

            // The collect_0 state's enter action is cast to AbstractIntervalAction so its duration
            // can set the wait below.
            AbstractState animState = animNode.StateMachine.FindStateById("collect_0");

            // The parallel block starts collect_0, restarts the collect sound (stop, then play)
            // and waits for the collect_0 enter duration. Only after that wait does collect_1
            // start.
            AbstractAction iconAnimAction
                = new SequenceAction(
                    new ParallelAction(
                        new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "collect_0"), doActionOnEnd: true),
                        new StopSoundAction(_collectSound),
                        new PlaySoundAction(_collectSound),
                        new EmptyIntervalAction((animState.EnterAction as AbstractIntervalAction).Duration)),
                    new FuncIntervalAction(()=> _reelEngine.StartAnimation(entity, "collect_1"), doActionOnEnd:true));

            return iconAnimAction;
        }

        public override AbstractAction MovingSceneAction(int position)
        {
            LazyAction mover = GetMovingAction(position, MoveAnimDuration, GetStartPositionOffset());

            return new SequenceAction(
                new FuncIntervalAction(ShowMovingScene, doActionOnEnd:false),
                mover,
                new FuncIntervalAction( () =>
                                        {
                                            // The effect node is returned to default before anim
                                            // is sent, so each collect raises anim from the
                                            // default state.
                                            if (_effectNode != null && _effectNode.StateMachine != null)
                                            {
                                                _effectNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                                                _effectNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                                            }
                                        }, doActionOnEnd: true),
                new FuncIntervalAction(HideMovingScene, doActionOnEnd:false)
                );
        }

        public override AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin)
        {
            // Steps this symbol adds, looked up by symbol id in the dependency provider's table.
            int progressiveStep = _progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId];
            
            // Steps are only added while below the target. A target of 0 (no jackpot data in the
            // response) adds nothing.
            if (_currentStep < GetTargetCollectCount())
            {
                _currentStep += progressiveStep;
            }

            // State changes when the action is built, not when it plays, so building several in a
            // row chains them and each interpolation starts where the previous one ends. Example:
            // target 8, step 4 and an increment of 2 give step 6 and a move from 0.5 to 0.75.
            float startValue = _currentValue;
            CalculateCurrentValue();

            return GetProgressInterpolateAction(startValue, _currentValue, _incrementDuration);
        }

        public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
            // Recovery stores one more than the given step and sets the bar at once, without
            // animation. For example, step 2 with a target of 12 shows 3/12 = 0.25.
            _currentStep = step+1;
            CalculateCurrentValue();
            SetProgress(_currentValue);
        }

        public override AbstractAction ResetAction()
        {
            // LazyAction defers building until the reset runs, so the interpolation starts from
            // the value shown at that moment. That start value is read while building, before the
            // parallel zeroing of the fields executes.
            return new LazyAction(()=> new ParallelAction(new FuncIntervalAction(()=>
															{
																_currentStep = 0;
																_currentValue = 0; 
															}, doActionOnEnd:true),
															GetProgressInterpolateAction(_currentValue, 0f, _incrementDuration)));    
        }

		public override void Reset()
		{
            // Immediate counterpart of ResetAction: zeroes the state and the bar without
            // animation.
            _currentStep = 0;
            _currentValue = 0;
            SetProgress(0f);
		}

		public override void StopAllAnimations( string _featureMarker )
		{
			// The collect sound is created in this class's constructor, so it is stopped here
			// after the base has stopped its own animations.
			base.StopAllAnimations( _featureMarker );
			_collectSound.Stop( "" );
		}

		protected LazyAction GetProgressInterpolateAction(float currentValue, float goalValue, int duration)
		{
			// Linear interpolation from currentValue to goalValue over duration, with SetProgress
			// called on each value; e.g. 0.25 to 0.5 at amount 0.5 gives 0.375. The LazyAction
			// defers creating the interval action until it runs.
			var progressAction = new LazyAction(() =>
			                                    new InterpolateIntervalAction<float>().WithParameters(duration,
			                                                                                     currentValue,
			                                                                                     goalValue,
			                                                                                     (value1, value2, amount) =>
			                                                                                     value1 +
			                                                                                     (value2 - value1) * amount,
			                                                                                     SetProgress));

			return progressAction;
		}

		private void SetProgress(float value)
		{
			// Each call uses the first ProgressBarNode found in the progressive scene.
			ProgressBarNode progressBarNode = _progressiveScene.FindByType<ProgressBarNode>()[0];
			progressBarNode.Numeric.Value = value;
		}

		public override void HideMovingScene()
		{
			// Hiding sends boom to the moving scene's state machine rather than detaching the
			// scene.
			_movingScene.StateMachine.SendEvent(new ParamEvent<string>("boom"));
		}

		private void CalculateCurrentValue()
		{
			_currentValue = _currentStep/(float) GetTargetCollectCount();
		}

		private int GetTargetCollectCount()
		{
			// Returns 0 when the current response's AdditionalData is not an
			// InternalJackpotsSpecGroup.
			InternalJackpotsSpecGroup response = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;
			return response != null ? response.TargetCollectCount : 0;
		}
	}
}
