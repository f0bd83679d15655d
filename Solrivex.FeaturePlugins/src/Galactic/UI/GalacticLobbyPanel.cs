/*
 * Lobby panel view for the Galactic feature. It hides itself through its base hide mode and raises
 * OnUpdate once per frame. This happens after it sends an event to the arrow button and runs the
 * base update.
 */
using Pulse.Scene;
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Galactic.BaseViews;
using Pulse;

namespace Solrivex.FeaturePlugins.Galactic.UI
{
    public class GalacticLobbyPanel : GalacticAdventure_panelViewBase, IGalacticPanel
    {
        /// <summary>
        /// Starts as an empty delegate, so Update can call it with no null check.
        /// </summary>
        public event Action OnUpdate = () => { };

        public GalacticLobbyPanel(Node root) : base(root)
        {
        }
        
        public void Hide()
        {
            Modes_hide_Sync(true);
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Runs on every frame, before the base update.
            ArrowBtn.SendEventIfNeeded("dis");
            base.Update(time, transformModel, customModels);
            // Fires after the base update, so subscribers see the state updated for this frame.
            OnUpdate();
        }
    }
}
