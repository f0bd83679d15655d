/*
 * Panel view for the level-up challenge, drawn at draw order 1001. After each base Update it
 * raises OnUpdate, which the sub-controller uses as its per-frame tick.
 */
using Solrivex.BaseViews.Panels.LevelUpChallenge;
using Pulse;
using Pulse.Scene;
using System;

namespace Solrivex.Features.LevelUpChallenge.UI
{
    public class LevelUpChallengeView : PanelsLevelUpChallengeLevelUpChallengeViewBase
    {
        public event Action OnUpdate = () => { };

        public LevelUpChallengeView(Node root)
            : base(root)
        {
            DrawOrder = 1001;
        }

        public override void Update(GameTime time, TransformModel transformModel,
            Pulse.Scene.ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    }
}
