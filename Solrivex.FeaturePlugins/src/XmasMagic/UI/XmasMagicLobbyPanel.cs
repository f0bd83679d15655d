/*
 * Lobby panel view that raises OnUpdate after each frame's base update, so listeners run after the
 * panel has updated.
 */
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Solrivex.Common.Util;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    public class XmasMagicLobbyPanel : ChristmasMagic_panelViewBase, IXmasMagicPanel
    {
        /// <summary>
        /// Starting with an empty handler lets Update invoke the event without a null check.
        /// </summary>
        public event Action OnUpdate = () => { };

        public XmasMagicLobbyPanel(Node root) : base(root)
        {
        }

        public void Hide()
        {
            Hidden = true;
        }

        public override void Update(Pulse.GameTime time, TransformModel transformModel, ModelCollection customModels)
        {

            ArrowBtn.SendEventIfNeeded("dis");

            base.Update(time, transformModel, customModels);
            OnUpdate.Invoke();
        }
    }
}
