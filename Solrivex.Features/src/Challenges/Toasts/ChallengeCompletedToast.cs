/*
 * Six temporary challenge toasts. Each switches the shared ToastsView into its own state in
 * ShowToast and back out in HideToast, and each returns a fixed delay of 4000 whatever the config.
 * Toasts built with a tap handler attach it to the view's clickDetectBtnClicked when shown and
 * detach it when hidden, so the two must stay paired or handlers pile up on the view.
 * CanBeDisplaced matches one runtime type per toast: TaskCompletedToast for the almost-done and
 * challenge-completed toasts, and the toast's own type for the other four.
 */
using System;
using Solrivex.Features.Toasts;

namespace Solrivex.Features.Challenges.Toasts
{
    /// <summary>
    /// Has no tap handler and uses the ToastSituations view states rather than the ToastChallenge
    /// ones, including its own hide call.
    /// </summary>
    public class TaskAlmostDoneToast : TemporaryToast, IDisplaceSupport
    {
        protected override void ShowToast(ToastsView view)
        {
            view.ToastSituations_challenge_almost_done();
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastSituations_hide();
        }

        /// <summary>
        /// The config argument is ignored, so this toast's timing cannot be changed through
        /// ToastConfig.
        /// </summary>
        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            // The "is" check accepts TaskCompletedToast and any subclass of it; every other toast
            // returns false.
            return toast is TaskCompletedToast;
        }
    }

    public class ChallengeCompletedToast : TemporaryToast, IDisplaceSupport
    {
        /// <summary>
        /// The same delegate instance is added on show and removed on hide; removing an equal
        /// delegate is what lets the -= in HideToast find it.
        /// </summary>
        private readonly Action _tapHandler;

        public ChallengeCompletedToast(Action tapHandler)
        {
            _tapHandler = tapHandler;
        }

        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }

        protected override void ShowToast(ToastsView view)
        {
            // Subscribing before the view state changes means a tap during the show animation
            // already reaches the handler.
            view.clickDetectBtnClicked += _tapHandler;

            view.ToastChallenge_challenge_finished();
        }

        protected override void HideToast(ToastsView view)
        {
            // Without this removal, taps on later toasts using the same view would still call this
            // handler.
            view.clickDetectBtnClicked -= _tapHandler;

            view.ToastChallenge_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            return toast is TaskCompletedToast;
        }
    }

    public class ChallengeEndingToast : TemporaryToast, IDisplaceSupport
    {
        private readonly Action _tapHandler;
        /// <summary>
        /// Passed to the view unchanged; no range check is made here.
        /// </summary>
        private readonly int _minutesLeft;

        public ChallengeEndingToast(Action tapHandler, int minutesLeft)
        {
            _tapHandler = tapHandler;
            _minutesLeft = minutesLeft;
        }

        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.clickDetectBtnClicked += _tapHandler;
            // The minutes value is set before switching to the time-running-out state, so that
            // state shows the current count.
            view.SetChallengeMinutesLeft(_minutesLeft);
            view.ToastChallenge_time_running_out();
        }

        protected override void HideToast(ToastsView view)
        {
            view.clickDetectBtnClicked -= _tapHandler;

            view.ToastChallenge_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            // Matches only another ChallengeEndingToast, for example one carrying a newer minutes
            // count.
            return toast is ChallengeEndingToast;
        }
    }

    /// <summary>
    /// Has no tap handler, so taps while it is visible invoke nothing from this toast.
    /// </summary>
    public class ChallengeNotAwailableToast : TemporaryToast, IDisplaceSupport
    {
        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ToastChallenge_coming_soon();
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastChallenge_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            return toast is ChallengeNotAwailableToast;
        }
    }

    public class ChallengeStartedToast : TemporaryToast, IDisplaceSupport
    {
        private readonly Action _tapHandler;

        public ChallengeStartedToast(Action tapHandler)
        {
            _tapHandler = tapHandler;
        }

        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.clickDetectBtnClicked += _tapHandler;
            view.ToastChallenge_new_challenge();
        }

        protected override void HideToast(ToastsView view)
        {
            view.clickDetectBtnClicked -= _tapHandler;
            view.ToastChallenge_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            // Matches only another ChallengeStartedToast.
            return toast is ChallengeStartedToast;
        }
    }

    public class TaskCompletedToast : TemporaryToast, IDisplaceSupport
    {
        private readonly Action _tapHandler;

        public TaskCompletedToast(Action tapHandler)
        {
            _tapHandler = tapHandler;
        }

        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.clickDetectBtnClicked += _tapHandler;

            view.ToastChallenge_challenge_step_finished();
        }

        protected override void HideToast(ToastsView view)
        {
            // Without this removal, taps on later toasts using the same view would still call this
            // handler.
            view.clickDetectBtnClicked -= _tapHandler;

            view.ToastChallenge_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            // Matches only another TaskCompletedToast.
            return toast is TaskCompletedToast;
        }
    }
}
