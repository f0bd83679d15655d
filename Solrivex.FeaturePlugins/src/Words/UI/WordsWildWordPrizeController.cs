/*
 * Shows a gift-prize popup for a coin reward and completes its operation once the player closes
 * it. The constructor reports the popup as displayed and sends both buttons to one handler.
 * OnInitialize writes the formatted coin amount into the prize text. The handler reports the
 * click, awaits the balance animation and then completes the operation. OnStop reports the popup
 * as closed.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsWildWordPrizeController : OperationControllerBase<WordsWildWordPrizeOperation,
        WordsWildWordPrizeView>
    {
        private readonly IWordsClientEvents _featureClientEvents;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISharingManager _sharingManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly IBalanceUpdater _balanceUpdater;

        public WordsWildWordPrizeController(WordsWildWordPrizeView view, WordsWildWordPrizeOperation operation,
            IWordsClientEvents featureClientEvents, IAuthorizationHolder authorizationHolder, ISharingManager sharingManager,
            IUserInfoHolder userInfoHolder, DynamicBalancePanelHelper dynamicBalancePanelHelper, IBalanceUpdater balanceUpdater) : base(view,
            operation)
        {
            _featureClientEvents = featureClientEvents;
            _authorizationHolder = authorizationHolder;
            _sharingManager = sharingManager;
            _userInfoHolder = userInfoHolder;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _balanceUpdater = balanceUpdater;

            // Sent from the constructor, so the displayed event goes out before OnInitialize fills
            // in the prize text.
            _featureClientEvents.PopupEvent(WordsPopupName.GiftPrize, WordsPopupEventValue.Displayed);
            // OK and close share one handler, so either button credits the coins and completes.
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);;
        }

        
        /// <summary>
        /// Used as the handler for both buttons; the await means Operation.Complete runs only after
        /// the balance helper's Show task has finished.
        /// </summary>
        private async Task CloseClicked()
        {
            // Set first so repeated clicks and the back key are ignored during the balance
            // animation.
            View.BlockEvents = true;

            _featureClientEvents.PopupEvent(WordsPopupName.GiftPrize, WordsPopupEventValue.Click);
            // A missing BalanceDelta counts as zero coins.
            var rewardedCoins = Operation.Reward.BalanceDelta.GetValueOrDefault();
            // The animation is attached to the view's parent and starts from the OK button's
            // centre, even when the close button was the one pressed.
            await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(),
                Operation.Reward.BalanceDelta.GetValueOrDefault());

            // Completes only after the balance animation has finished.
            Operation.Complete(VoidType.Value);
        }

        protected override void OnInitialize()
        {
            // The amount is set before base.OnInitialize runs, so the formatted coins are already
            // in place by then; a reward of 1500 shows as whatever NumberFormatter.Format returns
            // for 1500.
            View.PrizeTxt.Text = NumberFormatter.Format(Operation.Reward.BalanceDelta.GetValueOrDefault());
            base.OnInitialize();
        }

        protected override void OnStop()
        {
            // The closed event is sent on stop, however the popup was completed.
            _featureClientEvents.PopupEvent(WordsPopupName.GiftPrize, WordsPopupEventValue.Closed);
            base.OnStop();
        }

        public async Task ShareIfNeeded()
        {
        }
    }
}
