/*
 * Grants one contest from the result already prepared in the contest manager, with the contest id
 * taken from the flow action description. The win path matches RewardContestsAction: unlock the
 * balance, show the win popup, then fire the contest-win trigger, adding a sharing task when a
 * social gift token is present. Unlike that action, it takes no lock, makes no service call and
 * catches no exceptions.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Features.Contests.Services;
using Solrivex.Features.Contests.UI;
using Solrivex.Features.Triggers.Services;

namespace Solrivex.Features.Contests.Actions
{
	/// <summary>
	/// Flow action that rewards one contest result
	/// </summary>
	[FlowAction("RewardContest")]
	public class RewardPreparedContestAction : IFlowAction, INextActionDescriptionProvider
	{
		readonly FlowActionDescription _description;
		readonly IContestRewardManager _contestManager;
		readonly IBalanceUpdater _balanceUpdater;
		readonly ITriggerHandler _triggerHandler;

		FlowActionDescription _nextAction;

		public RewardPreparedContestAction(FlowActionDescription description,
										   IContestRewardManager contestManager,
										   IBalanceUpdater balanceUpdater,
										   ITriggerHandler triggerHandler)
		{
			_description = description;
			_contestManager = contestManager;
			_balanceUpdater = balanceUpdater;
			_triggerHandler = triggerHandler;
		}

		/// <summary>
		/// Execute the specified environment.
		/// </summary>
		/// <param name="environment">Environment.</param>
		public async Task Execute(IExecutionEnvironment environment)
		{
			long contestId;
			// A non-numeric id makes the action do nothing, and the contest is not marked
			// rewarded.
			if (long.TryParse(_description.Id, out contestId))
			{
				if (_contestManager.AlreadyRewarded(contestId))
				{
					return;
				}

				var result = _contestManager.GetPreparedResult(contestId);
				// With no prepared result, or a null or zero prize, nothing is shown, but the
				// contest is still marked rewarded below.
				if (result?.UserContestHistory != null && result.UserContestHistory.BalancePrize > 0)
				{
					if (result.User != null)
					{
						_balanceUpdater.UnlockBalance();
						await environment.Context.StartOperation<ContestWinPopupOperation>(result.UserContestHistory)
							.ConfigureAwait(false);

						var pars = new System.Collections.Generic.Dictionary<string, object>();
						if (!string.IsNullOrEmpty(result.UserContestHistory.SocialGiftToken))
						{
							System.Func<ISharingManager, Task> sharingTask = shm => RewardContestsAction.ShareContest(shm, result.UserContestHistory);
							pars["sharingTask"] = sharingTask;
						}
						await _triggerHandler.HandleTrigger(Solrivex.Features.Triggers.Services.Trigger.ContestWin, pars, environment)
							.ConfigureAwait(false);
					}
				}

				// An exception thrown above skips this line, so the contest stays unrewarded.
				_contestManager.MarkRewarded(contestId);
			}
		}

		public FlowActionDescription GetNextActionDescription()
		{
			return _nextAction;
		}
	}
}
