/*
 * Inbox row view whose ButtonClicked forwards add and remove to the base view's OkBtnClicked, so
 * subscribers are called by the OK button.
 */
using System;
using Solrivex.FeaturePlugins.Pirates.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.UI
{
    public class PiratesInboxGiftView : RedBeardTreasureItemsInboxDailyViewBase, IPiratesInboxView
    {
        public event Action ButtonClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public int Priority { get; set; }

        public PiratesInboxGiftView(Node root) : base(root)
        {
        }
    }
}
