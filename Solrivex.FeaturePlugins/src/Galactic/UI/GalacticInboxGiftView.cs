/*
 * Inbox view for the daily chip gift. It exposes the base OK button click as the interface's
 * ButtonClicked event and adds a settable Priority.
 */
using System;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticInboxGiftView : GalacticAdventureItemsInboxDailyCompensationViewBase, IGalacticInboxView
    {

        /// <summary>
        /// Adding or removing a handler passes straight through to OkBtnClicked, so subscribers
        /// attach to the base button event.
        /// </summary>
        public event Action ButtonClicked
        {
            add { OkBtnClicked += value; }
            remove { OkBtnClicked -= value; }
        }

        public int Priority { get; set; }

        public GalacticInboxGiftView(Node root) : base(root) { }
    }
}
