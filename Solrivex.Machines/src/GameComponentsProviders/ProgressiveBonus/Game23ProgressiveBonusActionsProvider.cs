/*
 * Changes Game19's progressive behaviour in three ways. The collected icon returns to "default"
 * instead of "next_anim". The move defaults to 792. A reset waits 3800 and then sends "default" to
 * the progressive holder. Step counting, recovery and the moving-scene path come from Game19
 * unchanged, and Game19's step loop calls this ResetAction through virtual dispatch.
 */
using System.Linq;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus
{
	class Game23ProgressiveBonusActionsProvider : Game19ProgressiveBonusActionsProvider
	{
		public Game23ProgressiveBonusActionsProvider(
			ServiceContainer container,
			string movingSceneName,
			string progressiveSceneName,
			int stepsCount,
			string progressiveHolderId,
			string destinationHolderName,
			bool progressiveLogo = false,
			Node hiddenNode = null,
			int moveAnimDuration = 792)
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

		public override AbstractAction IconAnimationAction(int position)
		{
			var reelNumber = (int)(position%_reelEngine.ReelConfig.ReelCount);
			var rowNumber = (int)(position/_reelEngine.ReelConfig.ReelCount);

			var entity = _reelEngine.GetStopedEntities(reelNumber, rowNumber).FirstOrDefault();
			var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));

			var icon = _iconModel.GetAnimIcon(drawableIndex).FirstOrDefault();
			var state = ((AbstractState) icon.StateMachine).FindStateById("anim");

			return
				new SequenceAction(
					new ParallelAction(
						new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "anim"), true),
						new StopSoundAction(_reelsSoundModel.GetSoundInstance("collect")),
						new PlaySoundAction(_reelsSoundModel.GetSoundInstance("collect")),
						new EmptyIntervalAction(((AbstractIntervalAction)state.EnterAction).Duration)),
					new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "default"), true));
		}

		public override AbstractAction ResetAction()
		{
			// The holder node is looked up when the action runs. Game19 runs this in parallel with
			// the holder's default-state wait, so a fill lasts at least 3800.
			return new SequenceAction(
				new EmptyIntervalAction(3800),
				new FuncIntervalAction(() =>
				                       {
					                       var progressive =
						                       _progressiveScene.FindById(_progressiveHolderId);
					                       progressive.StateMachine.SendEvent(new ParamEvent<string>("default"));
				                       }));
		}
	}
}
