/*
 * Replaces the base class's stop-behaviour subscriptions with ones that also resolve long icons
 * and force-show a bonus cell on reel 5. On each ReelDirectionChanged it walks the reel's visible
 * cells, maps the response value to an icon id, and animates icons that pass the configured icon
 * set and IsWinPossible, or that sit in the bonus group. Stopping and ImmediatelyStop wait for
 * AnimationCounter to reach zero, and Stopping then clears the per-spin reel list.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors
{
	using System;
	using System.Linq;
	using System.Collections.Generic;
	using Pulse.Actions;
	using Pulse.Actions.Interval;
	using ReelEngine.Actions;

	public class Game145SingleSceneIconStopBehaviourProvider : SingleSceneIconStopBehaviourProvider
	{
		public Game145SingleSceneIconStopBehaviourProvider(Pulse.ServiceContainer container, List<int> skipPositions = null) : base(container, skipPositions)
		{
		}

		protected override void CreateSubscriptions()
		{
			var reelWithStb = new List<int>(); 
			
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(
				_gameStateMachine.Stopping.EnterAction,
				new ConditionAction(() => AnimationCounter == 0));

			_gameStateMachine.Stopping.EnterAction = new SequenceAction(
				_gameStateMachine.Stopping.EnterAction,
				new FuncIntervalAction(() => reelWithStb.Clear(), true));

			_gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
				_gameStateMachine.ImmediatelyStop.EnterAction,
				new ConditionAction(() => AnimationCounter == 0));

			_reelsEngine.ReelDirectionChanged += reel =>
			{
				for (var visiblePos = 0; visiblePos < _gameStateMachine.CurrentResponse.ViewReels[reel].Count; visiblePos++)
				{
					// Once reel 0 has animated an icon, its cells are skipped until Stopping
					// clears the list.
					if (reel == 0 && reelWithStb.Contains(reel)) continue;
					var clearPos = _reelsEngine.GetPosition(reel, visiblePos);

					if (_skipPositions != null && _skipPositions.Contains(clearPos))
					{
						continue;
					}

					bool needShow = false;

					// On reel 5, a cell in the KindBonusTotalWin group is shown even if the symbol
					// fails the win check.
					if (reel == 5)
					{
						if (_gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
							_gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(g => g.Type == "KindBonusTotalWin"))
						{
							var group = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "KindBonusTotalWin");
							needShow = group.Positions.Contains(clearPos);
						}
					}

					var iconEnumerator = _reelsEngine.IconsEnumerator as reelengine.pcl.src.GameComponents.ILongIconEnumerator;
					
					// For long icons the id compared with the config and passed to IsWinPossible
					// is the value divided by 100 with integer division.
					int iconId = iconEnumerator.IsLong(_gameStateMachine.CurrentResponse.ViewReels[reel][visiblePos])
						? _gameStateMachine.CurrentResponse.ViewReels[reel][visiblePos] / 100
						: _gameStateMachine.CurrentResponse.ViewReels[reel][visiblePos];

					if (!(_anticipationConfig.StopBehaviorIcons.Contains(iconId) && IsWinPossible(iconId, reel)) && !needShow)
						continue;

					// Entities are looked up by cell position, with no drawable-index match, and
					// only the first one is animated.
					var entities = _reelsEngine.IconAnimationHelper.GetEntities(clearPos);
					var entity = entities.FirstOrDefault();

					if (entity == null) continue;

					var exAnim = entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById("anticipation2") != null;
					
					string state = "anticipation";
					
					// The first icon on a reel plays anticipation; a repeat on a recorded reel
					// plays anticipation2 when the node defines it.
					if (reelWithStb.Count != 0)
					{
						if (reelWithStb.Contains(reel) && exAnim)
							state = "anticipation2";
						else
							reelWithStb.Add(reel);
					}
					else
						reelWithStb.Add(reel);
						
					_reelsEngine.StartAnimation(entity, state );

					Action doneAction = null;

					// Self-removing handler that runs once when the state's enter action
					// completes, lowering the counter the stopping states wait on.
					doneAction = () =>
					{
						AnimationCounter--;
						_reelsEngine.StopAnimation(entity, state);
						entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
					};

					entity.Get<Pulse.Scene.Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode")).StateMachine.FindStateById(state).EnterAction.Done += doneAction;

					AnimationCounter++;
				}
			};
		}
	}
}
