/*
 * Shows a temporary toast for a finished challenge and keeps it up for a fixed delay. ShowToast
 * attaches the caller's tap handler to the view's challenges button and plays the finished
 * animation. HideToast detaches the handler and plays the hide animation, so the handler is
 * attached only while the toast is shown. Only another toast of this same type can displace it.
 */
using System;
using System.Collections.Generic;
using Solrivex.Features.Toasts;
using Pulse.Scene;

namespace Solrivex.Features.Challenges.UI
{
    public class TaskCompletedToast : TemporaryToast, IDisplaceSupport
    {
        private readonly Action _tapHandler;

        public TaskCompletedToast(Action tapHandler)
        {
            _tapHandler = tapHandler;
        }

        protected override int GetDelay(ToastConfig config)
        {
            // 4*1000 gives 4000. The config argument is not read, so every instance returns the
            // same delay.
            return 4*1000;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ChallengesBtnClicked += _tapHandler;
            view.ToastChallenge_challenge_finished();
        }

        protected override void HideToast(ToastsView view)
        {
            view.ChallengesBtnClicked -= _tapHandler;
            view.ToastChallenge_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            // Any other TaskCompletedToast can displace this one, and no other IDisplaceSupport
            // type can.
            return toast is TaskCompletedToast;
        }

        /// <summary>
        /// Both the close button and the challenge button count as close buttons.
        /// </summary>
        protected override IEnumerable<ButtonNode> GetCloseButtons(ToastsView view)
        {
            yield return view.ChallengeCloseBtn;
            yield return view.ChallengeBtn;
        }
    }
}
