/*
 * Flow action that collects the sharing bonus from the server once per scope and, when the bonus
 * raised the balance, shows the link reward popup and then resumes balance updates. Server errors
 * are logged and sent to analytics rather than thrown.
 */
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.LinkReward.UI;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Bonus.Dto;
using MetroLog;
using Solrivex.Features.HourlyBonus.Services;

namespace Solrivex.Features.LinkReward.Actions
{
    [FlowAction("link_reward")]
    public class LinkRewardAction : IFlowAction
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LinkRewardAction>();

        private readonly ScopeVariables _scopeVars;
        private readonly IBonusService _bonusService;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IClientProperties _clientProperties;
        private readonly IAnalyticsService _analyticsService;

        public LinkRewardAction( ScopeVariables scopeVars, IBonusService bonusService, IBalanceUpdater balanceUpdater, IClientProperties clientProperties, IAnalyticsService analyticsService )
        {
            _scopeVars = scopeVars;
            _bonusService = bonusService;
            _balanceUpdater = balanceUpdater;
            _clientProperties = clientProperties;
            _analyticsService = analyticsService;
        }

        public async Task Execute( IExecutionEnvironment environment )
        {
            // Skips when the popup feature property is off (it defaults to on) or when this scope
            // has already collected.
            if (!_clientProperties.Get("features.linkReward.rewardPopup.enabled", true)
                || _scopeVars.GetVar("linkReward.executed", false))
                return;

            try
            {
                var response = await _bonusService.CollectSharingBonus().ConfigureAwait(false);
                // The flag is set only after the server call returns, so a ServerException leaves
                // it unset and a later run tries again; any response, even one with no balance
                // gain, marks it done.
                _scopeVars.SetVar( "linkReward.executed", true );
                // A null BalanceDelta compares as false, so the popup shows only for a positive
                // gain.
                if ( null != response && null != response.Bonus && null != response.Bonus.UpdatedUser && response.Bonus.UpdatedUser.BalanceDelta > 0 )
                {
                    await environment.Context.StartOperation<LinkRewardPopupOperation>(response.Bonus).ConfigureAwait(false);
                    _balanceUpdater.ResumeUpdate( true );
                }
            }
            catch ( ServerException e )
            {
                Log.Error("Exception collecting reward for invitation", e);
                _analyticsService.LogException(e);
            }
        }
    }
}
