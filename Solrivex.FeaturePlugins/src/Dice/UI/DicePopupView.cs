using System;
using Solrivex.FeaturePlugins.Dice.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Dice.UI
{
    /// <summary>
    /// The dice board: 24 sectors around the board, the roll button, the dice and flask counters,
    /// the round and grand prizes, the missions and the tutorial layer. Raises OnUpdate once a
    /// frame for the timers.
    /// </summary>
    public class DicePopupView : DiceMainPageViewBase
    {
        public event Action OnUpdate = () => { };

        public DicePopupView(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            OnUpdate();
        }
    }
}
