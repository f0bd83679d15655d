/*
 * Turbo compensation popup view. SetCompensation parses the first gift's CurrencyParams JSON into
 * CompensationTurboWinParams and shows its duration in minutes and its boost percent, while
 * SetReward puts the reward amount in the boost text.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Newtonsoft.Json;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Compensations.UI
{
    public class CompensationTurboWinView : PopupsCompensationCompensationTurboWinViewBase, ICompensationView
    {
        public CompensationTurboWinView(Node root) : base(root)
        {
        }

        public Vector2D ButtonPosition => _okBtn.GetNodeCenter();

        public void SetCompensation(SimpleCompensationDTO gift)
        {
            // Newtonsoft matches JSON property names to DurationSeconds and Multiplier without
            // regard to case.
            var param = JsonConvert.DeserializeObject<CompensationTurboWinParams>(gift.Gifts[0].CurrencyParams);

            _timerTxt.Text = param.DurationInMinutes.ToString();
            _boostTxt.Text = param.MultiplierInPercents.Format(2);
        }

        public void SetReward(UserRewardDTO reward)
        {
            // Amount.Value throws InvalidOperationException when the reward has no Amount.
            _boostTxt.Text = reward.Amount.Value.Format(0);
        }

        event Action ICompensationView.OkBtnClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        event Action ICompensationView.CloseBtnClicked
        {
            add => CloseBtnClicked += value;
            remove => CloseBtnClicked -= value;
        }
    }

    public class CompensationTurboWinParams
    {
        public int DurationSeconds { get; set; }

        public double Multiplier { get; set; }

        /// <summary>
        /// Integer division drops the remainder: 90 seconds shows 1 and 59 shows 0.
        /// </summary>
        public int DurationInMinutes => DurationSeconds / 60;

        /// <summary>
        /// The multiplier is a factor over the base: 1.5 gives 50, 2.0 gives 100 and 1.0 gives 0.
        /// </summary>
        public double MultiplierInPercents => Multiplier * 100 - 100;
    }
}
