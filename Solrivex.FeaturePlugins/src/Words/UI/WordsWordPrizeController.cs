/*
 * Controls the completed-word prize popup. It fills the upper-cased word and the formatted coin
 * prize into the view, reports Displayed, Click and Closed popup events, and handles the ok and
 * close buttons the same way. Closing plays the balance panel animation from the ok button's
 * center and completes the operation only after that animation finishes.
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

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsWordPrizeController : OperationControllerBase<WordsWordPrizeOperation,
        WordsWordPrizeView>
    {
        private readonly IWordsClientEvents _featureClientEvents;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISharingManager _sharingManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly IBalanceUpdater _balanceUpdater;

        public WordsWordPrizeController(WordsWordPrizeView view, WordsWordPrizeOperation operation,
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

            _featureClientEvents.PopupEvent(WordsPopupName.WordPrize, WordsPopupEventValue.Displayed);
            // Both buttons share one handler, so ok and close behave identically.
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);;
        }

        
        private async Task CloseClicked()
        {
            // Events are blocked before the await, so the operation's HandleBackKey returns early
            // during the balance animation.
            View.BlockEvents = true;

            _featureClientEvents.PopupEvent(WordsPopupName.WordPrize, WordsPopupEventValue.Click);
            // A missing balance delta counts as 0 coins.
            var rewardedCoins = Operation.Reward.UpdatedUser.BalanceDelta.GetValueOrDefault();
            await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(),
                rewardedCoins);

            Operation.Complete(VoidType.Value);
        }

        protected override void OnInitialize()
        {
            // Both texts are filled before the base initialization runs.
            View.PrizeTxt.Text = NumberFormatter.Format(Operation.Reward.UpdatedUser.BalanceDelta.GetValueOrDefault());
            View.WordText.Text = Operation.Word.Word.ToUpper();
            base.OnInitialize();
        }

        protected override void OnStop()
        {
            // Closed is reported on stop, apart from the Click event that the buttons send.
            _featureClientEvents.PopupEvent(WordsPopupName.WordPrize, WordsPopupEventValue.Closed);
            base.OnStop();
        }

        public async Task ShareIfNeeded()
        {
        }
    }
}
