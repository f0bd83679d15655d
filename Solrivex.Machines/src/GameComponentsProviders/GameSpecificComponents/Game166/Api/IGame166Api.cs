/*
 * Declares Game166's queries: collect positions for quests, plus special symbol groups by kind,
 * such as win-line sums, activated reels and their recovery, top-prize reels and jackpot popups.
 */
using System.Collections.Generic;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Api
{
    internal interface IGame166Api
    {
        /// <summary>
        /// Yields one QuestCollection per collect position in the current response.
        /// </summary>
        IEnumerable<QuestCollection> GetCurrentSpinCollections();

        IEnumerable<SpecialSymbolGroup> GetWinLinesSum();

        IEnumerable<SpecialSymbolGroup> GetAllActivatedReelsInfo();

        IEnumerable<SpecialSymbolGroup> GetActivatedExpandInfo();

        IEnumerable<SpecialSymbolGroup> GetRecoverActivatedReelsInfo();

        IEnumerable<SpecialSymbolGroup> GetHRReelInfo();

        IEnumerable<SpecialSymbolGroup> GetRecoverHRReelInfo();

        IEnumerable<SpecialSymbolGroup> GetActivatedCreditsInfo();

        IEnumerable<SpecialSymbolGroup> GetActivatedFSInfo();

        IEnumerable<SpecialSymbolGroup> GetJackpotPopupInfo();

        IEnumerable<SpecialSymbolGroup> GetActivatedMultipliersInfo();
    }
}
