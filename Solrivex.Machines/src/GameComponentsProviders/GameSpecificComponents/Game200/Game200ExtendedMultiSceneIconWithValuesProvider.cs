/*
 * Narrows the base provider's symbol groups to one group per first position. Final groups are
 * dropped and other non-watermark groups are kept. A Watermark group is added only where no kept
 * group already starts.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Pulse;
using ReelEngine.GameConfig;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game200
{
    internal class Game200ExtendedMultiSceneIconWithValuesProvider: ExtendedMultiSceneIconWithValuesProvider
    {
        public Game200ExtendedMultiSceneIconWithValuesProvider(ServiceContainer container) : 
            base(container)
        {
        }

        protected override IEnumerable<SpecialSymbolGroup> GetGroups(IIconWithValuesConfig currentConfig)
        {
            // ToDictionary throws if two kept groups share a FirstPosition. Each position may
            // therefore start at most one non-watermark group, and separately at most one
            // watermark group.
            var normalGroups = base.GetGroups(currentConfig)
                .Where(group => group.SubType != Game200Constants.WatermarkPrize && group.SubType != Game200Constants.FinalPrize).
                ToDictionary(group => group.FirstPosition);

            var watermarks = base.GetGroups(currentConfig)
                .Where(group => group.SubType == Game200Constants.WatermarkPrize).
                ToDictionary(group => group.FirstPosition);

            // Example: normal groups at 3 and 8 and watermarks at 3 and 11 give the normal group
            // at 3, the normal group at 8 and the watermark at 11.
            foreach (var key in watermarks.Keys)
            {
                if (normalGroups.ContainsKey(key))
                {
                    continue;
                }

                normalGroups[key] = watermarks[key];
            }

            return normalGroups.Values;
        }
    }
}
