/*
 * Controls the treasure prize popup. It reports Displayed on construction and shows the
 * operation's reward amount. It finishes the operation in one of two ways: when OK is pressed,
 * after the reward flies into the balance panel, or directly when the manager ends the feature.
 * OnStop reports Closed after either path.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Pirates.ClientEvents;
using Solrivex.FeaturePlugins.Pirates.Services;
using Solrivex.Features.TopPanel;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    public class PiratesTreasurePrizeController : OperationControllerBase<PiratesTreasurePrizeOperation, PiratesTreasurePrizeView>
    {
        private readonly IPiratesClientEvents _featureClientEvents;
        private readonly IPiratesManager _featureManager;
        private readonly DynamicBalancePanelHelper _dynamicBalancePanelHelper;

        public PiratesTreasurePrizeController(PiratesTreasurePrizeView view, PiratesTreasurePrizeOperation operation,
            IPiratesClientEvents featureClientEvents, IPiratesManager featureManager, DynamicBalancePanelHelper dynamicBalancePanelHelper) : base(view, operation)
        {
            _featureClientEvents = featureClientEvents;
            _featureManager = featureManager;
            _dynamicBalancePanelHelper = dynamicBalancePanelHelper;
            
            // Sent in the constructor, before OnInitialize wires any handlers.
            _featureClientEvents.PopupEvent(Solrivex.FeaturePlugins.Pirates.ClientEvents.PiratesPopupName.TreasurePrize, Solrivex.FeaturePlugins.Pirates.ClientEvents.PiratesPopupEventValue.Displayed);
        }

        protected override void OnInitialize()
        {
            SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
            // If the feature ends while the popup is open, the operation completes without the
            // balance animation.
            SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);
            
            // A missing reward amount shows as 0.
            var reward = Operation.Reward.RewardAmount ?? 0;
            View.GrandPrizeTxt.Text = NumberFormatter.Format(reward, 2);
        }

        protected override void OnStop()
        {
            _featureClientEvents.PopupEvent(Solrivex.FeaturePlugins.Pirates.ClientEvents.PiratesPopupName.TreasurePrize, Solrivex.FeaturePlugins.Pirates.ClientEvents.PiratesPopupEventValue.Closed);
            base.OnStop();
        }

        private void EndFeature()
        {
            // Completes immediately, skipping the Click event and the balance panel that
            // CloseClicked uses.
            Operation.Complete(VoidType.Value);
        }

        private async Task CloseClicked()
        {
            _featureClientEvents.PopupEvent(Solrivex.FeaturePlugins.Pirates.ClientEvents.PiratesPopupName.TreasurePrize, Solrivex.FeaturePlugins.Pirates.ClientEvents.PiratesPopupEventValue.Click);
            var rewardValue = Operation.Reward.RewardAmount ?? 0;
            // Completion waits for the balance panel to finish; it starts from the OK button's
            // centre and receives the same reward value, or 0 when absent.
            await _dynamicBalancePanelHelper.Show(View.Parent, View.OkBtn.GetNodeCenter(), rewardValue);
            
            // Ends the popup operation with no result value.
            Operation.Complete(VoidType.Value);
        }
    }
}
