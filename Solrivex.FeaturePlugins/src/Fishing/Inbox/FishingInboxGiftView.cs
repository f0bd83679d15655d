/*
 * An inbox item view for the fishing gift that exposes the base view's OkBtnClicked as
 * ButtonClicked and adds a settable Priority, so it can serve as an IInBoxItemView.
 */
using System;
using Solrivex.FeaturePlugins.Fishing.BaseViews;
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.Inbox
{
    public class FishingInboxGiftView : FishingItemsInboxDailyCompensationViewBase, IInBoxItemView
    {
        public FishingInboxGiftView(Node root) : base(root)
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
