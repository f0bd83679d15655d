/*
 * Lobby panel view that adds a hide call, a collect animation and a per-frame OnUpdate event on
 * top of its base view.
 */
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.CashInVegas.BaseViews;
using System;

namespace Solrivex.FeaturePlugins.CashInVegas.UI
{
    public class CashInVegasLobbyPanel : CIVViewBase, ICashInVegasPanel
    {
        /// <summary>
        /// Starts with an empty handler, so Update can raise it with no subscribers.
        /// </summary>
        public event Action OnUpdate = () => { };

        public CashInVegasLobbyPanel(Pulse.Scene.Node root) : base(root)
        {
        }

        public void Hide()
        {
            btnPanel_hide_anim_maximize_Sync(true);
        }

        public void chips_collect_anim()
        {
            btnAnim_anim();
        }

        public override void Update(Pulse.GameTime time, Pulse.Scene.TransformModel transformModel, Pulse.Scene.ModelCollection customModels)
        {
            // Sent on every Update, before the base class updates.
            ArrowBtn.SendEventIfNeeded("dis");
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    }
}
