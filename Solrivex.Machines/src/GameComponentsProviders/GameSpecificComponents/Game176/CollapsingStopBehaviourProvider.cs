/*
 * Plays build-up animations on icons as they settle, reading symbols from a collapse monitor's
 * grid and only while the configured minimum of related icons can still be reached. Each started
 * animation raises a shared counter that its completion handler lowers. The stopping states wait
 * for that counter to reach zero, and a normal stop then forgets which reels already animated.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Pulse;
using Pulse.Actions;
using Pulse.Scene;
using ReelEngine.GameConfig;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176
{
	public class CollapsingStopBehaviourProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
	{

		/// <summary>
		/// Supplies ViewReels, the symbol grid indexed [reel][line] that every check in this class
		/// reads instead of the reel entities.
		/// </summary>
		protected ReelCollapseMonitor ReelCollapseMonitor;

		public CollapsingStopBehaviourProvider(ServiceContainer container, List<int> skipPositions = null, bool disableSingleSpinningDuringStb = false):base(container, skipPositions, disableSingleSpinningDuringStb)
		{
			ReelCollapseMonitor = container.GetService<ReelCollapseMonitor>();
		}

		protected virtual List<List<int>> ViewReels => ReelCollapseMonitor.ViewReels;

		protected virtual void OnEntityDirectionChanged(int reel, int line)
		{
			// Out-of-range coordinates or a spin with no response are ignored, so ViewReels is
			// only indexed inside the grid.
			if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount-1 || line < 0 || line > _reelsEngine.ReelConfig.LineCount-1 || _gameStateMachine.CurrentResponse == null) return;

			var stopBehaviorConfig = GetAnticipationConfig();

			var pos = _reelsEngine.GetPosition(reel, line);

			if (_skipPositions != null && _skipPositions.Contains(pos))
			{
				return;
			}

			// IsWinPossible is only reached for icons in StopBehaviorIcons, which the checks below
			// rely on because they index config lists by that icon's position.
			if (stopBehaviorConfig.StopBehaviorIcons.Contains(ViewReels[reel][line]) && IsWinPossible(ViewReels[reel][line], reel, line))
			{
				// Picks the stopped entity at this cell whose drawn symbol equals the view symbol;
				// if none matches, nothing animates.
				var entity = _reelsEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == ViewReels[reel][line]);

				if(entity == null)
				{
					return;
				}


				var disableOnCallStges = false;
				if(_disableSingleSpinningDuringStb && entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
				{
					disableOnCallStges = true;
					entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
				}

				// The second stage is used only when the icon's node defines an anticipation2
				// state; otherwise a repeat reel plays the first stage again.
				bool isSecondPart = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;

				string state = "anticipation";
				// _reelsWithStb holds the reels that already played a build-up this spin, so the second icon
				// landing on such a reel gets the second stage.
				if (_reelsWithStb.Count != 0)
				{
					if (_reelsWithStb.Contains(reel) & isSecondPart)
						state = "anticipation2";
					else
						_reelsWithStb.Add(reel);
				}
				else
					_reelsWithStb.Add(reel);

				_reelsEngine.StartAnimation(entity, state);

				System.Action doneAction = null;
				// The handler removes itself from the state's Done event after one run, so a later
				// entry into the same state can't lower the counter twice.
				doneAction = () =>
				{
					AnimationCounter--;
					_reelsEngine.StopAnimation(entity, state);
					entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
				};

				entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
				// Raised after subscribing; the Stopping and ImmediatelyStop waits hold until
				// every raise is matched by a Done.
				AnimationCounter++;
			}
		}

		protected override void CreateSubscriptions()
		{
			_reelsWithStb = new List<int>();
			// The stop waits for every animation before _reelsWithStb is cleared, so the next spin starts
			// with no reel marked.
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(
			_gameStateMachine.Stopping.EnterAction,
			new ReelEngine.Actions.ConditionAction(() => AnimationCounter == 0)
			);
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(
			_gameStateMachine.Stopping.EnterAction,
			new Pulse.Actions.Interval.FuncIntervalAction(() => _reelsWithStb.Clear())
			);
			// An immediate stop waits for the animations too, but leaves _reelsWithStb as it is.
			_gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
			_gameStateMachine.ImmediatelyStop.EnterAction,
			new ReelEngine.Actions.ConditionAction(() => AnimationCounter == 0)
			);

			_reelsEngine.EntityDirectionChanged += OnEntityDirectionChanged;
		}


		/// <summary>
		/// Counts the reels left of this one that show any related icon, and the configured
		/// build-up reels from this one onward; it fails only when the icons still needed exceed
		/// those reels. Example: minimum 3, one earlier reel with a related icon, reel 3,
		/// configured reels {2,3,4}: two remain, and 3 - 1 = 2 is not above 2, so true.
		/// </summary>
		protected override bool IsWinPossibleByReels(int symbolId, int reel)
		{
			var stopBehaviorConfig = GetAnticipationConfig();

			var correlateLogicSymbols =
				GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);
			var stoppedLogicSymbols = 0;

			for (int r = 0; r < reel; r++)
			{
				if (ViewReels[r].Any(viewReelSymbol => correlateLogicSymbols.Contains(viewReelSymbol)))
				{
					stoppedLogicSymbols++;
				}
			}

			var iconsLeftInReels = stopBehaviorConfig
									.StopBehaviorReels[stopBehaviorConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
			                       .Count(r => r >= reel);

			return iconsLeftInReels >= stopBehaviorConfig.MinIconsForStopBehavior[stopBehaviorConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
				|| !(stopBehaviorConfig.MinIconsForStopBehavior[stopBehaviorConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - stoppedLogicSymbols > iconsLeftInReels);
		}

		/// <summary>
		/// Counts every related icon on the reels up to and including this one, then lets each
		/// configured reel after it supply LineCount icons. Example: LineCount 3, minimum 5, one
		/// icon so far, reel 2, configured reels {3,4}: 2 * 3 = 6, and 5 - 1 = 4 is not above 6, so
		/// true.
		/// </summary>
		protected override bool IsWinPossibleByPos(int symbolId, int reel)
		{
			var stopBehaviorConfig = GetAnticipationConfig();

			var correlateLogicSymbols =
				GetIconsWhereSTBLogicShouldBeConnectedToEachOther(symbolId);
			var nextReel = reel + 1;

			var stoppedLogicSymbols = 0;
			for (int r = 0; r < nextReel; r++)
			{
				for (int l = 0; l < _reelsEngine.ReelConfig.LineCount; l++)
				{
					if (correlateLogicSymbols.Contains(ViewReels[r][l]))
					{
						stoppedLogicSymbols++;
					}
				}
			}

			var neededIcons = stopBehaviorConfig
					                .MinIconsForStopBehavior[stopBehaviorConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)];

			var iconsLeftInReelsWithLines = stopBehaviorConfig
					                                .StopBehaviorReels[
						                                stopBehaviorConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)]
			                                .Count(r => r >= nextReel) * _reelsEngine.ReelConfig.LineCount;

			if (!(neededIcons - stoppedLogicSymbols > iconsLeftInReelsWithLines))
				return true;


			return false;
		}
	}
}
