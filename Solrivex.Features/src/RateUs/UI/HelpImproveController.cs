/*
 * Controller for the feedback popup shown after a rating below five stars. It tracks Displayed on
 * initialize, then completes the operation as Yes, No or Cancel from three buttons, tracking
 * Agreed, Rejected or Closed. Finished records that an outcome has been tracked, and both
 * CloseClicked and HelpImproveOperation.HandleBackKey read it so that Closed is not tracked again.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Features.LocalRating.UI;
using Solrivex.Features.RateUs.ClientEvents;

namespace Solrivex.Features.RateUs.UI
{
    public class HelpImproveController : OperationControllerBase<HelpImproveOperation, ShareFeedbackPopupView>
    {
        private readonly ICustomerSupport _customerSupport;
        private readonly IRateUsClientEvents _rateUsClientEvents;

        public HelpImproveController(ShareFeedbackPopupView view, HelpImproveOperation operation, 
            ICustomerSupport customerSupport, IRateUsClientEvents rateUsClientEvents)
            : base(view, operation)
        {
            _customerSupport = customerSupport;
            _rateUsClientEvents = rateUsClientEvents;
        }

        /// <summary>
        /// Set to true by any button handler that has tracked an outcome; HelpImproveOperation
        /// reads it when the back key is pressed.
        /// </summary>
        public bool Finished {get; private set;}

        protected override void OnInitialize()
        {
            SetupActionEventHandler(act => View.NoBtnClicked += act, act => View.NoBtnClicked -= act, NoClicked);
            SetupActionEventHandler(act => View.YesBtnClicked += act, act => View.YesBtnClicked -= act, YesClicked);
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked);
            
            _rateUsClientEvents.TrackImprove(RateImproveValue.Displayed);
            
            View.RootModes_show();
        }

        private void YesClicked()
        {
            _rateUsClientEvents.TrackImprove(RateImproveValue.Agreed);
            Finished = true;
            // Customer support is opened before completing, while the popup's operation is still
            // running.
            _customerSupport.Open();
            Operation.Complete(HelpImproveResult.Yes);
        }

        private void CloseClicked()
        {
            // If Yes or No has already set Finished, a later close tap still completes as Cancel
            // but tracks nothing more.
            if (!Finished)
            {
                _rateUsClientEvents.TrackImprove(RateImproveValue.Closed);
                Finished = true;
            }
            
            Operation.Complete(HelpImproveResult.Cancel);
        }

        private void NoClicked()
        {
            _rateUsClientEvents.TrackImprove(RateImproveValue.Rejected);
            Finished = true;
            Operation.Complete(HelpImproveResult.No);
        }
    }
}
