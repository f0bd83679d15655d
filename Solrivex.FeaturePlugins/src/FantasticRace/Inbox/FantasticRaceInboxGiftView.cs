/*
 * Scene-backed view for the daily gift inbox item. It exposes the generated base's OkBtnClicked
 * event as the ButtonClicked event that the gift controller subscribes to, and adds a settable
 * Priority.
 */
using System;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.Inbox
{
    public class FantasticRaceInboxGiftView : FantasticRaceItemsInboxDailyCompensationViewBase,
        IFantasticRaceInboxView
    {
        public FantasticRaceInboxGiftView(Node root) : base(root)
        {
        }

        public event Action ButtonClicked
        {
            add { this.OkBtnClicked += value; }
            remove { this.OkBtnClicked -= value; }
        }

        public int Priority { get; set; }
    }
}
