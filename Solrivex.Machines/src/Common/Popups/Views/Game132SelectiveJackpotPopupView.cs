/*
 * Closes the jackpot win popup when any per-jackpot state finishes its enter action. States are
 * named "jackpot0", "jackpot1" and so on, one for each value in the current spin response's
 * jackpot group. Its game state machine is fetched from the container at construction.
 */
using Pulse;
using Pulse.Actions;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
	internal class Game132SelectiveJackpotPopupView : JackPotWinPopupView
	{
		private const string SelectJackpotStateFormat = "jackpot{0}";

		private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		public Game132SelectiveJackpotPopupView(ServiceContainer container, Node parent, Node view, int textAnimDuration, int incrementDuration, bool closeWithButton)
			: base(container, parent, view, textAnimDuration, incrementDuration, closeWithButton)
		{
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
		}

		protected override void SubscribeToSceneAnimationEvents()
		{
			var internalResponseSpecs = (_gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup;
			if (internalResponseSpecs != null)
			{
				// Three jackpot values watch "jackpot0" to "jackpot2". A missing state or state
				// machine is skipped, and a null jackpot group hooks nothing.
				for (var i = 0; i < internalResponseSpecs.DJackPotValues.Count; i++)
				{
					var jackpotState = string.Format(SelectJackpotStateFormat, i);
					var state = _view.StateMachine?.FindStateById<BaseState>(jackpotState);
					if (state != null)
					{
						state.EnterAction.Done += Close;
					}
				}
			}
		}
	}
}
