/*
 * Shows the booster info popup when the feature is enabled and there is campaign info or active
 * booster info. ShouldBreak then reports true for this action.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.BuzzerBooster.Actions
{
	[FlowAction("buzzer_booster_info")]
	public class ShowBuzzerBoosterInfoPopupAction : IFlowAction, IBreakFlowAction
	{
		private readonly IBuzzerBoosterService _buzzerBoosterService;
		/// <summary>
		/// Set only on the path that shows the popup and never cleared, so once it is true it stays
		/// true for the life of this instance.
		/// </summary>
		private bool _shouldBreak;

		public ShowBuzzerBoosterInfoPopupAction(IBuzzerBoosterService buzzerBoosterService)
		{
			_buzzerBoosterService = buzzerBoosterService;
		}

		public async Task Execute(IExecutionEnvironment environment)
		{
			var campaignInfo = _buzzerBoosterService.CampaignInfo;
			var boosterInfo = _buzzerBoosterService.ActiveBoosterInfo?.Value;

			// The popup needs at least one of the two infos. A disabled service skips it even when
			// both exist.
			if (!_buzzerBoosterService.Enabled || (campaignInfo == null && boosterInfo == null))
			{
				return;
			}

			_shouldBreak = true;

			await environment.Context.StartOperation<BuzzerBoosterInfoPopupOperation>().ConfigureAwait(false);
		}

		public bool ShouldBreak()
		{
			return _shouldBreak;
		}
	}
}
