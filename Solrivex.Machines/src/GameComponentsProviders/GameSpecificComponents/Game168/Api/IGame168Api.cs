/*
 * Internal Game168 data source on IQuestInfoApi, with five SpecialSymbolGroup queries whose names
 * and return types match methods of the Game166 API.
 */
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.Quest;
using ReelEngine.NetAPI;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game168.Api
{
	internal interface IGame168Api : IQuestInfoApi
	{
		IEnumerable<SpecialSymbolGroup> GetActivatedExpandInfo();
		IEnumerable<SpecialSymbolGroup> GetActivatedCreditsInfo();
		IEnumerable<SpecialSymbolGroup> GetJackpotPopupInfo();
		IEnumerable<SpecialSymbolGroup> GetActivatedMultipliersInfo();
		IEnumerable<SpecialSymbolGroup> GetHRReelInfo();
	}
}
