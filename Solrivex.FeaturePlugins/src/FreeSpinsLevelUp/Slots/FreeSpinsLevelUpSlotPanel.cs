using System;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.BaseViews;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots
{
    /// <summary>
    /// The in-game indicator; OnUpdate is raised once per frame after the base update.
    /// </summary>
    public class FreeSpinsLevelUpSlotPanel : freespins_levelupIndicatorViewBase, IFreeSpinsLevelUpPanel
    {
        public event Action OnUpdate;

        public FreeSpinsLevelUpSlotPanel(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            OnUpdate?.Invoke();
        }
    }
}
