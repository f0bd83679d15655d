using System;
using Solrivex.FeaturePlugins.CandylandMagic.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.UI
{
    /// <summary>
    /// The candy map popup: the three maps, the play button with the chips held, the timer, the
    /// grand prize and the chips offer. It raises OnUpdate once per frame so the controller can
    /// keep the timer current.
    /// </summary>
    public class CandylandMagicPopupView : CandylandMagicViewBase
    {
        public event Action OnUpdate = () => { };

        public CandylandMagicPopupView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            OnUpdate();
        }
    }
}
