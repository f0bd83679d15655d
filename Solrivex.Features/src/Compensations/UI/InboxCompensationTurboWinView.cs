/*
 * Shows an inbox item whose text is built from the first gift's JSON parameters rather than its
 * value. CurrencyParams is deserialized into CompensationTurboWinParams, and its multiplier and
 * duration fill the placeholders of the label's existing text. Events forward to the base class.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Util;
using Newtonsoft.Json;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.Features.Compensations.UI
{
    public class InboxCompensationTurboWinView : PopupsCompensationCompensationTurboWinInboxViewBase, IInboxCompensationView, IInBoxItemView
    {
        private SimpleCompensationDTO _gift;

        public InboxCompensationTurboWinView(Node root) : base(root)
        {
        }

        public Vector2D ButtonPosition => OkBtn.GetNodeCenter();

        public SimpleCompensationDTO Gift
        {
            get => _gift;
            set
            {
                _gift = value;
                // CurrencyParams must hold JSON for CompensationTurboWinParams; a null string
                // makes JsonConvert throw.
                var compensationTurboWinParams = JsonConvert.DeserializeObject<CompensationTurboWinParams>(_gift.Gifts[0].CurrencyParams);
                // The label's current text is the format template and is overwritten with the
                // result, so only the first Gift assignment on a view finds placeholders to fill.
                // The multiplier is formatted with 2, and the minutes go in as they are.
                _fSCountText.Text = string.Format(_fSCountText.Text, compensationTurboWinParams.MultiplierInPercents.Format(2), compensationTurboWinParams.DurationInMinutes);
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
        /// Stored only; not read in this class.
        /// </summary>
        public int Priority { get; set; }
    }
}
