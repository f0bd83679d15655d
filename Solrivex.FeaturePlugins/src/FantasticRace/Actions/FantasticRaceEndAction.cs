/*
 * Binds the fantastic_race_end_promotion flow action to starting FantasticRaceEndOperation.
 */
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.FantasticRace.UI;

namespace Solrivex.FeaturePlugins.FantasticRace.Actions
{
    [FlowAction("fantastic_race_end_promotion")]
    public class FantasticRaceEndAction : OperationAction<FantasticRaceEndOperation>
    {
    }
}
