/*
 * Binds GoldAdventureGameEndPopupOperation to the flow action id goldAdventureGame.endCrmPopup;
 * the generic OperationAction base supplies all behaviour.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.GoldAdventureGame.UI;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.Actions
{
	[FlowAction("goldAdventureGame.endCrmPopup")]
	public class GoldAdventureGameEndPopupAction : OperationAction<GoldAdventureGameEndPopupOperation>
	{
        public GoldAdventureGameEndPopupAction()
        {
        }
    }
}
