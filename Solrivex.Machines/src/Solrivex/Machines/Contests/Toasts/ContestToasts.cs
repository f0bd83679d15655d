/*
 * Builds contest toasts and queues them on a shared toast shower. Three toast families (contest
 * ended, friend standing and group contest lost) pass their stored names to a matching ToastsView
 * method when shown. All of them hide through the same contest hide call and return a fixed 4000
 * delay. ContestToasts turns contest events into these toasts: it drops the contest and friend
 * ones while the orientation is portrait, and it queues the booster toasts in every case.
 * FirstTimeToast instead builds a tooltip panel and queues an action toast whose show and hide
 * steps run on the placeholder's game context.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features.Toasts;
using Solrivex.Machines.Contests.Views;
using Solrivex.Network.Api.Contests.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Contests.Toasts
{
    #region Contest

    /// <summary>
    /// Shown for four seconds; can only displace a contest result toast.
    /// </summary>
    public class ContestEndedToast : TemporaryToast, IDisplaceSupport
    {
        /// <summary>
        /// Stored unchanged at construction and passed to the view only when the toast is shown.
        /// </summary>
        private readonly string _contestName;

        public ContestEndedToast(string contestName)
        {
            _contestName = contestName;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ShowContestEndedToast(_contestName);
        }

        protected override void HideToast(ToastsView view)
        {
            // Every contest and friend toast in this file hides through this same view call, so
            // hiding any one of them clears the shared contest toast display.
            view.ToastContests_hide();
        }

        /// <summary>
        /// True only when the other toast is a ContestResultToast, so two contest-ended toasts, or
        /// a contest-ended and a friend toast, never replace one another.
        /// </summary>
        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            return toast is ContestResultToast;
        }

        /// <summary>
        /// The config argument is ignored, so this duration does not follow any configured toast
        /// delay.
        /// </summary>
        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }
    }

    #endregion

    #region Friends

    /// <summary>
    /// Base for friend standing toasts: four seconds, hidden with the shared contest toast state,
    /// and able to replace contest result or contest-ended toasts.
    /// </summary>
    public abstract class ContestFriendToastBase : TemporaryToast, IDisplaceSupport
    {
        /// <summary>
        /// Set only by the constructor, so each friend toast keeps the name it was built with.
        /// </summary>
        public string FriendName { get; private set; }

        protected ContestFriendToastBase(string friendName)
        {
            FriendName = friendName;
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastContests_hide();
        }

        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }

        /// <summary>
        /// A ContestEndedToast or ContestResultToast argument returns true. Any friend toast,
        /// including another of the same subclass, returns false.
        /// </summary>
        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            // Friend toasts never displace each other, so a burst of standing changes shows one
            // after another.
            return toast is ContestResultToast || toast is ContestEndedToast;
        }
    }

    /// <summary>
    /// Each subclass only picks which view method shows the friend name; hide, delay and
    /// displacement come from the base.
    /// </summary>
    public class FriendCatchingUpToast : ContestFriendToastBase
    {
        public FriendCatchingUpToast(string friendName)
            : base(friendName)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ShowContestFriendCatchingUpToast(FriendName);
        }
    }

    public class OutpacedFriendToast : ContestFriendToastBase
    {
        public OutpacedFriendToast(string friendName)
            : base(friendName)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ShowContestOutpacedFriendToast(FriendName);
        }
    }

    public class OutpacedByFriendToast : ContestFriendToastBase
    {
        public OutpacedByFriendToast(string friendName)
            : base(friendName)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ShowContestOutpacedByFriendToast(FriendName);
        }
    }

    public class FriendJoinedToast : ContestFriendToastBase
    {
        public FriendJoinedToast(string friendName)
            : base(friendName)
        {
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ShowContestFriendJoinedToast(FriendName);
        }
    }

    /// <summary>
    /// Only a contest result toast can be displaced by this one.
    /// </summary>
    public class GroupContestLoseToast : TemporaryToast, IDisplaceSupport
    {
        private readonly string _winnersGroup;
        private readonly string _contestName;

        /// <summary>
        /// The contest name comes first here and in the view call below, while the fields are
        /// assigned in the opposite order.
        /// </summary>
        public GroupContestLoseToast(string contestName, string winnersGroup)
        {
            _winnersGroup = winnersGroup;
            _contestName = contestName;
        }

        protected override void ShowToast(ToastsView view)
        {
            view.ShowGroupContestLoseToast(_contestName, _winnersGroup);
        }

        protected override void HideToast(ToastsView view)
        {
            view.ToastContests_hide();
        }

        public bool CanBeDisplaced(IDisplaceSupport toast)
        {
            // Unlike the friend toasts, this one returns false for a ContestEndedToast, so a group
            // loss cannot replace a contest-ended toast.
            return toast is ContestResultToast;
        }

        protected override int GetDelay(ToastConfig config)
        {
            return 4000;
        }
    }

    /// <summary>
    /// Queues contest and booster toasts; contest and friend toasts are skipped in portrait,
    /// booster toasts are queued in any orientation.
    /// </summary>
    public class ContestToasts : IContestToasts
    {
        /// <summary>
        /// Receives every toast built by this class through QueryToast; nothing here shows a toast
        /// directly.
        /// </summary>
        private readonly IToastShower _toastShower;
        /// <summary>
        /// IsPortrait is read again on each event, so a rotation between events changes which later
        /// toasts get queued.
        /// </summary>
        private readonly IOrientationConfiguration _orientationConfiguration;
        /// <summary>
        /// Used only by FirstTimeToast to build the tooltip panel.
        /// </summary>
        private readonly IFeatureTooltipFactory _featureTooltipFactory;

        public ContestToasts(
            IToastShower toastShower, 
            IOrientationConfiguration orientationConfiguration, 
            IFeatureTooltipFactory featureTooltipFactory)
        {
            _toastShower = toastShower;
            _orientationConfiguration = orientationConfiguration;
            _featureTooltipFactory = featureTooltipFactory;
        }

        #region Friends

        public void FriendCatchingUp(ContestUserDTO friend)
        {
            // Portrait layouts get no friend toast, so these events are dropped rather than
            // queued.
            if (!_orientationConfiguration.IsPortrait)
            {
                // The friend's name is read only inside the landscape branch, so in portrait the
                // friend object is never touched.
                var toast = new FriendCatchingUpToast(friend.Name);
                _toastShower.QueryToast(toast);
            }
        }

        public void OutpacedFriend(ContestUserDTO friend)
        {
            if (!_orientationConfiguration.IsPortrait)
            {
                var toast = new OutpacedFriendToast(friend.Name);
                _toastShower.QueryToast(toast);
            }
        }

        public void OutpacedByFriend(ContestUserDTO friend)
        {
            if (!_orientationConfiguration.IsPortrait)
            {
                var toast = new OutpacedByFriendToast(friend.Name);
                _toastShower.QueryToast(toast);
            }
        }

        public void FriendJoined(ContestUserDTO friend)
        {
            if (!_orientationConfiguration.IsPortrait)
            {
                var toast = new FriendJoinedToast(friend.Name);
                _toastShower.QueryToast(toast);
            }
        }

        #endregion

        public void ContestEnded(string contestName)
        {
            // The contest name passes straight through to the toast, which holds it until shown.
            if (!_orientationConfiguration.IsPortrait)
                _toastShower.QueryToast(new ContestEndedToast(contestName));
        }

        public void GroupContestLose(string contestName, string winnersGroup)
        {
            if (!_orientationConfiguration.IsPortrait)
            {
                // Arguments are forwarded in the same order the method received them.
                var toast = new GroupContestLoseToast(contestName, winnersGroup);
                _toastShower.QueryToast(toast);
            }

        }

        /// <summary>
        /// Booster toasts are queued whatever the orientation, unlike the contest and friend ones.
        /// </summary>
        public void ActivateBooster(IBoosterToasts boosterToasts)
        {
            // Each call wraps the given booster toasts object in a new toast instance before
            // queuing it.
            _toastShower.QueryToast(new ActivateBoosterToast(boosterToasts));
        }

        public void ActivateFreeBooster(IBoosterToasts boosterToasts)
        {
            _toastShower.QueryToast(new ActivateFreeBoosterToast(boosterToasts));
        }

        public void BoosterEnded(IBoosterToasts boosterToasts)
        {
            _toastShower.QueryToast(new BoosterEndedToast(boosterToasts));
        }

        public void YouAreClose(IBoosterToasts boosterToasts)
        {
            _toastShower.QueryToast(new YouAreCloseToast(boosterToasts));
        }

        public void WinningTeam(IBoosterToasts boosterToasts)
        {
            _toastShower.QueryToast(new WinningTeamToast(boosterToasts));
        }

        public void LosingTeam(IBoosterToasts boosterToasts)
        {
            _toastShower.QueryToast(new LosingTeamToast(boosterToasts));
        }
        /// <summary>
        /// Queues the first-time booster tooltip when a panel exists for the feature; a null panel
        /// queues nothing.
        /// </summary>
        public void FirstTimeToast(Node viewTooltipPlaceholder)
        {
            // The factory may return null for this feature key, and the null check below handles
            // that case.
            var tooltip = _featureTooltipFactory.CreateTooltipPanelForFeature("CONTEST_BOOSTER_OPEN");
            if (tooltip!=null)
            {
                // Initialized once here, before queuing, so showing only attaches it and sends the
                // show event.
                tooltip.Initialize();
                // Queues a custom toast with a show action, a hide action and a 4000 duration;
                // both actions ignore the toast view and marshal onto the placeholder's game.
                _toastShower.QueryToast(new ActionToast(
                                            toastView => ContextMarshaller.MarshalAsync(viewTooltipPlaceholder.Game, () =>
                                                                                            {
                                                                                                // The same tooltip instance is attached here and
                                                                                                // detached on hide, so the placeholder must still
                                                                                                // exist when the toast is shown.
                                                                                                viewTooltipPlaceholder.AddChild(tooltip);
                                                                                                // The show event goes to the "Modes" node found
                                                                                                // inside the tooltip, not to the panel itself.
                                                                                                tooltip.FindById("Modes").
                                                                                                    SendEvent("show_tooltip");
                                                                                            }),
                                            toastView => ContextMarshaller.MarshalAsync(viewTooltipPlaceholder.Game, () =>
                                                                                            {
                                                                                                // The tooltip is removed only after its hide
                                                                                                // animation completes, so it is not cut off
                                                                                                // mid-animation.
                                                                                                tooltip.FindById("Modes").
                                                                                                    SendEventWithCompleteAction("hide_tooltip", () =>
                                                                                                                                    {
                                                                                                                                        // The removal runs inside the hide completion
                                                                                                                                        // callback, so the tooltip stays attached until the
                                                                                                                                        // hide event completes.
                                                                                                                                        viewTooltipPlaceholder.RemoveChild(tooltip);
                                                                                                                                    });
                                                                                            }),
                                            4000));

            }
        }
    }

    #endregion

}
