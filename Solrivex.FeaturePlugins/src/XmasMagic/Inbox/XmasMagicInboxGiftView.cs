/*
 * Inbox item view for the daily gift. ButtonClicked forwards subscriptions to the base view's
 * OkBtnClicked event, and Priority is a plain settable value.
 */
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.Inbox
{
    public class XmasMagicInboxGiftView : ChristmasMagicItemInboxDailyCompensationViewBase, IXmasMagicInboxView
    {
        public XmasMagicInboxGiftView(Node root) : base(root)
        {
        }

        public event System.Action ButtonClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public int Priority { get; set; }
    }
}
