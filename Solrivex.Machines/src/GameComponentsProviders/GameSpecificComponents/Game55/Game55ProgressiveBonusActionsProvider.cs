/*
 * Drives a progressive meter with one stage that fills at 30 steps, plus a jackpot total shown as
 * text on the progressive scene. Each collected symbol plays its icon animation. The meter then
 * advances through the base class while the jackpot text counts up from the stored total to that
 * total plus the symbol's win. The stored total grows only after both have finished. Recovery and
 * both reset paths set the meter and the jackpot total together, so the text and
 * _currentJackpotWin stay matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;
using Solrivex.Machines.Slots.ReelsEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.Actions.Infra;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game55
{
	/// <summary>
	/// Single-stage meter that fills completely at 30 collects, with a running jackpot total shown
	/// next to it.
	/// </summary>
	class Game55ProgressiveBonusActionsProvider : StagedProgressiveBonusActionsProvider
	{
		private readonly BitmapTextNode _jackpotValueNode;
		/// <summary>
		/// Running jackpot total. The count-up reads it when its action starts, and it is raised
		/// only once that step has finished.
		/// </summary>
		private double _currentJackpotWin;
		private readonly Node _effectNode;

		public Game55ProgressiveBonusActionsProvider(
			ServiceContainer container,
			string movingSceneName,
			string progressiveSceneName,
			string progressiveHolderId,
			string destinationHolderName,
			string effectNodeName,
			int moveAnimDuration = 667,
			bool progressiveLogo = false,
			Node hiddenNode = null,
			bool playIconSound = true)
			: base(container,
				new List<int> { 30 },
				new List<float> { 1.0f },
				movingSceneName,
				progressiveSceneName,
				0,
				progressiveHolderId,
				destinationHolderName,
				moveAnimDuration,
				500,
				progressiveLogo,
				hiddenNode,
				playIconSound)
		{
			// The lookup result is checked for null before use, so a missing effect node only
			// removes the effect from the count-up.
			_effectNode = _root.FindById(effectNodeName);

			_jackpotValueNode = _progressiveScene.FindById<BitmapTextNode>("jackpot_txt");
			// Raised draw order, so the meter draws above other scenes.
			_progressiveScene.DrawOrder = 801;
		}

		public override AbstractAction IconAnimationAction(int position)
		{
			// Positions run row-major across reels: with 5 reels, position 7 is row 2, reel 1.
			int row = (int)(position % _reelEngine.ReelConfig.ReelCount);
			int reel = (int)(position / _reelEngine.ReelConfig.ReelCount);
			// Assumes a stopped entity at that cell with an animated icon and an "anim" state that
			// has an interval enter action; otherwise this throws.
			var entity = _reelEngine.GetStopedEntities(row, reel).FirstOrDefault();

			int drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
			var icon = _iconModel.GetAnimIcon(drawableIndex).FirstOrDefault();
			var animState = icon.StateMachine.FindStateById("anim");

			// The wait lasts as long as the icon's "anim" state; only after it does the icon
			// switch to "next_anim".
			return new SequenceAction(new ParallelAction(
				new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "anim")),
				new StopSoundAction(_iconSoundModel.GetIconSound(drawableIndex)),
				new PlaySoundAction(_iconSoundModel.GetIconSound(drawableIndex)),
				new EmptyIntervalAction(((AbstractIntervalAction)animState.EnterAction).Duration)),
				new FuncIntervalAction(() => _reelEngine.StartAnimation(entity, "next_anim")));
		}

		/// <summary>
		/// A symbol with no progressive steps still counts up the jackpot but leaves the meter as
		/// it is. For example, a total of 100 and a win of 25 count the text from 100 to 125 over
		/// _incrementDuration, then store 125.
		/// </summary>
		public override AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin)
		{
			return new SequenceAction(
				
				new ParallelAction(
					(_progressiveBonusDependencyProvider.SymbolProgressiveStepsCount[symbolId] > 0) ? base.ProgressiveSceneAction(symbolId, symbolWin) :  new EmptyIntervalAction(0),
					new LazyAction(() => GetIncrementJackpotAction(_currentJackpotWin, _currentJackpotWin + symbolWin, _incrementDuration))),
				new FuncIntervalAction(() => _currentJackpotWin += symbolWin));
		}

		/// <summary>
		/// Restores state without animation. The step picks the stage and meter value, and
		/// currentWin becomes both the stored total and the shown text.
		/// </summary>
		public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
		{
			_currentStep = step;
			CalculateCurrentStage();
			CalculateCurrentValue();
			SetProgress(_currentValue);

			_currentJackpotWin = currentWin;
			SetJackpotValue(_currentJackpotWin);
		}

		public override void Reset()
		{
			base.Reset();

			_currentJackpotWin = 0;
			SetJackpotValue(0);
		}

		/// <summary>
		/// Unlike Reset, this returns an action, so the jackpot clears only when that action runs,
		/// alongside the base reset.
		/// </summary>
		public override AbstractAction ResetAction()
		{
			return new ParallelAction(
				base.ResetAction(),
				new FuncIntervalAction(() =>
					{
						_currentJackpotWin = 0;
						SetJackpotValue(0);
					}));
		}

		protected override Vector2D GetStartPositionOffset()
		{
			return new Vector2D(0, 0);
		}

		private AbstractAction GetIncrementJackpotAction(double startValue, double endValue, int duration)
		{
			// Linear count-up: at amount 0.25 between 100 and 125 the value is 106.25, which is
			// shown as 106.
			var incrementJackpotAction = new InterpolateIntervalAction<double>
			{
				Duration = duration,
				StartValue = startValue,
				EndValue = endValue,
				InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
			};
			// The display shows whole numbers while counting; the final value is rounded as well.
			incrementJackpotAction.ValueChange += (value) => SetJackpotValue(Math.Round(value));

            AbstractAction effectAction = new EmptyIntervalAction(0);
            if (_effectNode != null && _effectNode.StateMachine != null)
            {
				// The effect first returns to its default state, so anim can start again on each
				// increment.
				effectAction = new FuncIntervalAction(() => {
                    _effectNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
					_effectNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
				});
            }

			return new ParallelAction(effectAction, incrementJackpotAction);
		}

		/// <summary>
		/// Only writer of the jackpot text; every path that changes the total updates the display
		/// through here.
		/// </summary>
		private void SetJackpotValue(double value)
		{
			_jackpotValueNode.Text = NumberFormatter.Format(value, 2);
		}
	}
}
