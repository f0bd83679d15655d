/*
 * Static helpers for the Halloween feature: mapping a candy type description to its ChipType
 * index, running the halloween.map flow between game deactivation and reactivation, and ranking a
 * step among steps of its type.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.CashInVegas;
using Solrivex.Network.Api.Cashinvegas.Dto;
using Solrivex.Shared.Utils;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.Halloween.Services
{
    public static class HalloweenExtensions
    {
        /// <summary>
        /// Casts the ChipType found by its description to int.
        /// </summary>
        public static int GetCandyIndex(string candyType)
        {
            return (int)EnumEx.GetValueFromDescription<ChipType>(candyType);
        }

        public static async Task<FlowContext> ShowHeadlineMap(this IFlowCoordinator flowCoordinator)
        {
            return await flowCoordinator
                .ExecuteFlow(new FlowDescription("halloween.map",
                        new FlowActionDescription("halloween.map"))
                    .SetBefore(new FlowActionDescription("DeactivateGame"))
                    .SetAfter(new FlowActionDescription("ActivateGame")))
                .ConfigureAwait(false);
        }

        /// <summary>
        /// Counts earlier steps with the same Type until currentStep is matched by ==. For steps
        /// [A:X, B:Y, C:X], C gives 1, and a step not in the list gives -1.
        /// </summary>
        public static int GetStepIndexByType(this List<CashInVegasStepDTO> steps, CashInVegasStepDTO currentStep)
        {
            int index = 0;

            for (int i = 0; i < steps.Count; i++)
            {
                if (steps[i] == currentStep)
                {
                    return index;
                }

                if (steps[i].Type == currentStep.Type)
                {
                    index++;
                }
            }

            return -1;
        }
    }
}
