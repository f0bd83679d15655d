/*
 * Keeps frozen wilds on the reels for one game through free spins. Wilds are redrawn before any
 * existing recovery step and again at each acceleration while free spins are still running. When
 * the closing free-spins popup opens, the special symbol data is cleared and the marked reel
 * entities are removed.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine;
using ReelEngine.Actions.Infra;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures;
using Solrivex.Machines.Slots.ReelsEngine;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game55
{
	using FrozenWildAnimationProvider = Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures.FrozenWildAnimationProvider;
	class Game55FrozenWildAnimationProvider : FrozenWildAnimationProvider
	{
		public Game55FrozenWildAnimationProvider(ServiceContainer container, List<int> drawableAnimationIndexes, string marker = "FrozenWild", bool animateIcon = true, int preFrozenActionDuration = 0, string iconShowState = "anim")
			: base(container, drawableAnimationIndexes, marker, animateIcon, preFrozenActionDuration, iconShowState)
		{

		}

		/// <summary>
		/// Does not call the base method, so only the hooks below are attached.
		/// </summary>
		protected override void AttachActionsToGameStateMachine()
		{
			_gameStateMachine.EndFreeSpinsPopup.Entered += () =>
			{
				// Clearing the groups as well as the entities stops later lookups on this response
				// from finding the frozen wilds again.
				_gameStateMachine.CurrentResponse.SpecialSymbolGroups = null;
				_reelEngine.RemoveEntitiesByFilter(_marker);
			};

			// Wilds are placed without icon animation, ahead of any recovery action already set;
			// the fallback keeps the sequence valid when none exists.
			_gameStateMachine.FreeSpinsRecovery.EnterAction = new SequenceAction(
				new LazyAction(() => WildAction(_gameStateMachine.CurrentResponse, false)),
				_gameStateMachine.FreeSpinsRecovery.EnterAction ?? new EmptyIntervalAction(0));

			// The lambda reads CurrentResponse when it is invoked, not when it is attached.
			// Outside running free spins, or once the event is finished, it adds an empty step
			// before the existing accelerate action.
			_gameStateMachine.Accelerate.EnterAction = new SequenceAction(
				new LazyAction(() => _gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "finished"
					? new ParallelAction(
						PreFrozenAntion(_gameStateMachine.CurrentResponse),
						WildAction(_gameStateMachine.CurrentResponse, _animateIcon))
					: new EmptyIntervalAction(0)),
				_gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0));
		}
	}
}
