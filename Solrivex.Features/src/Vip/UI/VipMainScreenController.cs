/*
 * Runs the VIP main screen. Initialization wires the close, benefits, FAQ and unlock buttons,
 * fills in progress from the user's contribution balance and tier points, updates the last-shown
 * points and tracks the display. Benefits and FAQ open the profile popup in different view modes.
 * Unlock runs a child operation, and if it returns Ok, the screen refreshes and the tier-up
 * trigger fires. OnStart starts the view animation if needed, and OnStop tracks the close and
 * removes the close handler.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Profile.UI;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.Vip.ClientEvents;
using Solrivex.Features.Vip.Services;
using MetroLog;

namespace Solrivex.Features.Vip.UI
{
	using PopupViewFactory = Func<VipMainScreenView>;
    using PopupPresenterFactory = Func<VipMainScreenOperation, VipMainScreenView, VipMainScreenController>;

    public class VipMainScreenController : OperationControllerBase<VipMainScreenOperation, VipMainScreenView>
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("VipMainScreenController");

        private readonly IVipClientEvents _vipClientEvents;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IVipManager _vipManager;
        private readonly ITriggerHandler _triggerHandler;

        public VipMainScreenController(VipMainScreenView view, VipMainScreenOperation operation,
            IVipClientEvents vipClientEvents, IUserInfoHolder userInfoHolder, IVipManager vipManager, ITriggerHandler triggerHandler)
            : base(view, operation)
		{
            _vipClientEvents = vipClientEvents;
            _userInfoHolder = userInfoHolder;
            _vipManager = vipManager;
            _triggerHandler = triggerHandler;
        }

		protected override void OnInitialize()
		{
			View.CloseBtnClicked += CloseClicked;
		    SetupEventHandler(act=> View.ViewBenefitsBtnClicked+=act, act => View.ViewBenefitsBtnClicked-=act, ViewBenefits);
		    SetupEventHandler(act=> View.FAQBtnClicked+=act, act => View.FAQBtnClicked-=act, FaqClicked);
		    SetupEventHandler(act=> View.UnlockForBtnClicked+=act, act => View.UnlockForBtnClicked-=act, UnlockClicked);
            // UpdateView reads GetLastShownPoints before UpdateLastShowPoints is called on the
            // next line.
            UpdateView();
            _vipManager.UpdateLastShowPoints();
            _vipClientEvents.TrackMainPopup(VipPopupEventValue.Displayed);
		}

        private void UpdateView()
        {
            Log.Info("Update main screen view");
            View.SetCurrentTier(_vipManager.CurTierPoints.TierIndex());
            var points = _userInfoHolder.User.ContributionBalance.GetValueOrDefault();
            var curTierPoints = _vipManager.CurTierPoints;
            var start = curTierPoints.Start.GetValueOrDefault();
            // The progress range ends at the next tier's start when there is a next tier, and at
            // the current tier's end otherwise. Missing values count as 0.
            var end = _vipManager.NextTierPoints?.Start.GetValueOrDefault() ??curTierPoints.End.GetValueOrDefault();
            // For example, with start 1000, end 2000 and 1600 points, progress is 60. A
            // RequiredPercentage of 50 then makes unlock available. Without UnlockInfo, unlock is
            // never available.
            var isUnlockAvailable = curTierPoints.UnlockInfo != null &&
                                   curTierPoints.UnlockInfo.RequiredPercentage.GetValueOrDefault() <=
                                   100d * (points - start) / (end - start);
            View.SetContributionProgress(points, curTierPoints, _vipManager.NextTierPoints, _vipManager.GetLastShownPoints(),isUnlockAvailable);
            if (isUnlockAvailable)
            {
                _vipClientEvents.TrackUnlockButton(UnlockButtonEventValue.Displayed);
            }
        }

        private async Task UnlockClicked()
        {
            _vipClientEvents.TrackUnlockButton(UnlockButtonEventValue.Clicked);
            var op = await Operation.Context.StartChildOperation<UnlockTierOperation>().ConfigureAwait(false);
            // The result is read only when the child operation completed. Any other outcome is
            // tracked as the unlock popup closing.
            if (op.IsCompleted && op.ResultTask.Result == OkCancelResult.Ok)
            {
                // The animation is stopped before the view is refilled with the new tier's values.
                View.StopAnim();
                UpdateView();
                await _triggerHandler.HandleTrigger(Triggers.Services.Trigger.VipTierUp).ConfigureAwait(false);
            }
            else
            {
                _vipClientEvents.TrackUnlockButton(UnlockButtonEventValue.Closed);
            }
        }


        protected override void OnStart()
		{
            View.StartAnimIfNeeded();
		}

		private async Task FaqClicked()
		{
			await Operation.Context.StartChildOperation<ProfilePopupOperation>(ProfileViewMode.BenefitsFAQ).ConfigureAwait(false);
        }

        private async Task ViewBenefits()
        {
            await Operation.Context.StartChildOperation<ProfilePopupOperation>(ProfileViewMode.BenefitsTable).ConfigureAwait(false);
        }
        
		private void CloseClicked()
		{
			Operation.Complete(VoidType.Value);
		}

	    protected override void OnStop()
	    {
	        _vipClientEvents.TrackMainPopup(VipPopupEventValue.Closed);
	        View.CloseBtnClicked -= CloseClicked;
        }
	}
}
