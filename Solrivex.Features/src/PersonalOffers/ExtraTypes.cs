/*
 * String identifiers for extra items attached to personal offers. The period variants are built by
 * joining a base name, an underscore and free_period.
 */
namespace Solrivex.Features.PersonalOffers
{
   public static class ExtraTypes
    {
      public const string PeriodSuffix = "free_period";
      public const string ContestBooster = "contest_booster";
      /// <summary>
      /// This resolves at compile time to contest_booster_free_period; XpBoosterPeriod likewise
      /// becomes experience_booster_free_period.
      /// </summary>
      public const string ContestBoosterPeriod = ContestBooster + "_" + PeriodSuffix;
      public const string XpBooster = "experience_booster";
       public const string XpBoosterPeriod = XpBooster + "_" + PeriodSuffix;
       public const string MachineFreeSpins = "machine_free_spins";
       public const string BuyFeatureFreeSpins = "buy_feature_fs";
       /// <summary>
       /// This becomes machine_free_spins_free_period; BuyFeatureFreeSpins has no period variant.
       /// </summary>
       public const string MachineFreeSpinsPeriod = MachineFreeSpins + "_" + PeriodSuffix;
       public const string FreeSpins = "free_spins";
        /// <summary>
        /// Unlike the others, this is not built from FreeSpins: it becomes
        /// daily_bonus_wheel_free_period, not free_spins_free_period.
        /// </summary>
        public const string FreeSpinsPeriod = "daily_bonus_wheel" + "_" + PeriodSuffix;
        public const string CoinsPack = "coins_free_pack";
        /// <summary>
        /// This is also not built from its base constant: the value is coins_free_period, while
        /// CoinsPack is coins_free_pack.
        /// </summary>
        public const string CoinsPackPeriod = "coins" + "_" + PeriodSuffix;
        public const string MiniGame = "minigame";
        public const string ChooseFreeSpins = "choose_free_spin";
        public const string TurboBoosterWin = "turbo_wins_booster_config";
        public const string CashInVegasHeadline = "cash_in_vegas_chips";
        public const string WinterHeadline = "winter_hl_chips";
        public const string BuzzerBooster = "buzzer_booster_config";
        public const string ValdariaDraws = "valdaria_draws";
        public const string GabysPlace = "gabys_chips";
        public const string FantasticRace = "fantastic_race_chips";
        public const string GReels = "g_reels";
        public const string GalacticGems = "galactic_adventure_chips";
        public const string XmasMagic = "xmas_magic_chips";
        public const string CandylandMagic = "candy_land_magic_chips";
        public const string FishingHeadline = "fishing_hl_hooks";
    }
}
