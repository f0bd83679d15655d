/*
 * Holds the current user, level configs, booster state, session properties and gift objects, and
 * offers two update paths plus three change events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Network;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.UserService.Dto;

namespace Solrivex.Common.Services
{
	/// <summary>
	/// Extends IRefreshSupport, so every holder also exposes LastRefresh and ResetData.
	/// </summary>
	public interface IUserInfoHolder: IRefreshSupport
    {
	    TimedValue<ExperienceBoosterStateDTO> BoosterState { get; }
        UserDTO User { get; }
		LevelConfigDTO CurLevelConfig { get; }
	    LevelConfigDTO NextLevelConfig { get; }
		Dictionary<string, string> SessionStoredProperties { get; }
		LevelUpGift GetLevelUpGift();
		LevelUpGift GetUnlockGift();
		SocialGiftBonusDTO GetJackpotWinGift();

        event Action UserChanged;

        /// <summary>
        /// Only user is required; the two level configs and the three gift DTOs default to null
        /// when omitted.
        /// </summary>
        Task UpdateUserInfoSafe(
			UserDTO user, 
			LevelConfigDTO curLevelConfig = null, 
			LevelConfigDTO nextLevelConfig = null,
			SocialGiftBonusDTO levelUpGift = null,
			SocialGiftBonusDTO unlockMachineGift = null,
			SocialGiftBonusDTO jackpotWinGift = null);

        /// <summary>
        /// Each of the three game gifts has a setter here and a matching getter below.
        /// </summary>
        void SetBonusGift(GameBonusGift gameBonusGift);
		void SetEpicWinGift(GameBonusGift gameEpicWinGift);
		void SetFreeSpinsGift(GameBonusGift gameFreeSpinsGift);
		GameBonusGift GetGameBonusGift();
		GameBonusGift GetEpicWinGift();
		GameBonusGift GetFreeSpinsGift();

		event Action UserSwitched;
		event Action HrrAccessOpened;

		/// <summary>
		/// Second update path, taking a DetailedUserInfoDTO instead of separate parts.
		/// </summary>
		Task UpdateUserInfo(DetailedUserInfoDTO detailedUserInfo);
	}
}
