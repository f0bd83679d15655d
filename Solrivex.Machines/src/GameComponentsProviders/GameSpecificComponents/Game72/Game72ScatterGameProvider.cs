/*
 * Extends the scatter mini-game hand-off so that the free-spins info on the current response
 * carries values from the finished bonus round. These are the selected wild view as the name, the
 * bonus win as the spin count, and the last selected value as Parameter. The element-state
 * conditions in this folder compare that Parameter against 2, 3 and 4.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game72
{
    internal class Game72ScatterGameProvider : ScatterGameProvider
    {
        public Game72ScatterGameProvider(ServiceContainer container,
            List<string> gameTypes = null,
            List<string> externalScenesIds = null,
            List<string> freeSpinTypes = null,
            string scatterContentManagerId = "slot",
            bool hideSlot = true,
            bool hideHud = true,
            Dictionary<string, string> gameTypeToBonusId = null)
            : base(container, gameTypes, externalScenesIds, freeSpinTypes, scatterContentManagerId, hideSlot, hideHud, gameTypeToBonusId)
        {
        }

        /// <summary>
        /// Runs after the base method, so these assignments overwrite anything the base set on
        /// FreeSpinsInfo.
        /// </summary>
        protected override void AddFreeSpinInfo()
        {
            base.AddFreeSpinInfo();
            // Takes the view of the first selected button whose type is "W". If there is no such
            // button, the name falls back to an empty string instead of null.
            var reelConfigName = BonusGame.BonusResponse.currentRound.selectedButtons.FirstOrDefault(b => b.type == "W")?.view;
            StateMachine.CurrentResponse.FreeSpinsInfo.Name = reelConfigName ?? string.Empty;
            // bonusWin is cast to int, so any fractional part is truncated. For example, 7.9 gives
            // 7 free spins.
            StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count = (int)BonusGame.BonusResponse.result.bonusWin;
            StateMachine.CurrentResponse.FreeSpinsInfo.Parameter = BonusGame.FinishedArgs.LastSelectedValue;
        }
    }
}
