/*
 * Controller for the five-star rating popup. It wires five star buttons and a close button, tracks
 * Displayed, then shows the view. A star tap tracks Rated with the star count and completes the
 * operation with that count. Close tracks Closed and completes with null, which RateUsOperation
 * turns into Cancel.
 */
using Solrivex.Common.Controllers;
using Solrivex.Features.RateUs.ClientEvents;

namespace Solrivex.Features.RateUs.UI
{
    public class RateUsStarsController : OperationControllerBase<RateUsStarsOperation, RateUsStarsView>
    {
        private readonly IRateUsClientEvents _rateUsClientEvents;

        public RateUsStarsController(RateUsStarsView view, RateUsStarsOperation operation, IRateUsClientEvents rateUsClientEvents) : base(
            view, operation)
        {
            _rateUsClientEvents = rateUsClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            // Each lambda captures its own constant index, so button 0 means one star and button 4
            // means five stars.
            SetupActionEventHandler(act => View.starBtn_0Clicked += act, act => View.starBtn_0Clicked -= act, () => StarClicked(0));
            SetupActionEventHandler(act => View.starBtn_1Clicked += act, act => View.starBtn_1Clicked -= act, () => StarClicked(1));
            SetupActionEventHandler(act => View.starBtn_2Clicked += act, act => View.starBtn_2Clicked -= act, () => StarClicked(2));
            SetupActionEventHandler(act => View.starBtn_3Clicked += act, act => View.starBtn_3Clicked -= act, () => StarClicked(3));
            SetupActionEventHandler(act => View.starBtn_4Clicked += act, act => View.starBtn_4Clicked -= act, () => StarClicked(4));
            SetupActionEventHandler(act => View.CloseBtnClicked += act, act => View.CloseBtnClicked -= act, CloseClicked);
            
            _rateUsClientEvents.TrackStars(RateStarsValue.Displayed);
            
            View.Modes_show();
        }

        private void CloseClicked()
        {
            _rateUsClientEvents.TrackStars(RateStarsValue.Closed);
            // Null, not zero, marks a dismissal, because ratings start at 1.
            Operation.Complete(null);
        }

        private void StarClicked(int starIndex)
        {
            // The index is zero-based, so adding 1 gives the rating: index 2 is reported and
            // returned as 3 stars.
            _rateUsClientEvents.TrackStars(RateStarsValue.Rated, starIndex + 1);
            Operation.Complete(starIndex + 1);
        }
    }
}
