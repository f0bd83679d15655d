/*
 * Shows an inbox item for an XP compensation with the amount and the booster duration, using
 * XpBlastPopupView's duration setup like the XP popup does. Events forward to the base class.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.DoubleXP.UI;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.Features.Compensations.UI
{
    public class InboxCompensationXPView : PopupsCompensationCompensationXPInboxViewBase, IInboxCompensationView, IInBoxItemView
    {
        private SimpleCompensationDTO _gift;

        public InboxCompensationXPView(Node root) : base(root)
        {
        }

        public Vector2D ButtonPosition => OkBtn.GetNodeCenter();

        public SimpleCompensationDTO Gift
        {
            get => _gift;
            set
            {
                _gift = value;
                // Requires at least one gift; only the first is read, for both the amount and the
                // duration.
                _compensationText.Text = value.Gifts[0].Value.Format(2);
                // Falls back to 900000 ms, 15 minutes, as the default when reading durationMs.
                var durationMs = value.Gifts[0].GetGiftParam("durationMs", 900000);
                // Fills the booster time nodes from the duration on every assignment.
                XpBlastPopupView.SetupDuration(TimeSpan.FromMilliseconds(durationMs), _boosterTime, _xPBoosterDuration);
            }
        }
        event Action IInboxCompensationView.CloseBtnClicked
        {
            add => base.CloseBtnClicked += value;
            remove => base.CloseBtnClicked -= value;
        }

        event Action IInboxCompensationView.InfoBtnClicked
        {
            add => base.InfoBtnClicked += value;
            remove => base.InfoBtnClicked -= value;
        }

        public event Action ButtonClicked
        {
            add => base.OkBtnClicked += value;
            remove => base.OkBtnClicked -= value;
        }

        /// <summary>
        /// Stored only; not read here.
        /// </summary>
        public int Priority { get; set; }
    }
}
