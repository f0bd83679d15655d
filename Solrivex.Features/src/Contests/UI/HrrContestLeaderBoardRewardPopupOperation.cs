/*
 * Popup operation that carries a leaderboard completion reward response for its controller and
 * view, and makes the back key collect the reward.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Contests.Dto;

namespace Solrivex.Features.Contests.UI
{
    public class HrrContestLeaderBoardRewardPopupOperation : PopupOperation<HrrContestLeaderBoardRewardPopupController, HrrContestLeaderBoardRewardPopupView, VoidType>
    {
        public HrrContestLeaderBoardCompletionRewardResponse LeaderBoardReward { get; }

        public HrrContestLeaderBoardRewardPopupOperation(HrrContestLeaderBoardCompletionRewardResponse leaderBoardReward, IOperationContext context, IControllerFactory controllerFactory) : base(context, controllerFactory)
        {
            LeaderBoardReward = leaderBoardReward;
        }

        /// <summary>
        /// Until the operation completes, back acts like the collect button; the method returns
        /// true whether or not the operation has completed.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                Controller.OnCollectButtonClicked();
            }
            return true;
        }
    }
}
