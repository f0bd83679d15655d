/*
 * Collects the buzzer booster compensation and then shows a popup that depends on the result, but
 * only while the booster service is enabled. A positive balance delta on the updated user opens
 * the compensation popup with the collect result. A zero, negative or null delta opens the
 * better-luck popup. If the operation's task was canceled, or its result or updated user is null,
 * no popup is shown.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;

namespace Solrivex.Features.BuzzerBooster.Actions
{
	[FlowAction("buzzer_booster_collect_compensation")]
	public class CollectBuzzerBoosterCompensationAction : IFlowAction
	{
		private readonly IBuzzerBoosterService _buzzerBoosterService;

		public CollectBuzzerBoosterCompensationAction(IBuzzerBoosterService buzzerBoosterService)
		{
			_buzzerBoosterService = buzzerBoosterService;
		}
		
		public async Task Execute(IExecutionEnvironment environment)
		{
			if (_buzzerBoosterService.Enabled)
			{
				var result = await environment.Context.StartOperation<CollectBuzzerBoosterCompensationOperation>().ConfigureAwait(false);
				// IsCanceled is checked first because reading Result on a canceled task throws.
				if (!result.ResultTask.IsCanceled && result.ResultTask.Result != null)
				{
					if (result.ResultTask.Result.UpdatedUser != null)
					{
						var balanceDelta = result.ResultTask.Result.UpdatedUser.BalanceDelta;
						// A null delta fails this test and goes to the better-luck branch, the
						// same as a delta of 0.
						if (balanceDelta != null && balanceDelta > 0)
						{
							await environment.Context.StartOperation<BuzzerBoosterCompensationPopupOperation>(
								result.ResultTask.Result
							).ConfigureAwait(false);
						}
						else
						{
							await environment.Context.StartOperation<BuzzerBoosterBetterLuckNextTimePopupOperation>().ConfigureAwait(false);
						}
					}
				}
			}
		}
	}
}
