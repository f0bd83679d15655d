/*
 * Plays a full-screen scatter animation when free spins begin, for responses whose special symbol
 * groups have the marker type. The constructor appends a step to the free-spins entry action, and
 * that step calls ShowAnimation with the state machine's current response. ShowAnimation loads a
 * fresh scene node and returns one interval sequence: attach the node, mute background sound, play
 * the animation state, detach and dispose the node, then restore the sound.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;
using Pulse.Actions;
using Pulse.Fsm;
using Pulse.Content;
using Pulse.Components;
using Pulse.Actions.Interval;
using Solrivex.Machines.Slots.Common;
using ReelEngine.Actions.Infra;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game70
{
	public class Game70ShowExpandingFeatureProvider : GameComponentProvider
	{
		readonly GameResourcesProvider _gameResourceProvider;
		protected readonly GameStateMachine<ReelEngine.NetAPI.ISpinResponse> _gameStateMachine;
		readonly ISlotContentManagerProvider _slotContentManagerProvider;
		protected readonly BaseSlotSoundController _slotSoundController;

		public Game70ShowExpandingFeatureProvider(ServiceContainer container, string marker) : base(container)
		{
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
			_gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;
			_slotSoundController = container.GetService<BaseSlotSoundController>();

			// The existing entry action runs first, or an empty action if there is none. The
			// lambda reads CurrentResponse only when it is invoked, not when the constructor runs.
			_gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(
				_gameStateMachine.BeginFreeSpins.EnterAction ?? new EmptyIntervalAction(),
				new LazyAction(() => ShowAnimation(_gameStateMachine.CurrentResponse, marker))
			);
		}

		protected AbstractAction ShowAnimation(ReelEngine.NetAPI.ISpinResponse response, string marker)
		{
			// The null-conditional leaves scatter null when the response has no groups, so the
			// check below covers both a null list and no matching group.
			var scatter = response.SpecialSymbolGroups?.
				Where(p => p.Type == marker);
			if (scatter != null && scatter.Any())
			{
				List<AbstractIntervalAction> intervalActions = new List<AbstractIntervalAction>();

				// A new node is loaded on each call, so the Dispose step at the end of the
				// sequence releases only this instance.
				Node scatter_node = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature_scatter.scene");
				scatter_node.Id = marker;
				scatter_node.DrawOrder = 1000;

				// Only the first matching group chooses the animation: a SymbolId of 5 gives the
				// state id "anim5".
				AbstractState scatter_state = (scatter_node.FindById("scatter").StateMachine).FindStateById("anim" + scatter.First().SymbolId);
				intervalActions.Add(new FuncIntervalAction(() => _gameResourceProvider.SlotNode.AddChild(scatter_node)));

				intervalActions.Add(new FuncIntervalAction(() =>
				{    // mute background sound for this animation
					_slotSoundController?.StopBackgroundSound();
				}, true
				));

				// The state's entry action is cast to an interval action so it fits in the
				// interval sequence, between the mute step and the detach step.
				intervalActions.Add((AbstractIntervalAction)scatter_state.EnterAction);
				// The node is removed from the slot node before it is disposed.
				intervalActions.Add(new FuncIntervalAction(() => _gameResourceProvider.SlotNode.RemoveChild(scatter_node)));
				intervalActions.Add(new FuncIntervalAction(() => scatter_node.Dispose()));

				intervalActions.Add(new FuncIntervalAction(() =>
				{    // turn on background sound after this animation
					_slotSoundController?.PlayBackgroundSound();
				}, true
				));

				return new SequenceIntervalAction(intervalActions);
			}
			// With no matching group, the entry step completes as an empty action.
			return new EmptyIntervalAction();
		}
	}
}
