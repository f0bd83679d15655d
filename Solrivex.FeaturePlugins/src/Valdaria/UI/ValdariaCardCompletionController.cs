/*
 * Shows the prize popup for a completed Valdaria card and closes it on a timer. The operation
 * hands the WinCard in through SetupReward. OnInitialize then writes the prize text, starts the
 * close sequence and reports the Show event. The close sequence waits, plays the dynamic balance
 * panel from the coin holder's center with the prize amount, waits again and completes the
 * operation, while OnStop reports Close.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Valdaria.BaseViews;
using Solrivex.FeaturePlugins.Valdaria.ClientEvents;
using Solrivex.Features.TopPanel;
using Solrivex.Network.Api.ValdaRia.Dto;
using MetroLog;
using Pulse;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaCardCompletionController : OperationControllerBase<ValdariaCardCompletionOperation, ValdariaCardCompletionView>
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ValdariaCardCompletionController");
        private readonly IClientProperties _clientProperties;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IStoredProperties _storedProperties;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;
        private readonly IValdariaClientEvents _valdariaClientEvents;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private WinCard _winCard;

        public ValdariaCardCompletionController(ValdariaCardCompletionView view, ValdariaCardCompletionOperation operation, 
            IClientProperties clientProperties, IBalanceUpdater balanceUpdater, IStoredProperties storedProperties, 
            IAuthorizationHolder authorizationHolder, IAppSettings appSettings, ISharingManager sharingManager,
            IValdariaClientEvents valdariaClientEvents, IUserInfoHolder userInfoHolder, DynamicBalancePanelHelper dynamicBalancePanelHelper)
            : base(view, operation)
        {
            _clientProperties = clientProperties;
            _balanceUpdater = balanceUpdater;
            _storedProperties = storedProperties;
            _authorizationHolder = authorizationHolder;
            _appSettings = appSettings;
            _sharingManager = sharingManager;
            _valdariaClientEvents = valdariaClientEvents;
            _userInfoHolder = userInfoHolder;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
        }

        /// <summary>
        /// Must run before OnInitialize, which dereferences _winCard;
        /// ValdariaCardCompletionOperation calls it right after the controller is created.
        /// </summary>
        public void SetupReward(WinCard winCard)
        {
            _winCard = winCard;
        }

        protected override void OnInitialize()
        {
            // An absent reward amount becomes 0, which is then both shown and passed to the
            // balance panel.
            var prizeAmount = _winCard.RewardAmount.GetValueOrDefault();
            View.PrizeTxt.Text = NumberFormatter.Format(prizeAmount);
            // The returned task is not awaited, so initialization finishes while the timed
            // sequence carries on.
            CloseAfterDelay(prizeAmount);
            _valdariaClientEvents.CardPopupEvent(ValdariaEventValue.Show);
        }

        protected override void OnStop()
        {
            _valdariaClientEvents.CardPopupEvent(ValdariaEventValue.Close);
            base.OnStop();
        }

        private async Task CloseAfterDelay(double rewardValue)
        {
            // Timing is 2500 ms before the balance panel and 500 ms after it finishes. The popup
            // therefore stays for at least 3000 ms plus the panel's own duration, unless the back
            // key closes it first.
            await Task.Delay(2500);
            await _dynamicBalancePanelHelper.Show(View.Parent, View.CoinHolder.GetNodeCenter(),
                rewardValue).ConfigureAwait(false);
            await Task.Delay(500);
            Operation.Complete(VoidType.Value);
        }

        public async Task ShareIfNeeded()
        {

        }
    }
}
