/*
 * Flow action registered as jackpot_reward that unlocks the balance only when the jackpot manager
 * holds a state marking the user as winner. It finishes synchronously either way.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Jackpot;

namespace Solrivex.Features
{
	[FlowAction("jackpot_reward")]
	public class JackpotRewardAction : IFlowAction
	{
		private readonly IJackpotManager _jackpotManager;
		private readonly IBalanceUpdater _balanceUpdater;

		public JackpotRewardAction(IJackpotManager jackpotManager, IBalanceUpdater balanceUpdater)
		{
			_jackpotManager = jackpotManager;
			_balanceUpdater = balanceUpdater;
		}

		public Task Execute(IExecutionEnvironment environment)
		{
			// A missing state or a null Winner counts as not won.
			if (_jackpotManager.UserJackpotState != null && _jackpotManager.UserJackpotState.Winner.GetValueOrDefault())
				_balanceUpdater.UnlockBalance();

			return Task.FromResult(VoidType.Value);
		}
	}
}
