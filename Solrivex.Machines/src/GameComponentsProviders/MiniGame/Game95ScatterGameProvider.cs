/*
 * Before the shared scatter finishing runs, the integers in the bonus WinName are turned into a
 * "FrozenWild" special symbol group on the current response. The group list is created if the
 * response has none.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Bonus.Interface;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game79;
using Solrivex.Network.Services;
using Pulse;
using ReelEngine.NetAPI;
using reelengine.pcl;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
	internal class Game95ScatterGameProvider : ScatterGameProvider
    {
        public Game95ScatterGameProvider(ServiceContainer container,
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

        protected override async Task OnBonusFinishing()
        {
            List<int?> reels = new List<int?>();
            int parsedNumber;

            string win = BonusGame.BonusResponse.result.WinName;
            // Example: "wild_1_3" splits into "wild", "1" and "3", giving positions [1, 3].
            // Non-numeric parts are skipped, and a null WinName throws here.
            string[] parts = win.Split('_');

            foreach(string part in parts)
            {
                if (int.TryParse(part, out parsedNumber))
                {
                    reels.Add(parsedNumber);
                }
            }

            SpecialSymbolGroup fsGroup = new SpecialSymbolGroup()
            {
                Type = "FrozenWild",
                Positions = reels
            };

            if(StateMachine.CurrentResponse.SpecialSymbolGroups == null)
            {
                StateMachine.CurrentResponse.SpecialSymbolGroups = new List<SpecialSymbolGroup>();
            }

            StateMachine.CurrentResponse.SpecialSymbolGroups.Add(fsGroup);
            // The group is added before the base call, so the base finishing already sees it.
            await base.OnBonusFinishing();
        }
    }
}
