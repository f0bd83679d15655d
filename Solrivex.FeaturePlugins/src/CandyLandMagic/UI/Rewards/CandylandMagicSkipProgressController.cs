/*
 * Drives the skip-progress popup for a precomputed total. The constructor reports the popup as
 * displayed. OnInitialize wires both the OK and close buttons to the same close handler, shows the
 * popup, prints the total and adds it to the local balance. Closing reports a click, awaits the
 * parent's balance update at the OK button's centre and then completes; OnStop reports the close.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CandylandMagic.ClientEvents;
using Pulse;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI.Rewards
{
    public class CandylandMagicSkipProgressController : OperationControllerBase<CandylandMagicSkipProgressOperation, CandylandMagicSkipProgressView>
    {
        private readonly ICandylandMagicClientEvents _featureClientEvents;
        private readonly IUserInfoHolder _userInfoHolder;

        public CandylandMagicSkipProgressController(CandylandMagicSkipProgressView view,
            CandylandMagicSkipProgressOperation operation,
            ICandylandMagicClientEvents featureClientEvents,
            IUserInfoHolder userInfoHolder)
            : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _userInfoHolder = userInfoHolder;

            _featureClientEvents.PopupEvent(CandylandMagicPopupName.SkipProgress, CandylandMagicPopupEventValue.Displayed);
        }

        protected override void OnInitialize()
        {
            // Handlers are attached in OnInitialize here, while the grand-prize popup attaches
            // them in its constructor.
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            SetupEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);

            View.Modes_show();

            double rewardValue = Operation.TotalReward;
            View.PrizeText.Text = NumberFormatter.Format(rewardValue, 2);
            // Added once at initialisation; CloseClicked passes the same TotalReward to the
            // parent.
            _userInfoHolder.User.Balance += rewardValue;
        }


        private async Task CloseClicked()
        {
            if (!IsInitialized || !IsStarted) return; //protects agains repeated calls from flushed queue after navigation

            View.Modes.BlockEvents = true;

            _featureClientEvents.PopupEvent(CandylandMagicPopupName.SkipProgress, CandylandMagicPopupEventValue.Click);


            double coinsValue = Operation.TotalReward;
            // Unlike the other reward popups, completion waits for the balance update itself and
            // uses no extra delay.
            await Operation.ParentController.UpdateBalance(coinsValue, View.OkBtn.GetNodeCenter());

            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(CandylandMagicPopupName.SkipProgress, CandylandMagicPopupEventValue.Closed);

            base.OnStop();
        }
    }
}
