/*
 * View for the last-round reward popup that raises Updated once per frame after the base update,
 * which the controller uses to poll its auto-close deadline.
 */
using System;
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.UI.Rewards
{
    public class DiceLastRoundRewardView : DicePopupsroundGrandPrizePopupViewBase
    {
        public event Action Updated;

        public DiceLastRoundRewardView(Node root) : base(root)
        {
        }
        
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            Updated?.Invoke();
        }
    }
}
