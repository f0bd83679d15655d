/*
 * Adds Game148's own rules to the base reel stop behaviour, which plays anticipation animations on
 * special icons as a reel stops. CreateSubscriptions extends the Stopping and ImmediatelyStop
 * enter actions so they wait until AnimationCounter drops back to zero. It also handles
 * ReelDirectionChanged by starting an animation on each qualifying icon of that reel. Each
 * animation raises the counter and lowers it again from its own done handler, so a stop cannot
 * finish while icons are still animating. IsWinPossible decides, per symbol family, whether an
 * icon still counts as a possible win.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Logging;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
	public class Game148SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
	{
		private Node _root;
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Game148STB");

		public Game148SingleSceneIconStopBehaviourProvider(ServiceContainer container) : base(container)
		{
			_root = container.GetService<reelengine.pcl.ISlotGame>().GameNode;
		}


		protected override void CreateSubscriptions()
		{
			// Holds the reels that already played the first anticipation during this spin. It is
			// shared by the reel handler and the Stopping action, which clears it.
			var reelWithStb = new List<int>();
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
				new ConditionAction(() => AnimationCounter == 0));

			// This is wrapped around the action built just above, so the list is cleared only
			// after the counter has reached zero.
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(_gameStateMachine.Stopping.EnterAction,
				new FuncIntervalAction(()=>reelWithStb.Clear()));
			_gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(_gameStateMachine.ImmediatelyStop.EnterAction, 
				new ConditionAction(() => AnimationCounter == 0));
			_reelsEngine.ReelDirectionChanged += (reel) =>
			{
				// The "Sizes" group's Positions are read per reel as a line limit. If the group is
				// missing, the limit is null and no line is skipped by it.
				var specialSymbolGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "Sizes");
				var spinIconsToReel = specialSymbolGroup?.Positions.ToList();
				for (var line = 0; line < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; line++)
				{
					var index = _reelsEngine.GetPosition(reel, line);
					if (_skipPositions != null && _skipPositions.Contains(index))
					{
						continue;
					}
					if (_anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) &&
					    IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel))
					{
						// If the limit is null, this lifted comparison is false, so the icon is
						// kept.
						if (line >= spinIconsToReel?[reel])
						{
							continue;
						}

						// Picks the stopped entity on this cell whose drawable index matches the
						// response symbol. If there is no match, the cell is skipped.
						var entity = _reelsEngine.GetReelStopedEntities(reel, line).FirstOrDefault(e => e.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex")) == _gameStateMachine.CurrentResponse.ViewReels[reel][line]);
						if (entity == null)
						{
							continue;
						}

						var hasPumpkinAnimation = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;

						// A second qualifying icon on a reel already in the list plays
						// "anticipation2", but only if its icon node defines that state. Otherwise
						// the icon plays "anticipation" and its reel is added to the list.
						var state = "anticipation";
						if (reelWithStb.Count != 0 && reelWithStb.Contains(reel) && hasPumpkinAnimation)
							state = "anticipation2";
						else
							reelWithStb.Add(reel);

						Log.Trace($"Start animation on icon: {entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}, Line : {line}, Reel : {reel}");
						_reelsEngine.StartAnimation(entity, state);
						// The handler is declared first so the lambda can refer to itself and
						// unsubscribe after one run. It decrements the counter that the stop
						// actions wait on.
						System.Action doneAction = null;
						var curline = line;
						doneAction = () =>
						{
							AnimationCounter--;
							Log.Trace($"Animation counter on stop animation: {AnimationCounter}, entityId : {entity.Get<int>(_reelsEngine.EntityEngine.GetComponentIndex("DrawableIndex"))}, line = {curline}, reel = {reel}");
							_reelsEngine.StopAnimation(entity, state);
							entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
						};
						entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;
						AnimationCounter++;
						Log.Trace("Animation counter on start animation: " + AnimationCounter);
					}
				}
			};
		}

		/// <summary>
		/// The 11/31/51/71 family is checked with base logic for symbol 11. It is refused during a
		/// free-respin round unless that round has just started.
		/// </summary>
		protected override bool IsWinPossible(int symbolId, int reel)
		{
			switch (symbolId)
			{
				case 11: 
				case 31:
				case 51:
				case 71:
					return (!_gameStateMachine.CurrentResponse.IsFreeSpins || (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name != "freeRespin")) && base.IsWinPossible(11, reel);
				case 1:
				case 21:
				case 41:
				case 61:
					ISpinResponse response = _gameStateMachine.CurrentResponse;
					// Counts earlier reels (0 to reel-1) whose view shows any symbol of the
					// 1/21/41/61 family.
					int count = 0;
					for (int i = 0; i < reel; i++)
					{
						if (response.ViewReels[i].Contains(1) || response.ViewReels[i].Contains(21) ||
						    response.ViewReels[i].Contains(41) || response.ViewReels[i].Contains(61))
						{
							count++;
						}
					}
					
					// The symbol's index in StopBehaviorIcons selects its reel list and its
					// minimum. This counts configured reels from the current one onward. For
					// example, reels {0,2,4} at reel 3 give 1.
					var rollingIconsAmount = _anticipationConfig.StopBehaviorReels[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)].Count(r => r >= reel);

					// With a minimum of 3, one rolling reel and count 1, 3-1=2 > 1 gives false.
					// With count 2, 1 > 1 is false, so this returns true.
					return rollingIconsAmount >= _anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] ||
					       !(_anticipationConfig.MinIconsForStopBehavior[_anticipationConfig.StopBehaviorIcons.ToList().IndexOf(symbolId)] - count > rollingIconsAmount);
			}
			return base.IsWinPossible(symbolId, reel);
		}
	}
}
