/*
 * Contest toasts about a single friend. A shared base stores the friend name, closes on the
 * click-detect button, hides through the contests hide call, uses a fixed delay and answers
 * CanBeDisplaced for contest result and ended toasts. Four subclasses each show one friend
 * message.
 */
using System.Collections.Generic;
using Solrivex.Common.Analytics;
using Solrivex.Features.Common;
using Pulse;
using Pulse.MVC;
using Pulse.Scene;

namespace Solrivex.Features.Toasts
{
    public abstract class ContestFriendToastBase : TemporaryToast, IDisplaceSupport
    {
        protected ContestFriendToastBase( string friendName )
        {
            FriendName = friendName;
        }

        protected override IEnumerable<ButtonNode> GetCloseButtons( ToastsView view )
        {
            yield return view.ClickDetectBtn;
        }

        public string FriendName { get; private set; }

        protected override void HideToast( ToastsView view )
        {
            view.ToastContests_hide();
        }

        /// <summary>
        /// Ignores the config and always returns 4000, so every friend toast uses the same delay.
        /// </summary>
        protected override int GetDelay( ToastConfig config )
        {
            return 4000;
        }

        /// <summary>
        /// True only for ContestResultToast or ContestEndedToast; any other toast, including
        /// another friend toast, gives false.
        /// </summary>
        public bool CanBeDisplaced( IDisplaceSupport toast )
        {
            return toast is ContestResultToast || toast is ContestEndedToast;
        }
    }

    /// <summary>
    /// Each subclass only picks the view call that shows its message with the stored friend name.
    /// </summary>
    public class FriendCatchingUpToast : ContestFriendToastBase
    {
        public FriendCatchingUpToast( string friendName ) : base( friendName )
        {
        }

        protected override void ShowToast( ToastsView view )
        {
            view.ShowContestFriendCatchingUpToast(FriendName);
        }
    }


    public class FriendJoinedToast : ContestFriendToastBase
    {
        public FriendJoinedToast( string friendName ) : base( friendName )
        {
        }

        protected override void ShowToast( ToastsView view )
        {
            view.ShowContestFriendJoinedToast(FriendName);
        }
    }


    public class OutpacedByFriendToast : ContestFriendToastBase
    {
        public OutpacedByFriendToast( string friendName ) : base( friendName )
        {
        }

        protected override void ShowToast( ToastsView view )
        {
            view.ShowContestOutpacedByFriendToast(FriendName);
        }
    }

    public class OutpacedFriendToast : ContestFriendToastBase
    {
        public OutpacedFriendToast( string friendName ) : base( friendName )
        {
        }

        protected override void ShowToast( ToastsView view )
        {
            view.ShowContestOutpacedFriendToast(FriendName);
        }
    }

}
