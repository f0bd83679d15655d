using System;
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.UI
{
    /// <summary>
    /// Main event popup. It raises OnUpdate once per frame so the controller can keep both timers
    /// current.
    /// </summary>
    public class RubyRushPopupView : RubyRushViewBase
    {
        public event Action OnUpdate = () => { };

        public RubyRushPopupView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            OnUpdate();
        }
    }
}
