/*
 * Binds two flow action names to operations: "pirates_end_promotion" runs PiratesEndOperation
 * through the OperationAction base, and "pirates.popup" starts PiratesPopupOperation.
 */
namespace Solrivex.FeaturePlugins.Pirates.Actions
{
    using System.Diagnostics.CodeAnalysis;
    using Common.Flows;
    using System.Threading.Tasks;
    using UI;
    using Solrivex.Common;

    [FlowAction("pirates_end_promotion")]
    [SuppressMessage("ReSharper", "once UnusedMember.Global")]
    public class PiratesEndAction : OperationAction<PiratesEndOperation>
    {
    }

    [FlowAction("pirates.popup")]
    public class PiratesMapAction : IFlowAction
    {
        /// <summary>
        /// The task completes when the popup operation finishes.
        /// </summary>
        public async Task Execute(IExecutionEnvironment environment)
        {
            await
                environment.Context.StartOperation<PiratesPopupOperation>()
                    .ConfigureAwait(false);

        }
    }
}
