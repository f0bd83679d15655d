/*
 * Holds the prize popup's view. It keeps the feature manager and client properties from
 * construction, while its Update only defers to the chest-reward base view.
 */
using Solrivex.Common.Util;
using Solrivex.Common.Services;
using Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews;
using Solrivex.FeaturePlugins.SnakesAndLadders.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.UI
{
    public class SnakesAndLaddersPrizeView : SnakesAndLaddersPopupsChestRewardViewBase
    {
        private readonly ISnakesAndLaddersManager _featureManager;
        private readonly IClientProperties _clientProperties;

        public SnakesAndLaddersPrizeView(Node root, ISnakesAndLaddersManager featureManager, IClientProperties clientProperties) : base(root)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // No per-frame work is added here; the prize text is set once by the controller.
            base.Update(time, transformModel, customModels);
        }
    }
}
