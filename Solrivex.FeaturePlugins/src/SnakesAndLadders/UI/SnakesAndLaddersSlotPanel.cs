using System;
using Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    /// <summary>
    /// The event panel in a game; it raises Updated once a frame so the controller keeps the timer
    /// current.
    /// </summary>
    public class SnakesAndLaddersSlotPanel : SnakesAndLadders_panelViewBase
    {
        public event Action Updated = () => { };

        public SnakesAndLaddersSlotPanel(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            Updated();
            base.Update(time, transformModel, customModels);
        }
    }
}
