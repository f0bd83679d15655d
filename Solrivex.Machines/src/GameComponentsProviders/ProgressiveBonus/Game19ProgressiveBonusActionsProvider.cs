/*
 * Builds progressive actions in which the collected icon plays with the reels' "collect" sound.
 * The moving scene travels over MoveAnimDuration toward an offset of half a symbol, and each meter
 * step may also play a "star" node animation. _currentStep is moved while actions are built and
 * wraps to 0 when the meter fills, and then a reset is scheduled. Game23 derives from this class.
 */
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
	public class Game19ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
		public Game19ProgressiveBonusActionsProvider(
			ServiceContainer container,
			string movingSceneName,
			string progressiveSceneName,
			int stepsCount,
			string progressiveHolderId,
			string destinationHolderName,
		    int moveAnimDuration = 817,
		    bool progressiveLogo = false,
		    Node hiddenNode = null)
			: base(
				container,
				movingSceneName,
				progressiveSceneName,
				stepsCount,
				progressiveHolderId,
                destinationHolderName,
		        moveAnimDuration,
		        progressiveLogo,
		        hiddenNode)
		{
		}

		public override void ProgressiveRecovery(int step, bool resetWhenCollectingComplete)
		{
		    // Uses the same wrap rule as the other providers: stepsCount 5 with step 4 gives 0,
		    // and step 3 gives 4.
		    bool resetProgressive = step == _stepsCount - 1;

            base.ProgressiveRecovery(step, resetWhenCollectingComplete);

		    if (resetProgressive)
		    {
                _currentStep = 0;
		    }
		    else
		    {
		        _currentStep = step + 1;
		    }
		}

		public override AbstractAction IconAnimationAction(int position)
		{
			var reelNumber = (int)(position%_reelEngine.ReelConfig.ReelCount);
			var rowNumber = (int)(position/_reelEngine.ReelConfig.ReelCount);

			var entity = _reelEngine.GetStopedEntities(reelNumber, rowNumber).FirstOrDefault();
			var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

			var icon = _iconModel.GetAnimIcon(drawableIndex).FirstOrDefault();
			var state = ((AbstractState)icon.StateMachine).FindStateById("anim");

			return
				new SequenceAction(
					new ParallelAction(
						new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "anim"), true),
						new StopSoundAction(_reelsSoundModel.GetSoundInstance("collect")),
                        new PlaySoundAction(_reelsSoundModel.GetSoundInstance("collect")),
                        new EmptyIntervalAction(((AbstractIntervalAction)state.EnterAction).Duration)),
					new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "next_anim"), true));
		}

		public override AbstractAction MovingSceneAction(int position)
		{
			if (_movingScene == null)
			{
				return new EmptyIntervalAction(0);
			}

			// Unlike Game10, the move lasts MoveAnimDuration (817 by default) and is given half
			// the symbol size on each axis as its offset.
			var movingAction = GetMovingAction(
                position,
                MoveAnimDuration,
				new Vector2D(
					_reelEngine.InternalConfig.SymbolSize.X * 0.5f,
					_reelEngine.InternalConfig.SymbolSize.Y * 0.5f));

			// The scene is not hidden or reset to "default" after the move.
			return new SequenceAction(new FuncIntervalAction(ShowMovingScene), movingAction);
		}

		public override AbstractAction ProgressiveSceneAction(int symbolId)
		{
            var actions = new System.Collections.Generic.List<AbstractAction>();
            var progressiveElement = _progressiveScene.FindById(_progressiveHolderId);

			for (var i = 0; i < _progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId]; i++)
			{
                AbstractIntervalAction clearTimerAction = new EmptyIntervalAction(0);

                // "star" is looked up on each step. When it or its "anim" state is missing, the
                // step's extra action stays a zero-length wait. Otherwise the "anim" event fires
                // and the step lasts that state's enter duration.
                var clearTimer = _progressiveScene.FindById<Node>("star");
				if (clearTimer != null)
				{
                    var clearTimerAnimState = ((AbstractState) clearTimer.StateMachine).FindStateById("anim");
                    if (clearTimerAnimState != null)
                    {
                        clearTimerAction = new ParallelIntervalAction(
                                new FuncIntervalAction(() => clearTimer.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim")), true),
                                new EmptyIntervalAction(((clearTimerAnimState.EnterAction) as AbstractIntervalAction).Duration));
                    }
				}

                var progressiveBonusMiniActionList = new ParallelIntervalAction(
                    new FuncIntervalAction(() => progressiveElement.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("next")), true),
                    clearTimerAction);
                actions.Add(progressiveBonusMiniActionList);

				// Counted at build time, so each call must stand for one played collection.
				_currentStep++;

				if (_currentStep == _stepsCount)
                {
                    var defaultState = ((AbstractState)progressiveElement.StateMachine).FindStateById("default");
                    var progressiveShowDuration = ((defaultState.EnterAction) as AbstractIntervalAction).Duration;

                    // On a fill, the reset runs next to a wait as long as the holder's "default"
                    // enter action, so the step takes the longer of the two.
                    actions.Add(
                        new ParallelAction(
                            new EmptyIntervalAction(progressiveShowDuration),
				            ResetAction()));

					_currentStep = 0;
				}
			}

			return new SequenceAction(actions);
		}
	}
}
