/*
 * Inbox view for the puzzle daily gift, which fits the generated base view to IPuzzleInboxView.
 * ButtonClicked forwards subscriptions to OkBtnClicked, so the controller's handler runs when the
 * OK button is pressed.
 */
using System;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.PersonalOffers.UI;
using JUtil = Solrivex.Common.Util.NumberFormatter;
using Solrivex.FeaturePlugins.PuzzleHl.BaseViews;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
    public class PuzzleHlInboxGiftsView : PuzzleHlItemsInboxDailyCompensationViewBase, IPuzzleInboxView
    {
        public PuzzleHlInboxGiftsView(Pulse.Scene.Node root)
            : base(root)
        {
        }

        public event Action ButtonClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public int Priority { get; set; }
    }
}
