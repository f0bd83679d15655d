/*
 * Plays anticipation animations on reel icons as they stop, for stop-behaviour icons that can
 * still win and for cells marked by an active multi-spin group. It appends waits to the Stopping
 * and ImmediatelyStop enter actions, and subscribes to the reels engine's direction-change event.
 * The handler starts an icon animation and raises AnimationCounter, and each animation's Done
 * callback lowers it again. Both stop states therefore hold until every started animation has
 * finished. A list shared by these closures records which reels have already animated, so a later
 * icon on the same reel can use a second animation state.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game161
{
	using System.Collections.Generic;
	using System.Linq;
	using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
	using Pulse;
	using ReelEngine.NetAPI;
	using ReelEngine;
	using Pulse.Scene;
	using System;
	using Pulse.Events;
	using Pulse.Actions;
	using Pulse.Fsm;
	using Pulse.Actions.Interval;
	using Pulse.Entities;
	using ReelEngine.GameConfig;
    using Solrivex.Machines.Slots.GameComponentsProviders;
    using ReelEngine.Actions;

	/// <summary>
	/// Represents the component for creating "Stop Before Win" behavior.This one is a little different than another one,
	/// because we have StartStop and Anticipation animation for this mechanic so this one shows startstopnat directly with anticipation
	/// </summary>
	public class Game161SingleSceneIconStopBehaviourWithFSSupportProvider : SingleSceneIconStopBehaviourWithFSSupportProvider
	{
		public Game161SingleSceneIconStopBehaviourWithFSSupportProvider(
			ServiceContainer container,
			List<int> skipPositions = null,
			bool disableSingleSpinningDuringStb = false)
			: base(container, skipPositions, disableSingleSpinningDuringStb)
		{
		}

		protected override void CreateSubscriptions()
		{
			
			// Shared by the stop-state actions and the event handler below, and emptied each time
			// Stopping is entered.
			List<int> reelWithStb = new List<int>();

			// The new step goes after the existing enter action, so that action runs first and
			// Stopping then waits until AnimationCounter drops to 0.
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(
			   _gameStateMachine.Stopping.EnterAction,
			   new ConditionAction(() => AnimationCounter == 0)
			   );
			// Because this is added after the wait, the reel list is cleared only once every
			// running animation has completed.
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(
				_gameStateMachine.Stopping.EnterAction,
				new FuncIntervalAction(() => reelWithStb.Clear(), true)
			);
			
			_gameStateMachine.ImmediatelyStop.EnterAction = new SequenceAction(
				_gameStateMachine.ImmediatelyStop.EnterAction,
				new ConditionAction(() => AnimationCounter == 0)
				);

			_reelsEngine.EntityDirectionChanged += (reel, line) =>
			{
				// Events outside the grid, or arriving before any response exists, are ignored;
				// with 5 reels only reel indexes 0 to 4 pass.
				if (reel < 0 || reel > _reelsEngine.ReelConfig.ReelCount - 1 ||
					line < 0 || line > _reelsEngine.ReelConfig.LineCount - 1 ||
					_gameStateMachine.CurrentResponse == null)
				{
					return;
				}

				IAnticipationConfig anticipationConfig = GetAnticipationConfig();
				int entityPosition = _reelsEngine.GetPosition(reel, line);

				if (_skipPositions != null && _skipPositions.Contains(entityPosition))
				{
					return;
				}
	
				// Because `&&` binds tighter than `||`, this reads as (stop-behaviour icon that
				// can still win) or a respin cell.
				if (anticipationConfig.StopBehaviorIcons.Contains(_gameStateMachine.CurrentResponse.ViewReels[reel][line]) && IsWinPossible(_gameStateMachine.CurrentResponse.ViewReels[reel][line], reel) || IsRespinAnimation(reel, line)) 

				{

					var entity = _reelsEngine.GetReelStopedEntities(reel, line, false).FirstOrDefault();

					if (entity == null)
					{
						return;
					}

					bool singleSpinningDisabled = false;

					// When the provider is built with this option and the entity carries the
					// component, single spinning is switched off for that icon.
					if (_disableSingleSpinningDuringStb &&
						entity.HasComponent<bool>(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex")))
					{
						singleSpinningDisabled = true;
						entity.Set(_reelsEngine.EntityEngine.GetComponentIndex("SingleSpinningIndex"), false);
					}

					var iconNode = entity.Get<Node>(_reelsEngine.EntityEngine.GetComponentIndex("IconNode"));
					var isExistsSecondAnticipation = iconNode.StateMachine.FindStateById("anticipation2") != null;

					// The first match on a reel plays "anticipation". A later match on a reel
					// already in the list plays "anticipation2", but only if the icon defines that
					// state. Example: reel 2 matches and plays "anticipation"; a second icon on
					// reel 2 then plays "anticipation2".
					var state = "anticipation";
					if (reelWithStb.Count != 0)
					{
						if(reelWithStb.Contains(reel) & isExistsSecondAnticipation)
							state = "anticipation2";
						else
							reelWithStb.Add(reel);
					} 
					else reelWithStb.Add(reel);

					_reelsEngine.StartAnimation(entity, state);

					Action doneAction = null;
					// The handler removes itself after its first run, so each started animation
					// lowers AnimationCounter exactly once, balancing the increment below.
					doneAction = () =>
					{

						AnimationCounter--;
						_reelsEngine.StopAnimation(entity, state);
						iconNode.StateMachine.FindStateById(state).EnterAction.Done -= doneAction;
						
					};
					iconNode.StateMachine.FindStateById(state).EnterAction.Done += doneAction;
					AnimationCounter++;
				}
			};
		}

		/// <summary>
		/// True when the response carries a multi-spin group whose spins have started and the
		/// cell's value in the current group's NewViewReels is 2 or 3.
		/// </summary>
		protected bool IsRespinAnimation(int reel, int line)
		{
			return CurrentResponse.AdditionalData != null &&
					(CurrentResponse.AdditionalData as InternalMultiSpinGroup).SpinsStarted &&
					((CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.NewViewReels[reel][line] == 2 ||
					(CurrentResponse.AdditionalData as InternalMultiSpinGroup).CurrentGroup.NewViewReels[reel][line] == 3);

		}
	}
}
