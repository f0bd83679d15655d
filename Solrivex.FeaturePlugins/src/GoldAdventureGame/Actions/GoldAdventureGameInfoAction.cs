/*
 * Binds GoldAdventureGameInfoPopupOperation to the flow action id goldAdventureGame.info, adding
 * nothing to the generic OperationAction base.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.GoldAdventureGame.UI;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Actions
{
	[FlowAction("goldAdventureGame.info")]
	public class GoldAdventureGameInfoAction : OperationAction<GoldAdventureGameInfoPopupOperation>
	{
        public GoldAdventureGameInfoAction()
        {
        }
    }
}
