/*
 * Flow action that collects the reward for friends who joined through invitations and shows it in
 * a popup. Execute returns early when the feature property is off, the session is stand-alone or a
 * first login, or the user has no social id. Otherwise it runs InnerExecute; if that throws, it
 * tracks a failed analytics event and rethrows. InnerExecute reads the VIP tier and the
 * install-reward benefit, then collects the reward. Only for a positive balance delta does it show
 * the popup, resume balance updates and set the next flow step to "vip"/"congrat". Server errors
 * in InnerExecute are tracked, logged and swallowed.
 */
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking.Events.Lobby;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.FbInvitationReward.UI;
using Solrivex.Features.HourlyBonus.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api;
using MetroLog;

namespace Solrivex.Features.FbInvitationReward.Actions
{
    /// <summary>
    /// Action processing fb invitation rewards.
    /// </summary>
    [FlowAction("fb_invitation_reward")]
    public class FbInvitationRewardAction : IFlowAction, INextActionDescriptionProvider
    {
        private readonly IBonusService _bonusService;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IClientProperties _clientProperties;
        private readonly IAnalyticsService _analytics;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAnalyticsService _analyticsService;
        private readonly IVipManager _vipManager;
        private readonly IUserInfoHolder _userInfoHolder;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<FbInvitationRewardAction>();
        /// <summary>
        /// This stays null unless a reward popup was shown. GetNextActionDescription returns it as
        /// is, so a skipped or failed run yields null.
        /// </summary>
        private FlowActionDescription _nextAction;

        public FbInvitationRewardAction(IBonusService bonusService, IBalanceUpdater balanceUpdater, IClientProperties clientProperties, IAnalyticsService analytics, IAuthorizationHolder authorizationHolder, IAnalyticsService analyticsService, IVipManager vipManager, IUserInfoHolder userInfoHolder)
        {
            _userInfoHolder = userInfoHolder;
            _vipManager = vipManager;
            _analyticsService = analyticsService;
            _authorizationHolder = authorizationHolder;
            _analytics = analytics;
            _clientProperties = clientProperties;
            _balanceUpdater = balanceUpdater;
            _bonusService = bonusService;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // The property defaults to true, so a missing property leaves the feature on.
            if (!_clientProperties.Get("features.fbInvitationReward.enabled", true)) return;
            if (_authorizationHolder.IsStandAlone || _authorizationHolder.IsFirstLogin) return; //mre-15053: action should not work for not real fb users
            // This check also returns when User itself is null.
            if (_userInfoHolder.User?.SocialId == null) return;
            
            try
            {
                await InnerExecute(environment).ConfigureAwait(false);
            }
            catch (System.Exception e)
            {
                // Only exceptions that escape InnerExecute reach this block, because server errors
                // are handled inside it. The bare throw rethrows with the original stack trace.
                _analytics.TrackEvent(new FbInvitationRewardEvent(FBInvitationRewardValue.Failed).WithErrorMessage(e.Message));
                throw;
            }
        }

        private async Task InnerExecute(IExecutionEnvironment environment)
        {
            try
            {
                // The VIP tier and benefit are read before the reward is collected, so all three
                // can be passed to the popup together.
                var vipTierIndex = _vipManager.RealTierIndex;
                var vipBenefits = await _vipManager.GetBenefits().ConfigureAwait(false);
                var vipBenefit = vipBenefits.GetBenefit(VipBenefit.InstallReward);
                var reward = await _bonusService.CollectJoiningFriendsReward().ConfigureAwait(false);
                // A null reward, a null user, or a delta of zero or less shows nothing and leaves
                // _nextAction unset.
                if (reward?.User != null && reward.User.BalanceDelta > 0)
                {
                    await environment.Context.StartOperation<FbInvitationRewardOperation>(reward, vipTierIndex, vipBenefit).ConfigureAwait(false);
                    // This runs only after the awaited popup operation has finished.
                    _balanceUpdater.ResumeUpdate(true);
                    _nextAction = new FlowActionDescription("vip", "congrat");
                }
            }
            catch(ServerException e)
            {
                _analytics.TrackEvent(new FbInvitationRewardEvent(FBInvitationRewardValue.Failed).WithErrorMessage(e.Message));
                _analyticsService.LogException(e);
                Log.Error("Exception collecting joingin friends reward", e);
            }
        }

        public FlowActionDescription GetNextActionDescription()
        {
            return _nextAction;
        }
    }
}
