/*
 * Jackpot popup that closes when the entry of a per-jackpot animation state completes. It
 * subscribes one state per jackpot value in the current spin response.
 */
using Pulse;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
	using ReelEngine.GameComponentsProviders;
	using ReelEngine.GameStateMachine;
	using ReelEngine.NetAPI;

	internal class SelectiveJackpotPopupView : JackPotWinPopupView
	{
		private const string SelectJackpotStateFormat = "jackpot{0}";
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		public SelectiveJackpotPopupView(ServiceContainer container, Node parent, Node view, int textAnimDuration, int incrementDuration, bool closeWithButton)
			: base(container, parent, view, textAnimDuration, incrementDuration, closeWithButton)
		{
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
		}

		protected override void SubscribeToSceneAnimationEvents()
		{
			var jackPotInfo = _gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup;

			if (jackPotInfo != null)
				for (var index = 0; index < jackPotInfo.JackPotValues.Count; index++)
				{
					// Three jackpot values subscribe jackpot0, jackpot1 and jackpot2. If
					// AdditionalData is not an InternalJackpotsSpecGroup, nothing is subscribed
					// here.
					var stateId = string.Format(SelectJackpotStateFormat, index);
					var animState = _view.StateMachine?.FindStateById<BaseState>(stateId);
					if (animState != null) animState.EnterAction.Done += Close;
				}
		}
	}
}
