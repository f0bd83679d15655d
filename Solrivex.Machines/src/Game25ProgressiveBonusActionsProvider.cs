/*
 * Drives a progressive meter that moves its holder node forward with one "next" event for each
 * step a collected symbol is worth. Once the meter fills, a 3700 wait runs and then "step_default"
 * resets it. Construction and the moving scene come from Game16. _currentStep moves forward while
 * the actions are built, not while they play.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;

public class Game25ProgressiveBonusActionsProvider : Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus.Game16ProgressiveBonusActionsProvider
{
	public Game25ProgressiveBonusActionsProvider(
		ServiceContainer container,
		string movingSceneName,
		string progressiveSceneName,
		int stepsCount,
		string progressiveHolderId,
		string destinationHolderName,
		int moveAnimDuration = 500,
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
		// Checked before the base restore runs: with stepsCount 5, step 4 wraps the counter to 0,
		// and step 2 resumes at 3.
		bool resetProgressive = step == _stepsCount - 1;
		base.ProgressiveRecovery(step, resetWhenCollectingComplete);
		if (resetProgressive)
			_currentStep = 0;
		else
			_currentStep = step + 1;
	}

	public override AbstractAction ProgressiveSceneAction(int symbolId)
	{
		var actions = new System.Collections.Generic.List<AbstractAction>();
		for (int i = 0; i < _progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId]; i++)
		{
			actions.Add(new FuncIntervalAction(() => _progressiveScene.
					FindById(_progressiveHolderId).
					StateMachine.SendEvent(new ParamEvent<string>("next")), true));
			// The counter moves at build time, so each call must match one played collection. With
			// stepsCount 5, _currentStep 3 and a 3-step symbol, the sequence is next, next,
			// delayed reset, next, and the counter ends at 1.
			_currentStep++;
			if (_currentStep == _stepsCount)
			{
				actions.Add(ResetWithDelay());
				_currentStep = 0;
			}
		}
		return new SequenceAction(actions);
	}

	public override AbstractAction ResetAction()
	{
		return new FuncIntervalAction(() => _progressiveScene.FindById(_progressiveHolderId).StateMachine.SendEvent(new ParamEvent<string>("step_default")));
	}

	/// <summary>
	/// Left empty so the moving scene keeps its state and does not get Game16's "default" event.
	/// </summary>
	public override void HideMovingScene()
	{
	}

	private AbstractAction ResetWithDelay()
	{
		return new SequenceAction(new EmptyIntervalAction(3700), ResetAction());
	}
}
