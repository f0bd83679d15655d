using System;
using Solrivex.BaseViews.Panels.Sweepstakes;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SpinnerWinner.UI
{
    /// <summary>
    /// The campaign panel in a game; it raises Updated once a frame so the controller keeps the
    /// timer current.
    /// </summary>
    public class SpinnerWinnerSlotPanel : PanelsSweepstakesSweepstakesV2ViewBase
    {
        public event Action Updated = () => { };

        public SpinnerWinnerSlotPanel(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            Updated();
            base.Update(time, transformModel, customModels);
        }
    }
}
