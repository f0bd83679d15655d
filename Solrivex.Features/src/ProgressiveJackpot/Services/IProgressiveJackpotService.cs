/*
 * Contract for progressive jackpot data: initialize and refresh, the latest response with its
 * update time and enabled flag, and current and previous values and CRM multipliers per tier. It
 * also offers availability checks per machine and per bet, per-tier info, the last free spins
 * info, and a UserWin event carrying a winner history entry.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Network.Api.Slots.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.ProgressiveJackpot.Services
{
	public interface IProgressiveJackpotService
	{
		Task Refresh();

		bool IsJackpotAvailableForMachine(string machineId);

		Solrivex.Network.Api.Common.Dto.ProgressiveJackPotResponse Info { get; }

		DateTime UpdateTime { get; }

		bool Enabled { get; }

		FreeSpinsInfoDTO LastFreeSpinsInfo { get; }

		double GetMinorJackpot();

		double GetMajorJackpot();

		double GetGrandJackpot();

		double GetCurrentJackpotValue(JackpotType jackpotType);

		double GetPreviousJackpotValue(JackpotType jackpotType);

		double GetCrmMultiplier(JackpotType jackpotType);

		/// <summary>
		/// String-keyed overload of the multiplier lookup, alongside the JackpotType version.
		/// </summary>
		double GetCrmMultiplier(string jackpotType);

		Task Initialize();

		bool IsJackpotAvailableForBet(JackpotType jackpotType, double bet);

		event Action<ProgressiveJPWinnerHistoryDTO> UserWin;

		ProgressiveJackPotDTO GetJackpotInfo(JackpotType jackpotType);
	}
}
