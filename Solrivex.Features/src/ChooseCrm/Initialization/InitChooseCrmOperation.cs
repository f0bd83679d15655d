/*
 * Batch init step that fetches the Choose CRM state and starts downloading its popup scene early.
 * Because the download begins here, ChooseCrmAction can later get the view without waiting for the
 * whole download.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.ChooseCrm.Services;

namespace Solrivex.Features.ChooseCrm.Initialization {
	public class InitChooseCrmOperation : BatchOperationBase {
		private readonly IChooseCrmService _chooseCrmService;
		private readonly ChooseCrmResourceLoader _chooseCrmResourceLoader;

		public InitChooseCrmOperation(IOperationContext context, IChooseCrmService chooseCrmService,
			ChooseCrmResourceLoader chooseCrmResourceLoader) : base(context) {
			_chooseCrmService = chooseCrmService;
			_chooseCrmResourceLoader = chooseCrmResourceLoader;
		}

		protected override async Task InternalExecute() {
			// Refresh returns without throwing on network, server and parse errors, so State may
			// still be null or stale here.
			await _chooseCrmService.Refresh().ConfigureAwait(false);
			if (_chooseCrmService.Enabled && _chooseCrmService.State != null) {
				_chooseCrmResourceLoader.StartLoadingResource(_chooseCrmService.State);
			}
		}

		public override string BatchCommandName => "chooseCRM.getState";

		/// <summary>
		/// When the feature flag is off, the batch skips this operation.
		/// </summary>
		public override bool ShouldExecute() {
			return _chooseCrmService.Enabled;
		}
	}
}
