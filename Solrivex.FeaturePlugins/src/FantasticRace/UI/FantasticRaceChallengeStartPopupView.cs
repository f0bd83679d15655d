/*
 * View for the start popup that raises OnUpdate once per scene update, after the base view's own
 * update, which gives the controller a per-frame tick.
 */
using System;
using Solrivex.FeaturePlugins.FantasticRace.BaseViews;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.UI
{
    public class FantasticRaceChallengeStartPopupView : FantasticRacePopupsChallengeLaunchViewBase
    {
        /// <summary>
        /// Starts with an empty handler, so OnUpdate() can be invoked when nothing has subscribed.
        /// </summary>
        public event Action OnUpdate = () => { };

        public FantasticRaceChallengeStartPopupView(Node root) : base(root)
        {
        }

        public override void Update(Pulse.GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            OnUpdate();
        }
    }
}
