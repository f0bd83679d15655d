/*
 * Controller for the end-promotion popup. It reports Displayed when initialised; the close button
 * reports Closed and completes the operation.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CloverChase.ClientEvents;

namespace Solrivex.FeaturePlugins.CloverChase.UI
{
    public class CloverChaseEndPromotionController : OperationControllerBase<CloverChaseEndPromotionOperation, CloverChaseEndPromotionView>
    {
        private readonly ICloverChaseClientEvents _cloverChaseClientEvents;

        public CloverChaseEndPromotionController(CloverChaseEndPromotionView view, CloverChaseEndPromotionOperation operation, ICloverChaseClientEvents cloverChaseClientEvents)
            : base(view, operation)
        {
            _cloverChaseClientEvents = cloverChaseClientEvents;
        }

        protected override void OnInitialize()
        {
            _cloverChaseClientEvents.EndPopup(CloverRewardValue.Displayed);

            base.OnInitialize();
            SetupEventHandler(
                act => View.closeBtnClicked += act,
                act => View.closeBtnClicked -= act,
                CloseClicked
            );
        }

        /// <summary>
        /// Nothing inside is awaited, so it runs synchronously. No flag limits it, so each click
        /// reports Closed and calls Complete.
        /// </summary>
        private async Task CloseClicked()
        {
            _cloverChaseClientEvents.EndPopup(CloverRewardValue.Closed);
            Operation.Complete(VoidType.Value);
        }
    }
}
