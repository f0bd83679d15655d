using System;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    /// <summary>
    /// The race's main screen: the envelope buttons, the continent map holders, the timer and
    /// the grand prize. Raises OnUpdate once a frame for the timer.
    /// </summary>
    public class FantasticRacePopupView : FantasticRaceUIViewBase
    {
        public event Action OnUpdate = () => { };

        public FantasticRacePopupView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    }
}
