/*
 * Contest toast announcing that a named contest ended; it closes on the click-detect button and
 * hides through the shared contests hide call.
 */
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Features.Common;
using Pulse;
using Pulse.MVC;
using Pulse.Scene;

namespace Solrivex.Features.Toasts
{
    public class ContestEndedToast : TemporaryToast, IDisplaceSupport
    {
        private readonly string _contestName;
        public ContestEndedToast( string contestName )
        {
            _contestName = contestName;
        }

        protected override IEnumerable<ButtonNode> GetCloseButtons( ToastsView view )
        {
            yield return view.ClickDetectBtn;
        }

        protected override void ShowToast( ToastsView view )
        {
            view.ShowContestEndedToast(_contestName);
        }

        protected override void HideToast( ToastsView view )
        {
            view.ToastContests_hide();
        }

        /// <summary>
        /// Unlike the friend toasts, only ContestResultToast gives true here, so another
        /// contest-ended toast gives false.
        /// </summary>
        public bool CanBeDisplaced( IDisplaceSupport toast )
        {
            return toast is ContestResultToast;
        }

        /// <summary>
        /// Fixed 4000, matching the friend toasts and ignoring the config.
        /// </summary>
        protected override int GetDelay( ToastConfig config )
        {
            return 4000;
        }
    }
}
