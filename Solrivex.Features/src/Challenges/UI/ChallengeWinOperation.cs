/*
 * Runs the challenge win popup without pausing the game and creates ChallengeWinController for the
 * shared view. The back key claims a one-time flag with Interlocked.CompareExchange, so only the
 * first press starts RewardOnBackKey and later presses are swallowed. That path may share,
 * controlled by the "sharing.shareOnClose" client property (default true). It then tracks a close
 * event, resumes balance updates and completes with the controller's reward, skipping the coin
 * animation the buttons play.
 */
namespace Solrivex.Features.Challenges.UI
{
    using System.Threading;
    using System.Threading.Tasks;
    using ClientEvents;
    using FeatureSystem;
    using Solrivex.Common.Controllers;
    using Solrivex.Common.Operations;
    using Solrivex.Common.Services;
    using Solrivex.Features.Common.ExecutionWrappers;
    using Solrivex.Network.Api.Challenge.Dto;
    using MetroLog;

    [SuspendGame(false)]
    public class ChallengeWinOperation : PopupOperation<ChallengeWinController, ChallengeWinPopup, ChallengeRewardResponse>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChallengeWinOperation");

        private readonly ChallengeWinPopup _view;
        private readonly IControllerFactory _controllerFactory;
        private readonly IChallengeClientEvents _challengeClientEvents;
        private readonly IClientProperties _clientProperties;
        private readonly IBalanceUpdater _balanceUpdater;

        /// <summary>
        /// It is 0 until the first back press and 1 from then on; nothing resets it.
        /// </summary>
        private int _backKeyLock = 0;

        public ChallengeWinOperation(ChallengeWinPopup view, IOperationContext context, IControllerFactory controllerFactory,
                IChallengeClientEvents challengeClientEvents, IClientProperties clientProperties, IBalanceUpdater balanceUpdater) : base(context, controllerFactory)
        {
            _view = view;
            _controllerFactory = controllerFactory;
            _challengeClientEvents = challengeClientEvents;
            _clientProperties = clientProperties;
            _balanceUpdater = balanceUpdater;
        }

        protected override void InitControllerAndView(out ChallengeWinController controller, out ChallengeWinPopup view)
        {
            view = _view;
            controller = _controllerFactory.CreateWithView<ChallengeWinController>(view, this);
        }

        public override bool HandleBackKey()
        {
            if (Interlocked.CompareExchange(ref _backKeyLock, 1, 0) == 0)
            {
                // Started without awaiting, so HandleBackKey returns true right away.
                RewardOnBackKey().ConfigureAwait(false);
            }

            return true;
        }

        private async Task RewardOnBackKey()
        {
            if (_clientProperties.Get("sharing.shareOnClose", true))
            {
                Controller.ShareIfNeeded();
            }

            _challengeClientEvents.TrackCongratsPopup(CongratsEvent.Closed);
            _balanceUpdater.ResumeUpdate(true);
            // If the back key arrives before the reward call has returned, Reward is still null
            // and the operation completes with null.
            Complete(Controller.Reward);
        }
    }

}
