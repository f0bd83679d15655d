/*
 * Formats Game180 icon values as text rounded to one decimal.
 */
using System;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using System.Globalization;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.IconsWithValues
{
    public class Game180MultiSceneIconValuesSystems : MultiSceneIconValuesSystems
    {
        public Game180MultiSceneIconValuesSystems(ServiceContainer container) : base(container)
        {
        }

        /// <summary>
        /// A missing NumberValue prints as 0. Invariant culture keeps the dot separator, and whole
        /// results drop the decimal, so 12.34 gives 12.3 and 5.0 gives 5.
        /// </summary>
        protected override string FormatValue(MultiSceneIconValueDescription description)
        {
            return Math.Round(
                description
                    .NumberValue
                    .GetValueOrDefault(),
                    1)
                .ToString(CultureInfo.InvariantCulture);
        }
    }
}
