/*
 * Plugs the gold adventure game into the shared force-init base action by supplying its feature
 * name and the client property the base checks. It also names the board-game flow action as the
 * next step.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.ChooseCrm.Actions;
using Solrivex.Features.FeatureSystem;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Actions
{
    [FlowAction("goldAdventureGame.forceInit")]
    public class ForceInitGoldAdventureAction : ForceInitActionBase
    {
        public ForceInitGoldAdventureAction(IClientProperties clientProperties, IFeatureFactory featureFactory)
            : base(clientProperties, featureFactory)
        {
        }

        protected override string FeatureName => "GoldAdventureGame";
        protected override string FeatureCheckerPropertyName => "features.goldAdventureGame.enabled";
        
        /// <summary>
        /// The id matches the FlowAction attribute on GoldAdventureGameShowBoardAction, so that
        /// action is described as the next step.
        /// </summary>
        public override FlowActionDescription GetNextActionDescription()
        {
            return new FlowActionDescription("goldAdventureGame.boardGame");
        }
    }
}
