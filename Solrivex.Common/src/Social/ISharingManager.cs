/*
 * Adds one asynchronous share method per event on top of ICommonSharingManager's DoShare and
 * CreateSimpleConfig; each method takes a gift token plus that event's details, such as sum,
 * level, place or names.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Social
{
	public interface ISharingManager: ICommonSharingManager
	{
		/// <summary>
		/// wheelIndex defaults to -1 when omitted. Here and in ShareChallenge, ShareEpicWin,
		/// ShareFreeSpins and ShareCloverChase the sum comes before giftToken, while most other
		/// methods put giftToken first; because one is double and the other string, swapped
		/// positional arguments fail to compile.
		/// </summary>
		Task ShareDailyBonus(double sum, string giftToken, int wheelIndex = -1);

		Task ShareLevelUp(int level, string giftToken);
		Task ShareBonusGame(string machineId, double sum, string giftToken);
		/// <summary>
		/// ShareContest takes the most arguments: contest name, type, group name, sum, the int
		/// place, then the token.
		/// </summary>
		Task ShareContest(string contestName, string type, string groupName, double sum, int place, string giftToken);
		Task ShareChallenge(double sum, string giftToken);
		Task ShareVipTier(string tier, string giftToken);
		Task ShareSolrivexChallange(string giftToken);

		Task ShareKingOfSlotSimple(string giftToken, string gameName);
		Task ShareKingOfSlotAgain(string giftToken, string gameName);
		Task ShareKingOfSlotOther(string giftToken, string gameName, string otherUserName);
		Task ShareJackpot(string giftToken);
		Task SharePiggy(string giftToken, string type);
		/// <summary>
		/// ShareCashInVegasStation, ShareWinterHeadlineBoard and ShareGabysPlaceBoard name their
		/// token parameter giftToke, so named arguments to these three must use that spelling.
		/// </summary>
		Task ShareCashInVegasStation(string giftToke, double sum);
		Task ShareCashInVegasGrandPrize(string giftToken, double sum);
		Task ShareWinterHeadlineBoard(string giftToke, double sum);
		Task ShareWinterHeadlineGrandPrize(string giftToken, double sum);
		Task ShareGabysPlaceBoard(string giftToke, double sum);
		Task ShareGabysPlaceGrandPrize(string giftToken, double sum);
		Task ShareLevelUpChallengeWin(string giftToken, double sum, string type);
		Task ShareValdariaRoundCompletion(string giftToken, double sum);
		Task ShareHotReelsRoundCompletion(string giftToken);
		/// <summary>
		/// ShareProgressiveJackpot calls its amount win rather than sum.
		/// </summary>
		Task ShareProgressiveJackpot(string giftToken, string jackpotName, double win);
		Task ShareUnlockedMachine(string giftToken, int level, string machineId, string machineName);
		Task ShareTurboWin(string giftToken);
		Task ShareBuzzerBooster(string giftToken);
		Task ShareChiliChase(string giftToken, string chiliChaseType, double sum);
		Task ShareEpicWin(double sum, string giftToken);
		Task ShareFreeSpins(double sum, string giftToken, string slotName);
		Task ShareCloverChase(double sum, string giftToken);
		/// <summary>
		/// SharePickACard and ShareXmasFairBoothPrize also carry an int index, of round or booth.
		/// </summary>
		Task SharePickACard(string giftToken, double sum, string challengeType, int roundIndex);
		Task ShareXmasFairBoothPrize(string giftToken, int index, double sum);
		Task ShareXmasFairGrandPrize(string giftToken, double sum);
		Task ShareWheelOfWinsPrize(string giftToken, double sum);
		Task ShareSnakesAndLaddersPrize(string giftToken, double sum);
		Task SharePiratesPrize(string giftToken, double sum, string type);
		Task ShareWarPrize(string giftToken, double sum);
		/// <summary>
		/// ShareAlbumHeadlineAlbum adds an int albumId to the challenge type and sum.
		/// </summary>
		Task ShareAlbumHeadlineAlbum(string giftToken, string challengeType, int albumId, double sum);
		Task ShareAlbumHeadlineChallenge(string giftToken, string challengeType, double sum);
		Task ShareWordsBoardPrize(string giftToken, double sum);
		Task ShareWordsGrandPrize(string giftToken, double sum);
		Task ShareFantasticRaceGrandPrize(string giftToken, double sum);
		Task ShareFantasticRaceContinent(string giftToken, double sum);
		/// <summary>
		/// In both Ruby Rush methods sum is a nullable double defaulting to null, so they can be
		/// called with the token alone.
		/// </summary>
		Task ShareRubyRushFreeReward(string giftToken, double? sum = null);
		Task ShareRubyRushGoldReward(string giftToken, double? sum = null);
		Task SharePuzzleGrandPrize(string giftToken, double sum);
		Task ShareGalacticGrandPrize(string giftToken, double sum);
		Task ShareGalacticStation(string giftToken, double sum);
		Task ShareSideBetPrize(string giftToken, double sum);
		Task ShareXmasMagicGrandPrize(string giftToken, double sum);
		Task ShareXmasMagicBag(string giftToken, double sum);
		Task ShareXmasMagicFactory(string giftToken, double sum);
		Task ShareCandylandMagicGrandPrize(string giftToken, double sum);
		Task ShareCandylandMagicBag(string giftToken, double sum);
		Task ShareCandylandMagicFactory(string giftToken, double sum);
		Task ShareScratchCardsChest(string giftToken, double sum);
		Task ShareScratchCardsPremium(string giftToken, double sum);
		Task ShareFishingRoundReward(string giftToken, double sum);
		Task ShareFishingGrandReward(string giftToken, double sum);
		Task ShareDiceLastRoundReward(string giftToken, double sum);
	}
}
