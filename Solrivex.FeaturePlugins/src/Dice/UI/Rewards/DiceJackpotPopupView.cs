/*
 * View for the jackpot popup that raises Updated once per frame after the base update, which the
 * controller uses to poll its auto-collect deadline.
 */
using System;
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.UI.Rewards
{
    public class DiceJackpotPopupView : DiceWheelJPGameViewBase
    {
        public event Action Updated;

        public DiceJackpotPopupView(Node root) : base(root)
        {
        }
        
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            Updated?.Invoke();
        }
    }
}
