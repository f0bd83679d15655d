/*
 * Inbox gift view that exposes the base's OkBtnClicked event under the name ButtonClicked and
 * carries a settable Priority.
 */
using System;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using Solrivex.Features.Inapps.UI;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasInboxGiftView : CIVItemsInboxDailyCompensationViewBase, ICashInVegasInboxView
    {
        public CashInVegasInboxGiftView(Pulse.Scene.Node root) : base(root)
        {
        }

        public event Action ButtonClicked
        {
            // Add and remove forward straight to OkBtnClicked, so the handlers live on the base
            // event.
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public int Priority { get; set; }
    }
}
