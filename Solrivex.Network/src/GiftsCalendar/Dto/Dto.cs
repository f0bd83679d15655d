/*
 * Holds two static classes of string constants: BonusCurrency, whose values are lower-case
 * snake_case, and GiftsCalendarRewardType, whose values are upper-case with underscores. Neither
 * class has state or methods, so code reads the fields directly. Because the fields are const, the
 * C# compiler copies each value into every assembly that uses it. A changed value therefore only
 * reaches those callers once they are rebuilt.
 */
using Newtonsoft.Json;

namespace Solrivex.Network.Api.GiftsCalendar.Dto
{
	/// <summary>
	/// Every name here also exists in Slots.Dto.BonusCurrency with the same value. The two types
	/// are distinct, but the values are plain strings, so a value taken from one compares equal to
	/// the matching field of the other.
	/// </summary>
	public static class BonusCurrency
	{
		/// <summary>
		/// The fields are const, so they can serve as case labels in a switch on a string, which a
		/// static readonly field cannot.
		/// </summary>
		public const string ActiveCrmCurrency = "active_crm_currency";
		public const string ActiveHlCurrency = "active_hl_currency";
		public const string Advance = "advance";
		public const string AlbumHlPacks = "album_hl_packs";
		public const string Balance = "balance";
		public const string Bcv = "bcv";
		public const string BuyFeatureFs = "buy_feature_fs";
		public const string BuzzerBooster = "buzzer_booster";
		public const string CandyLandMagicChips = "candy_land_magic_chips";
		public const string CashInVegasChips = "cash_in_vegas_chips";
		public const string ChooseFreeSpin = "choose_free_spin";
		public const string ChooseFreeSpinSend = "choose_free_spin_send";
		public const string Coins = "coins";
		public const string ContestBooster = "contest_booster";
		public const string ContinuesPurchase = "continues_purchase";
		public const string DefaultBets = "default_bets";
		public const string Experience = "experience";
		public const string FantasticRaceChips = "fantastic_race_chips";
		public const string FarmOfFunHlCash = "farm_of_fun_hl_cash";
		public const string FishingHlHooks = "fishing_hl_hooks";
		public const string FreeSpins = "free_spins";
		public const string GReels = "g_reels";
		public const string GalacticAdventureChips = "galactic_adventure_chips";
		public const string ValdariaDraws = "valdaria_draws";
		public const string Gems = "gems";
		public const string HalloweenHlChips = "halloween_hl_chips";
		public const string IceDiceBooster = "ice_dice_booster";
		public const string IceDiceDice = "ice_dice_dice";
		public const string IceDiceJackpot = "ice_dice_jackpot";
		public const string IceDicePotion = "ice_dice_potion";
		public const string IceDiceYetiHeart = "ice_dice_yeti_heart";
		public const string Level = "level";
		public const string LevelUpChallengeBonusGame = "level_up_challenge_bonus_game";
		public const string Lives = "lives";
		public const string MachineFreeSpins = "machine_free_spins";
		public const string OpenGames = "open_games";
		public const string OpenHrrAccess = "open_hrr_access";
		public const string Pass = "pass";
		public const string PiratesHlCurrency = "pirates_hl_currency";
		public const string PlinkoBalls = "plinko_balls";
		public const string PuzzleChips = "puzzle_chips";
		public const string RubyRushGoldenPass = "ruby_rush_golden_pass";
		public const string RubyRushRubies = "ruby_rush_rubies";
		public const string Score = "score";
		public const string ScratchCardsCocktails = "scratch_cards_cocktails";
		public const string SnakesAndLaddersDice = "snakes_and_ladders_dice";
		public const string TempTag = "temp_tag";
		public const string TournamentCups = "tournament_cups";
		public const string TurboWinsBooster = "turbo_wins_booster";
		public const string Usd = "usd";
		public const string UsdCoins = "usd_coins";
		public const string VipPoints = "vip_points";
		public const string WarSpades = "war_spades";
		public const string WheelOfEpicSpinsSpin = "wheel_of_epic_spins_spin";
		public const string WheelOfWinsSpin = "wheel_of_wins_spin";
		public const string WordsHlBags = "words_hl_bags";
		public const string XmasMagicChips = "xmas_magic_chips";
		public const string XpBooster = "xp_booster";
	}
}
namespace Solrivex.Network.Api.GiftsCalendar.Dto
{
	/// <summary>
	/// Some names match BonusCurrency but differ in case, and string equality in C# is
	/// case-sensitive. GReels here is "G_REELS" while BonusCurrency.GReels is "g_reels", so
	/// comparing the two with == gives false.
	/// </summary>
	public static class GiftsCalendarRewardType
	{
		/// <summary>
		/// No BonusCurrency field shares this name; BonusCurrency.Coins holds "coins".
		/// </summary>
		public const string CoinsPrize = "COINS_PRIZE";
		public const string ContestBooster = "CONTEST_BOOSTER";
		public const string GReels = "G_REELS";
		public const string HeadLineCurrency = "HEAD_LINE_CURRENCY";
		public const string XpBooster = "XP_BOOSTER";
	}
}
