/*
 * Lobby panel for the race that can hide itself and raises OnUpdate after each frame's update.
 */
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceLobbyPanel : FantasticRace_panelViewBase, IFantasticRacePanel
    {
        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check.
        /// </summary>
        public event Action OnUpdate = delegate
        {
        };

        public FantasticRaceLobbyPanel(Node root) : base(root)
        {
        }

        public void Hide()
        {
            Hidden = true;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Sends "hide" to the arrow button on every update, before the base update runs.
            ArrowBtn.SendEventIfNeeded("hide");
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    }
}
