/*
 * Controller for the Words duplicate-prize popup. It logs the popup being displayed, clicked and
 * closed through IWordsClientEvents, and writes the reward amount from the operation's
 * DuplicatePrizeReward into the prize text. On either button it plays a coin balance animation and
 * then completes the operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Features.TopPanel;
using Solrivex.FeaturePlugins.Words.ClientEvents;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsDuplicatePrizeController: OperationControllerBase<WordsDuplicatePrizeOperation, WordsDuplicatePrizeView>
    {
        private readonly IWordsClientEvents _featureClientEvents;
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly ISharingManager _sharingManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;
        private readonly IBalanceUpdater _balanceUpdater;

        public WordsDuplicatePrizeController(WordsDuplicatePrizeView view, WordsDuplicatePrizeOperation operation, IWordsClientEvents featureClientEvents, IAuthorizationHolder authorizationHolder, ISharingManager sharingManager, IUserInfoHolder userInfoHolder, DynamicBalancePanelHelper dynamicBalancePanelHelper, IBalanceUpdater balanceUpdater) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _authorizationHolder = authorizationHolder;
            _sharingManager = sharingManager;
            _userInfoHolder = userInfoHolder;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            _balanceUpdater = balanceUpdater;
            
            _featureClientEvents.PopupEvent(WordsPopupName.DuplicatePrize, WordsPopupEventValue.Displayed);
            
            // Both buttons lead to one handler, so either one logs the same Click event and plays
            // the same reward animation. Each registration hands the base class matching add and
            // remove delegates.
            SetupEventHandler(v => View.okBtnClicked += v, v => View.okBtnClicked -= v, CloseClicked);
            SetupEventHandler(v => View.closeBtnClicked += v, v => View.closeBtnClicked -= v, CloseClicked); 
        }

        private async Task CloseClicked()
        {
            // This is set before any await, so the flag is already on while the balance animation
            // below runs.
            View.BlockEvents = true;            
            
            _featureClientEvents.PopupEvent(WordsPopupName.DuplicatePrize, WordsPopupEventValue.Click); 

            // A null BalanceDelta animates 0 coins. For example, a delta of 250 animates 250
            // coins.
            double rewardedCoins = Operation.DuplicatePrizeReward.UpdatedUser.BalanceDelta ?? 0;
            await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), rewardedCoins, new int?(125), CoinType.Spiral, BalanceAnimationType.FromTop);

            // Completion waits for Show's task, so the operation stays open until the coin
            // animation has finished.
            Operation.Complete(VoidType.Value);
        } 
        

        protected override void OnInitialize()
        {
            // GetValueOrDefault shows a missing delta as 0, the same value CloseClicked later
            // animates.
            View.PrizeTxt.Text = NumberFormatter.Format(Operation.DuplicatePrizeReward.UpdatedUser.BalanceDelta.GetValueOrDefault());
            
            base.OnInitialize();
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(WordsPopupName.DuplicatePrize, WordsPopupEventValue.Closed);
            
            base.OnStop();
        } 

        public async Task ShareIfNeeded()
           {
           }
    }
}
