/*
 * Fills the main page of the profile popup: the user's name and info, a VIP club panel, and the
 * invite button that opens the share sheet. SetParentController must be called before
 * initialization, because UpdateUserInfo reads the parent's ProfileResponse. UpdateVip picks one
 * of three panel layouts. It also passes itself to the view as a callback while a promotion is
 * shown, so the view can run the selection again.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Features.Profile.ClientEvents;
using Solrivex.Features.ShareSheet.ClientEvents;
using Solrivex.Features.ShareSheet.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.Profile.UI
{
    internal class ProfileMainPageController : OperationControllerBase<ProfilePopupOperation, ProfilePopupView>
    {
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IVipManager _vipManager;
        private readonly IShareSheetService _shareSheetService;
        private readonly IProfileClientEvents _profileClientEvents;
        /// <summary>
        /// Stays null until SetParentController is called. UpdateUserInfo dereferences it without a
        /// check.
        /// </summary>
        private ProfilePopupController _parentController = null;

        public ProfileMainPageController(ProfilePopupView view, ProfilePopupOperation operation,
            IUserInfoHolder userInfoHolder, IVipManager vipManager, IShareSheetService shareSheetService,
            IProfileClientEvents profileClientEvents)
            : base(view, operation)
        {
            _userInfoHolder = userInfoHolder;
            _vipManager = vipManager;
            _shareSheetService = shareSheetService;
            _profileClientEvents = profileClientEvents;
        }

        protected override async Task OnInitializeAsync()
        {
            View.FBInviteBtnClicked += InviteFriendsClicked;
            UpdateView();
        }

        private void UpdateView()
        {
            UpdateVip();
            UpdateUserInfo();
        }

        public void SetParentController(ProfilePopupController parentController)
        {
            _parentController = parentController;
        }

        public void UpdateUserInfo()
        {
            View.SetUser(_parentController.ProfileResponse.FullName, _userInfoHolder.User);
        }

        public void UpdateVip()
        {
            // Chooses the panel. An active tier-up promotion takes precedence. Without one, the
            // highest tier gets the wof panel and every other tier gets the default panel with its
            // tier and points.
            var vipPromotion = _vipManager.GetPromotion(PromotionType.TierUp);
            if (vipPromotion == null)
            {
                if (_vipManager.IsHighestTier)
                {
                    View.PanelVipClub_wof();
                    // The widget state event is "on" when the real tier index counts as a VIP
                    // tier, and "off" otherwise.
                    var wofTierWidgetsVisible = _vipManager.GetIsVipTier(_vipManager.RealTierIndex);
                    View.WofTierVIPtierStates.SendEventIfNeeded(wofTierWidgetsVisible ? "on" : "off");
                }
                else
                {
                    View.PanelVipClub_default();
                    View.SetCurrentTier(_vipManager.CurTierPoints.TierIndex(), false);
                    // A null contribution balance is shown as 0 points.
                    View.SetPoints(_userInfoHolder.User.ContributionBalance ?? 0, _vipManager.CurTierPoints, _vipManager.NextTierPoints);
                }
            }
            else
            {
                View.PanelVipClub_promotion();
                // The end time is the manager's UpdateTime plus the remaining milliseconds. For
                // example, a TimeToEnd of 60000 gives one minute after UpdateTime, and a null
                // TimeToEnd gives UpdateTime itself.
                var endTime = _vipManager.UpdateTime.AddMilliseconds(vipPromotion.TimeToEnd ?? 0);
                // Passing UpdateVip itself lets the view re-run the panel selection later.
                View.SetPromotionTier(_vipManager.RealTierIndex, endTime, UpdateVip);
            }
        }

        protected override void OnStop()
        {
            base.OnStop();
            View.FBInviteBtnClicked -= InviteFriendsClicked;
        }

        /// <summary>
        /// The click is tracked before sharing starts. The using block disposes the spinner when
        /// Share completes or throws. ConfigureAwait(true) resumes on the captured context.
        /// </summary>
        private async void InviteFriendsClicked()
        {
            _profileClientEvents.TrackProfilePopup(ProfileEventValue.FbInvite);

            using (Operation.Context.ViewContext.SpinningSection())
            {
                await _shareSheetService.Share(SharingInitiator.Settings).ConfigureAwait(true);
            }
        }
    }
}
