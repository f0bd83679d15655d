/*
 * Internal Game166 data source built on IQuestInfoApi. Every query returns a sequence of
 * SpecialSymbolGroup, the same type the Game166 collect feature takes.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game166.Api
{
	internal interface IGame166Api : IQuestInfoApi
	{
		IEnumerable<SpecialSymbolGroup> GetWinLinesSum();
		IEnumerable<SpecialSymbolGroup> GetAllActivatedReelsInfo();
		IEnumerable<SpecialSymbolGroup> GetActivatedExpandInfo();
		/// <summary>
		/// GetRecoverActivatedReelsInfo and GetRecoverHRReelInfo sit beside
		/// GetAllActivatedReelsInfo and GetHRReelInfo and have the same return type.
		/// </summary>
		IEnumerable<SpecialSymbolGroup> GetRecoverActivatedReelsInfo();
		IEnumerable<SpecialSymbolGroup> GetActivatedCreditsInfo();
		IEnumerable<SpecialSymbolGroup> GetJackpotPopupInfo();
		IEnumerable<SpecialSymbolGroup> GetActivatedMultipliersInfo();
		IEnumerable<SpecialSymbolGroup> GetActivatedFSInfo();
		IEnumerable<SpecialSymbolGroup> GetHRReelInfo();
		IEnumerable<SpecialSymbolGroup> GetRecoverHRReelInfo();
	}
}
