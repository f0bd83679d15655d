using System;
using Solrivex.FeaturePlugins.XmasMagic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.UI
{
    /// <summary>
    /// The holiday map popup: the three maps, the play button with the snowflakes held, the timer,
    /// the grand prize and the snowflakes offer. PiggyBank is the piggy bank button, set only
    /// while the piggy is on. It raises OnUpdate once per frame so the controller can keep the
    /// timer current.
    /// </summary>
    public class XmasMagicPopupView : ChristmasMagicViewBase
    {
        public event Action OnUpdate = () => { };

        public ChristmasMagicPiggyBtnViewBase PiggyBank { get; set; }

        public XmasMagicPopupView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            OnUpdate();
        }
    }
}
