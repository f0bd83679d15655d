using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.CandylandMagic.UI;

namespace Solrivex.FeaturePlugins.CandylandMagic.Actions
{
    /// <summary>
    /// The end-of-promotion popup, started by the manager's flow when the promotion's time runs
    /// out.
    /// </summary>
    [FlowAction("candyland_magic_end_promotion")]
    public class CandylandMagicEndAction : OperationAction<CandylandMagicEndOperation>
    {
    }
}
