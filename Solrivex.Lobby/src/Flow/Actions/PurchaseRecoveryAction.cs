/*
 * Flow action that hands the environment's context to the payment service to process unfinished
 * transactions, and completes only when that processing does; failures surface through the
 * returned task.
 */
using Solrivex.Common;
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using System;
using System.Threading.Tasks;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("purchase_recovery")]
	public class PurchaseRecoveryAction : IFlowAction
	{
		private readonly IPaymentService _paymentService;

		public PurchaseRecoveryAction(IPaymentService paymentService)
		{
			_paymentService = paymentService;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			await _paymentService.ProcessUnfinishedTransactions(environment.Context).ConfigureAwait(false);
		}

	}
}
