/*
 * Shows an XP compensation popup with the amount and also how long the booster lasts, reusing the
 * duration display from XpBlastPopupView. Its events forward to the base class as in the other
 * compensation views.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.DoubleXP.UI;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationXPView : PopupsCompensationCompensationXPViewBase, ICompensationView
    {
        public CompensationXPView(Node root) : base(root)
        {
        }

        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        event Action ICompensationView.OkBtnClicked
        {
            add => base.OkBtnClicked += value;
            remove => base.OkBtnClicked -= value;
        }

        event Action ICompensationView.CloseBtnClicked
        {
            add => base.CloseBtnClicked += value;
            remove => base.CloseBtnClicked -= value;
        }

        public void SetCompensation(SimpleCompensationDTO gift)
        {
            _compensationText.Text = gift.Gifts[0].Value.Format(2);
            // Reads the first gift's durationMs parameter, passing 900000 as the default, which is
            // 15 minutes.
            var durationMs = gift.Gifts[0].GetGiftParam("durationMs", 900000);
            // Hands the duration and both booster-time nodes to the shared XpBlastPopupView
            // routine, so both popups lay out the time the same way.
            XpBlastPopupView.SetupDuration(
                TimeSpan.FromMilliseconds(durationMs),
                _boosterTime,
                _xPBoosterDuration
            );
        }

        public void SetReward(UserRewardDTO reward)
        {
            // Unlike SetCompensation, leaves the booster duration nodes untouched.
            _compensationText.Text = reward.Amount.Value.Format(0);
        }
    }
}
