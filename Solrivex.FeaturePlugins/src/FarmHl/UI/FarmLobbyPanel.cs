/*
 * Lobby panel view that raises OnUpdate on every Update call, after the base update, so
 * subscribers can refresh the panel each frame.
 */
using System;
using Solrivex.FeaturePlugins.FarmHl.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FarmHl.UI
{
    public class FarmLobbyPanel : FarmHL_panelViewBase, IFarmPanel
    {
        /// <summary>
        /// Starts as an empty delegate, so Update can raise it without a null check.
        /// </summary>
        public event Action OnUpdate = () => {};
        
        public FarmLobbyPanel(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            
            OnUpdate();
        }
    }
}
