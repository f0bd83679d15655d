/*
 * Batch operation that loads biggest-wins data by delegating to the service's Init under its batch
 * command name. ShouldExecute skips it whenever the service reports the feature disabled.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.BiggestWins.Services;

namespace Solrivex.Features.BiggestWins.Initialization
{
	public class InitBiggestWinsOperation : BatchOperationBase
	{
		private readonly IBiggestWinsService _biggestWinsService;

		public InitBiggestWinsOperation(IOperationContext context, IBiggestWinsService biggestWinsService)
			: base(context)
		{
			_biggestWinsService = biggestWinsService;
		}

		protected override Task InternalExecute()
		{
			return _biggestWinsService.Init();
		}


		public override string BatchCommandName { get; } = "slots.getBiggestWin";

		public override bool ShouldExecute()
		{
			return _biggestWinsService.Enabled;
		}
	}
}
