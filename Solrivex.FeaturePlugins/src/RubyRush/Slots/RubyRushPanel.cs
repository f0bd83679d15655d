using System;
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.Slots
{
    /// <summary>
    /// Slot-screen panel of the event. It raises OnUpdate once per frame so the controller can
    /// keep the missions timer current.
    /// </summary>
    public class RubyRushPanel : RubyRush_PanelViewBase
    {
        public event Action OnUpdate = () => { };

        public bool IsMinimized { get; private set; }

        public RubyRushPanel(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            OnUpdate();
        }

        public void Minimize()
        {
            IsMinimized = true;
            btnPanel_minimize();
        }

        public void Maximize()
        {
            IsMinimized = false;
            btnPanel_maximize();
        }
    }
}
