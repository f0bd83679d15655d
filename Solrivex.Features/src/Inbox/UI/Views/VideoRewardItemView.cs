/*
 * Inbox item view for a video reward. It hides the close button on initialize, yet exposes that
 * button's click as ButtonClicked, and forwards WatchButtonClicked to the base event. It holds a
 * settable Priority and shows the coin amount with two decimals.
 */
using System;

using Solrivex.BaseViews;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;


namespace Solrivex.Features.Inbox.UI.Views
{
    public class VideoRewardItemView: LobbyVideoRewardItemViewBase, IVideoRewardItemView, IInBoxItemView
    {
        public VideoRewardItemView(Node root)
            : base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            CloseBtn_hide();
        }

        /// <summary>
        /// Handlers attached here go to CloseBtnClicked, the button that OnInitialize hides.
        /// </summary>
        public event Action ButtonClicked
        {
            add => CloseBtnClicked += value;
            remove => CloseBtnClicked -= value;
        }

        event Action IVideoRewardItemView.WatchButtonClicked
        {
            add => base.WatchButtonClicked += value;
            remove => base.WatchButtonClicked -= value;
        }

        public int Priority { get; set; }

        /// <summary>
        /// The amount is written to PrizeTxt with 2 as the precision argument.
        /// </summary>
        public void SetAmountsGCoins(double amountCoins)
        {
            PrizeTxt.Text = NumberFormatter.Format(amountCoins, 2);
        }
    }
}
