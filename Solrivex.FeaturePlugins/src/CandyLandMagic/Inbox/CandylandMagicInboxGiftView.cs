/*
 * Inbox view for the daily gift, built on the generated compensation view base. ButtonClicked
 * forwards subscriptions to the base OK button event, and Priority is a plain settable value.
 */
using System;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Solrivex.Features.Inapps.UI;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.Inbox
{
    public class CandylandMagicInboxGiftView : CandylandMagicItemInboxDailyCompensationViewBase, ICandylandMagicInboxView, IInBoxItemView
    {
        public CandylandMagicInboxGiftView(Node root) : base(root)
        {
        }

        public event Action ButtonClicked
        {
            add { OkBtnClicked += value; }
            remove { OkBtnClicked -= value; }
        }

        public int Priority { get; set; }
    }
}
