/*
 * Turns the current spin response's "SymbolAmount" special symbol groups into icon value
 * descriptions, so each such group shows its total win as a number on a free-spins gift icon at
 * the group's first position.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    using System;
    using System.Linq;
    using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
    using Pulse;

    internal class Game97IconWithValuesProvider : AbstractIconWithValuesProvider
    {
        public Game97IconWithValuesProvider(ServiceContainer container)
            : base(container)
        {
        }

        protected override void CreateValues()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;
            var groups = currentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "SymbolAmount").ToList();

            // No response, no groups list or no matching group leaves the descriptions untouched.
            if (groups == null || groups.Count == 0) return;

            foreach (var group in groups)
            {
                // Only the first position of each group is used, and a null position is keyed as
                // 0.
                var position = group.Positions.First();

                _valueDescriptions.Add(
                    position ?? 0,
                    new IconValueDescription(
                        "slot/icons/gift_fs.scene",
                        "fs_txt",
                        Convert.ToInt32(group.TotalJackPotWin.Value),
                        position,
                        "empty"
                    )
                );
            }
        }
    }
}
