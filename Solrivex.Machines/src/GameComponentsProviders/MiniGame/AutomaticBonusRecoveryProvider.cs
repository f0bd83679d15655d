/*
 * Resumes the state machine as soon as it enters bonus recovery, so recovery goes straight on with
 * no further handling here.
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
	class AutomaticBonusRecoveryProvider : StateMachineListener
	{
		public AutomaticBonusRecoveryProvider(ServiceContainer container) : base(container)
		{
        }

		public override void OnBonusRecoveryEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
		{
			StateMachine.Resume();
		}
	}
}
