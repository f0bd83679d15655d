/*
 * Flow action that reloads piggy bank data by running the init operation in the current flow's
 * context and awaiting it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Features.PiggyBank.Initialization;

namespace Solrivex.Features.PiggyBank.Actions
{
	[FlowAction("refresh_piggy_bank")]
	public class RefreshPiggyBankAction : IFlowAction
	{
		public async Task Execute(IExecutionEnvironment environment)
		{
			await environment.Context.StartOperation<InitPiggyBankOperation>();
		}
	}
}
