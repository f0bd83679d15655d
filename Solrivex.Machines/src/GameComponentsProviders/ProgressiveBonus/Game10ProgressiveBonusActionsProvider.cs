/*
 * Builds the actions for one collected progressive symbol: the reel icon animation with its sound,
 * a moving scene that is shown, moved from the symbol and hidden, and a head node that opens,
 * moves the holder one "next" per step and closes. _currentStep keeps the meter between calls and
 * moves while actions are built, so ResetAction and the reset branch depend on the order of calls.
 * Recovery sets the counter from a saved step.
 */
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
	public class Game10ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
	{
		/// <summary>
		/// Inserted before the reset only when the meter fills on a symbol's final step, so the
		/// full meter stays on view before it clears.
		/// </summary>
		const int ResetDelay = 1000;

		public Game10ProgressiveBonusActionsProvider(
			ServiceContainer container,
			string movingSceneName,
			string progressiveSceneName,
			int stepsCount,
			string progressiveHolderId,
			string destinationHolderName)
			: base(
				container,
				movingSceneName,
				progressiveSceneName,
				stepsCount,
				progressiveHolderId,
				destinationHolderName,
				500)
		{
		}

		public override void ProgressiveRecovery(int step, bool resetWhenCollectingComplete)
		{
		    // Taken from the incoming step before the base restore: with stepsCount 5, step 4
		    // gives 0 and step 1 gives 2.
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
			// Positions run row by row across the reels: with ReelCount 5, position 7 gives reel
			// 2, row 1.
			var reelNumber = (int)(position%_reelEngine.ReelConfig.ReelCount);
			var rowNumber = (int)(position/_reelEngine.ReelConfig.ReelCount);

			var entity = _reelEngine.GetStopedEntities(reelNumber, rowNumber).FirstOrDefault();
			var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

			// The icon's "anim" enter duration sets how long the parallel part lasts. The sound is
			// stopped and then played so it restarts, and afterwards the entity goes on to
			// "next_anim".
			var icon = _iconModel.GetAnimIcon(drawableIndex).FirstOrDefault();
			var state = ((AbstractState)icon.StateMachine).FindStateById("anim");

			return
				new SequenceAction(
					new ParallelAction(
						new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "anim"), true),
						new StopSoundAction(_iconSoundModel.GetIconSound(drawableIndex)),
						new PlaySoundAction(_iconSoundModel.GetIconSound(drawableIndex)),
						new EmptyIntervalAction(((AbstractIntervalAction)state.EnterAction).Duration)),
					new FuncIntervalAction(() => _reelEngine.StartAnimation
                    (entity, "next_anim"), true));
		}

		public override AbstractAction MovingSceneAction(int position)
		{
			var movingSceneNode = _movingScene;
			// Without a moving scene the step takes no time and the meter actions still run.
			if (movingSceneNode == null)
			{
				return new EmptyIntervalAction(0);
			}
            var animState = ((AbstractState) movingSceneNode.StateMachine).FindStateById<BaseState>("anim");
            var defaultState = ((AbstractState)movingSceneNode.StateMachine).FindStateById<BaseState>("default");
            var movingAction = GetMovingAction(
                position,
                ((AbstractIntervalAction) animState.EnterAction).Duration,
                new Vector2D(0, 0));

            // The scene is shown, moved over the "anim" duration with a zero offset, set to its
            // "default" enter action, then hidden.
            return new SequenceAction(
                new FuncIntervalAction(ShowMovingScene),
                movingAction,
                defaultState.EnterAction,
                new FuncIntervalAction(HideMovingScene));
        }

		public override AbstractAction ProgressiveSceneAction(int symbolId)
		{
            var actions = new System.Collections.Generic.List<AbstractAction>();
            var progressiveElement = _progressiveScene.FindById(_progressiveHolderId);
		    var headNode = _progressiveScene.FindById("progressive_item_head");
		    var openState = ((AbstractState) headNode.StateMachine).FindStateById("open");
		    var closeState = ((AbstractState)headNode.StateMachine).FindStateById("close");
            var defaultState = ((AbstractState)headNode.StateMachine).FindStateById("default");
            var secondAnimState = _movingScene != null ? ((AbstractState)_movingScene.StateMachine).FindStateById<BaseState>("anim") : null;
		    var collectSound = (_iconSoundModel as ReelEngine.DefaultGame.GameComponents.ISoundModel).GetSoundInstance("progressive_collect");

            if (secondAnimState != null)
            {
                // The animation provider runs this in parallel with the moving scene, so this wait
                // ends the head's open animation together with the moving scene's "anim".
                actions.Add(new EmptyIntervalAction(((AbstractIntervalAction)secondAnimState.EnterAction).Duration - ((AbstractIntervalAction)openState.EnterAction).Duration));
            }
		    actions.Add(openState.EnterAction);
		    // Stopping before playing restarts the collect sound if it is already playing.
		    actions.Add(new FuncIntervalAction(() => collectSound.Stop(""), true));
		    actions.Add(new FuncIntervalAction(() => collectSound.Play(""), true));

            var progressiveBonusMiniActionList = new System.Collections.Generic.List<AbstractAction>();
            for (int i = 0; i < _progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId]; i++)
			{
                progressiveBonusMiniActionList.Add(new FuncIntervalAction(() => progressiveElement.StateMachine.SendEvent(new ParamEvent<string>("next")), true));
			    _currentStep++;

			    if (_currentStep == _stepsCount)
			    {
			        // The delay is added only when the fill happens on the symbol's last step. A
			        // fill partway through resets at once and the remaining steps go on from 0.
			        if (i == _progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId] - 1)
			        {
                        progressiveBonusMiniActionList.Add(new EmptyIntervalAction(ResetDelay));
			        }
                    progressiveBonusMiniActionList.Add(ResetAction());
                    _currentStep = 0;
			    }
			}

            // The head's close animation plays while the meter steps, and then the head goes back
            // to "default".
            actions.Add(new ParallelAction(
                closeState.EnterAction,
                new SequenceAction(progressiveBonusMiniActionList)));

            actions.Add(defaultState.EnterAction);

            return new SequenceAction(actions);
		}

		public override AbstractAction ResetAction()
		{
			// Depends on _currentStep when called, not when played: with stepsCount 5 it returns
			// the base reset only for a counter of 4 or more, otherwise a zero-length action.
			// ProgressiveSceneAction calls it while the counter equals _stepsCount, before
			// zeroing, so that path always gets the base reset.
			if (_currentStep >= _stepsCount - 1)
			{
				return base.ResetAction();
			}

			return new EmptyIntervalAction(0);
		}
	}
}
