/*
 * Shows the Words board-prize popup. The operation carries the reward DTO, and the controller
 * reads it to fill in the prize amount and to decide whether the share checkbox is offered. On OK
 * or close, the controller flags the view as blocked and logs a click. It then shares if the box
 * is ticked, shows the dynamic balance panel for the rewarded coins at the OK button's centre, and
 * finally completes the operation. Display, click and close are each reported through
 * IWordsClientEvents.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.Network.Api.Words.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsBoardPrizeOperation : PopupOperation<WordsBoardPrizeController, WordsBoardPrizeView, VoidType>
    {

        /// <summary>
        /// Set once by the constructor. The controller reads UpdatedUser.BalanceDelta and GiftToken
        /// from it, so UpdatedUser has to be non-null for init and close to work.
        /// </summary>
        public WordsRewardDTO Reward;
        public WordsBoardPrizeOperation(WordsRewardDTO reward, IOperationContext context, IControllerFactory
            controllerFactory) : base(context, controllerFactory)
        {
            Reward = reward;
        }
        /// <summary>
        /// Returns true whether or not events are blocked, so the back key is reported as handled
        /// in every case.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View.BlockEvents)
            {
                return true;
            }
            return true;
        }
    }
    public class WordsBoardPrizeController : OperationControllerBase<WordsBoardPrizeOperation, WordsBoardPrizeView>
    {
        private readonly IWordsClientEvents _featureClientEvents;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISharingManager _sharingManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly IBalanceUpdater _balanceUpdater;
        private readonly IAppSettings _appSettings;

        public WordsBoardPrizeController(WordsBoardPrizeView view, WordsBoardPrizeOperation operation, IWordsClientEvents featureClientEvents,
            IAuthorizationHolder authorizationHolder, ISharingManager sharingManager, IUserInfoHolder userInfoHolder,
            DynamicBalancePanelHelper dynamicBalancePanelHelper, IBalanceUpdater balanceUpdater, IAppSettings appSettings) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _authorizationHolder = authorizationHolder;
            _sharingManager = sharingManager;
            _userInfoHolder = userInfoHolder;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _balanceUpdater = balanceUpdater;
            _appSettings = appSettings;

            // Sent from the constructor, so Displayed is logged when the controller is built,
            // before OnInitialize runs.
            _featureClientEvents.PopupEvent(WordsPopupName.BoardPrize, WordsPopupEventValue.Displayed);

            // OK and close share one handler, so either button runs the same share-and-collect
            // sequence.
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
        }

        private async Task CloseClicked()
        {
            // Raised before the first await, so the view is flagged for the whole sequence;
            // HandleBackKey reads the same flag.
            View.BlockEvents = true;
            _featureClientEvents.PopupEvent(WordsPopupName.BoardPrize, WordsPopupEventValue.Click);

            // ShareChb.Down is the same state that View.SharingChecked exposes, and ShareIfNeeded
            // checks it again together with the sharing conditions.
            if (View.ShareChb.Down)
            {
                await ShareIfNeeded();
            }
            
            // A null BalanceDelta becomes 0, which is the same value written into PrizeTxt at
            // init.
            var rewardedCoins = Operation.Reward.UpdatedUser.BalanceDelta.GetValueOrDefault();
            // Complete is called only after this task returns; 125 is passed to the helper
            // unchanged.
            await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), rewardedCoins, 125);
            Operation.Complete(VoidType.Value);
        }
        protected override void OnInitialize()
        {
            // The checkbox is offered only when sharing is enabled, the client is not standalone
            // and GiftToken has non-whitespace text; otherwise the checkbox is hidden.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && !string.IsNullOrWhiteSpace(Operation.Reward.GiftToken))
            {
                View.ShowSharingCheckbox(_sharingManager.DefaultCheckState);
            }
            else
            {
                View.ShareChb.Hidden = true;
            }
            // For example, a BalanceDelta of 25000 is passed to NumberFormatter.Format, and a null
            // delta is formatted as 0.
            View.PrizeTxt.Text = NumberFormatter.Format(Operation.Reward.UpdatedUser.BalanceDelta.GetValueOrDefault());
            base.OnInitialize();
        }

        protected override void OnStop()
        {
            // Pairs with the Displayed event that the constructor sends.
            _featureClientEvents.PopupEvent(WordsPopupName.BoardPrize, WordsPopupEventValue.Closed);
            base.OnStop();
        }

        public async Task ShareIfNeeded()
        {
            // Sharing happens only when it is enabled, the client is not standalone, a token is
            // present and the box is ticked.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && Operation.Reward.GiftToken != null)
            {
                if (View.SharingChecked)
                {
                    // The choice is stored in app settings before the share call, so it stays
                    // stored even if sharing throws.
                    _appSettings.Sharing = true;
                    var sum = Operation.Reward.UpdatedUser.BalanceDelta.GetValueOrDefault();
                    // Shares the gift token along with the same coin amount that the popup
                    // displays.
                    await _sharingManager.ShareWordsBoardPrize(Operation.Reward?.GiftToken, sum).ConfigureAwait(false);
                }
            }
        }
    }
}
