/*
 * Tracks which reel positions become fixed during a respin sequence and plays an anticipation
 * animation, with an optional sound, on those icons. Positions are computed when WaitRequest or
 * BeginRespin exits, from the current response's respin group. Before the respin starts they are
 * animated on BeginRespin entry; in later rounds each icon is animated when the engine reports it
 * stopped. Animated icons stay locked until Stop is entered on the group's last round.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.AnimationBasedGameEngine;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.AnimationEngineComponents {
	using AnimationBasedGameEngine = global::Solrivex.Machines.Slots.AnimationBasedGameEngine.AnimationBasedGameEngine;
	public class AnimationEngineRespinAnticipationProvider : GameComponentProvider {
		protected readonly AnimationBasedGameEngine _gameEngine;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		/// <summary>
		/// Accumulates every position fixed so far in the group; it is cleared only on the final
		/// Stop.
		/// </summary>
		protected readonly List<int> _fixedPositions = new List<int>();
		/// <summary>
		/// Positions that become fixed in the upcoming round; each computation replaces it with a
		/// new list, so the field cannot be readonly.
		/// </summary>
		protected List<int> _newFixedPositions = new List<int>();
		private readonly string _anticipationIconAnimName;
		private readonly Node _soundNode;
		private readonly string _soundStateName;

		public AnimationEngineRespinAnticipationProvider(ServiceContainer container, string anticipationIconAnimName, string soundNodeName, string soundStateName) : base(container) {
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_gameEngine = (AnimationBasedGameEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
			_anticipationIconAnimName = anticipationIconAnimName;
			_soundNode = container.GetService<IGameResourcesProvider>().SlotNode.FindById(soundNodeName);
			_soundStateName = soundStateName;

			_gameStateMachine.WaitRequest.Exited += FindRespinPositions;
			_gameStateMachine.BeginRespin.Exited += FindRespinPositions;
			_gameStateMachine.Stop.Entered += OnStopEntered;
			_gameStateMachine.BeginRespin.Entered += OnBeginRespin;

			_gameEngine.RespinIconStopped += OnRespinIconStopped;
		}

		private void OnBeginRespin() {
			var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
			// Only before the first respin are the icons animated and locked here directly; after
			// that it happens through RespinIconStopped.
			if (group != null && !group.RespinStarted) {
				foreach (var position in _newFixedPositions) {
					var node = _gameEngine.GetIconByPosition(position);
					node.StateMachine.SendEvent(new ParamEvent<string>(_anticipationIconAnimName));
					_gameEngine.LockIconState(position);
				}
			}
		}

		private void OnRespinIconStopped(int position) {
			if (_newFixedPositions.Contains(position)) {
				// Prefers the respin icon at this position and falls back to the regular icon when
				// that returns null.
				var node = _gameEngine.GetRespinIconByPosition(position) ?? _gameEngine.GetIconByPosition(position);
				node.StateMachine.SendEvent(new ParamEvent<string>(_anticipationIconAnimName));
				_gameEngine.LockIconState(position);
				// The sound is skipped when the node or its state machine is missing.
				if (_soundNode != null && _soundNode.StateMachine != null) {
					_soundNode.StateMachine.SendEvent(new ParamEvent<string>(_soundStateName));
				}
			}
		}

		private void OnStopEntered() {
			var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
			// Only the last round, where RespinCounter equals Groups.Count - 1, resets the
			// accumulated positions and icon locks.
			if (group != null && group.RespinStarted && group.RespinCounter == group.Groups.Count - 1) {
				_fixedPositions.Clear();
				_gameEngine.UnlockAllIconStates();
			}
		}

		protected virtual void FindRespinPositions() {
			_newFixedPositions.Clear();
			var group = _gameStateMachine.CurrentResponse.AdditionalData as InternalRespinSpecGroup;
			// The last round has no next group to read: with 3 groups, counters 0 and 1 compute
			// positions, but counter 2 once started leaves the list empty.
			if (@group != null && (!group.RespinStarted || group.RespinCounter < @group.Groups.Count - 1)) {
				if (group.RespinCounter == 0 && !group.RespinStarted) {
					_newFixedPositions = group.CurrentRound.FixedPositions.Select(p => p).ToList();
				} else {
					// Keeps only positions newly fixed in the next round: next {3,5,8} minus
					// current {3,5} gives {8}.
					_newFixedPositions = group.Groups[group.RespinCounter + 1].FixedPositions.Except(group.CurrentRound.FixedPositions).ToList();
				}

				_fixedPositions.AddRange(_newFixedPositions);
			}
		}

		protected override void Deinitialize() {
			_gameEngine.RespinIconStopped -= OnRespinIconStopped;
			base.Deinitialize();
		}
	}
}
