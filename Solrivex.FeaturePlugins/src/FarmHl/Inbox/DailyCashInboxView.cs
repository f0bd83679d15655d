/*
 * Inbox view for the daily cash bonus. It exposes the base layout's OK button as the ButtonClicked
 * event the controller listens to, and carries an inbox Priority.
 */
using System;
using Solrivex.FeaturePlugins.FarmHl.BaseViews;
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FarmHl.Inbox
{
    public class DailyCashInboxView : FarmHLItemsInboxDailyCompensationViewBase, IInBoxItemView
    {
        public DailyCashInboxView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Forwards subscriptions straight to OkBtnClicked, so handlers attach to the base view's
        /// button itself.
        /// </summary>
        public event Action ButtonClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public int Priority { get; set; }
    }
}
