/*
 * Runs the jackpot service's Initialize as an async operation step. The step completes when the
 * first state fetch has finished and, on the first run, the timer and listeners have been set up.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.ProgressiveJackpot.Services;

namespace Solrivex.Features.ProgressiveJackpot.Initialization
{
	public class InitProgressiveJackpotOperation : AsyncOperationBase
	{
		private readonly IProgressiveJackpotService _progressiveJackpotService;

		public InitProgressiveJackpotOperation(IOperationContext context, IProgressiveJackpotService progressiveJackpotService)
			: base(context)
		{
			_progressiveJackpotService = progressiveJackpotService;
		}

		protected override Task InternalExecute()
		{
			return _progressiveJackpotService.Initialize();
		}
	}
}
