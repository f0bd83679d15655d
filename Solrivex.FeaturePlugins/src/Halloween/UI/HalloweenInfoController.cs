/*
 * Controller for the Halloween info popup, subscribed to the view's close, back and next events.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Halloween.UI
{
    public class HalloweenInfoController : OperationControllerBase<HalloweenInfoOperation, HeadlineInfoView>
    {
        public HalloweenInfoController(HeadlineInfoView view, HalloweenInfoOperation operation) : base(view, operation)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Each call pairs a subscribe with an unsubscribe for a view event, together with the
            // handler to run.
            SetupActionEventHandler(
               act => View.closeBtnClicked += act,
               act => View.closeBtnClicked -= act,
               CloseClicked);

            SetupActionEventHandler(
               act => View.backClicked += act,
               act => View.backClicked -= act,
               BackClicked);

            SetupActionEventHandler(
                act => View.nextClicked += act,
                act => View.nextClicked -= act,
                NextClicked);
        }

        private void BackClicked()
        {
            
        }

        private void NextClicked()
        {
        }

        /// <summary>
        /// Ends the info popup operation with VoidType.
        /// </summary>
        private void CloseClicked()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
