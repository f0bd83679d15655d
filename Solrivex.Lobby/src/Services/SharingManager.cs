using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Facebook.Common;
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Common.Services;
using static Solrivex.Common.Services.Properties;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.Shared.Constants;
using Solrivex.Features.Toasts;
using MetroLog;
using Newtonsoft.Json;
using FbConstants = Solrivex.Shared.Constants.Constants.FbConstants;

namespace Solrivex.Lobby.Services
{
    public class SharingManager : ISharingManager, ICommonSharingManager
    {
        #region Constants

        public const string EventType = "sharing";
        public const string InitiatedEventname = "intiated";

        /// <summary>
        /// $(params) is filled with comma-joined "key": "value" pairs and $(commonJson) with the
        /// raw property text. The result is valid JSON only if both are valid fragments.
        /// </summary>
        private const string AppLinkObjectJsonTemplate =
            "{ " +
            "\"og:type\": \"$(type)\",\n" +
            "\"og:title\": \"$(title)\",\n" +
            "\"og:image\": \"$(image)\",\n" +
            "$(params),\n" +
            "$(commonJson) " +
            "}";

        /// <summary>
        /// This template has no commonJson slot, and $(params) is the last entry, without a
        /// trailing comma.
        /// </summary>
        private const string BranchObjectJsonTemplateStandart =
            "{ " +
            "\"og:type\": \"$(type)\",\n" +
            "\"og:url\": \"$(url)\",\n" +
            "\"og:title\": \"$(title)\",\n" +
            "\"og:image\": \"$(image)\",\n" +
            "$(params)" +
            "}";

        private const string BranchObjectJsonTemplateApplink =
                        "{ " +
                        "\"og:type\": \"$(type)\",\n" +
                        "\"og:url\": \"$(url)\",\n" +
                        "\"og:title\": \"$(title)\",\n" +
                        "\"og:image\": \"$(image)\",\n" +
                        "$(params),\n" +
                        "$(commonJson)" +
                        "}";

        private const string FbNamespaceKey = "app_namespace";

        private const string EpicWinBonusObjectName = "epic_win";
        private const string FreeSpinsBonusObjectName = "free_spins";
        private const string SolrivexChallangeObjectName = "solrivex_challange";
        private const string LevelUpObjectName = "level";
        private const string LevelUpActionName = "reach";
        private const string LevelUpSharingType = "levelUp";
        private const string DailyBonusObjectName = "daily_bonus";
        private const string DailyBonusActionName = "win";
        private const string DailyBonusSharingType = "dailyBonus";
        private const string ContestObjectName = "contest";
        private const string ContestActionName = "win";
        private const string ContestSharingType = "contest";
        private const string ChallengeObjectName = "challenge";
        private const string ChallengeActionName = "win";
        private const string ChallengeSharingType = "challenge";
        private const string GameBonusObjectName = "game_bonus";
        private const string GameBonusActionName = "win";
        private const string GameBonusSharingType = "gameBonus";
        private const string UnlockedMachineObjectName = "unlocked_machine";
        private const string UnlockedMachineSharingType = "unlocked_machine";
        private const string UnlockedMachineActionName = "unlocked_machine";
        private const string JackpotObjectName = "jackpot";
        private const string JackpotSharingType = "jackpot";
        private const string JackpotActionName = "win";
        private const string ChiliChaseObjectName = "chili_chase";
        private const string ChiliChaseSharingType = "chili_chase";
        private const string ChiliChaseActionName = "win";
        private const string CashInVegasObjectName = "cash_in_vegas_headline";
        private const string CashInVegasSharingType = "cash_in_vegas_headline";
        private const string CashInVegasActionName = "win";
        private const string WinterHeadlineObjectName = "winter_headline";
        private const string WinterHeadlineSharingType = "winter_headline";
        private const string WinterHeadlineActionName = "win";
        private const string GabysPlaceObjectName = "gabys_place";
        private const string GabysPlaceSharingType = "gabys_place";
        private const string GabysPlaceActionName = "win";
        private const string XmasFairObjectName = "xmas_fair";
        private const string XmasFairSharingType = "xmas_fair";
        private const string XmasFairActionName = "win";
        private const string WheelOfWinsObjectName = "wheel_of_wins";
        private const string WheelOfWinsSharingType = "wheel_of_wins";
        private const string WheelOfWinsActionName = "win";
        private const string SnakesAndLaddersObjectName = "snakes_and_ladders";
        private const string SnakesAndLaddersSharingType = "snakes_and_ladders";
        private const string SnakesAndLaddersActionName = "win";
        private const string SnakesAndLaddersTitleDefault = "You can win too!";
        private const string SnakesAndLaddersDescriptionDefault = "Get started today!";
        private const string WarObjectName = "war";
        private const string WarSharingType = "war";
        private const string WarActionName = "win";
        private const string WarTitleDefault = "You can win too!";
        private const string WarDescriptionDefault = "Get started today!";
        private const string WordsObjectName = "words";
        private const string WordsSharingType = "words";
        private const string WordsActionName = "win";
        private const string WordsTitleDefault = "You can win too!";
        private const string WordsDescriptionDefault = "Get started today!";
        private const string GalacticObjectName = "galactic";
        private const string GalacticSharingType = "galactic";
        private const string GalacticActionName = "win";
        private const string GalacticTitleDefault = "You can win too!";
        private const string GalacticDescriptionDefault = "Get started today!";
        private const string XmasMagicObjectName = "xmas_magic";
        private const string XmasMagicSharingType = "xmas_magic";
        private const string XmasMagicActionName = "win";
        private const string XmasMagicTitleDefault = "You can win too!";
        private const string XmasMagicDescriptionDefault = "Get started today!";
        private const string CandylandMagicObjectName = "candyland_magic";
        private const string CandylandMagicSharingType = "candyland_magic";
        private const string CandylandMagicActionName = "win";
        private const string CandylandMagicTitleDefault = "You can win too!";
        private const string CandylandMagicDescriptionDefault = "Get started today!";
        private const string ScratchCardsObjectName = "scratch_cards";
        private const string ScratchCardsSharingType = "scratch_cards";
        private const string ScratchCardsActionName = "win";
        private const string ScratchCardsTitleDefault = "You can win too!";
        private const string ScratchCardsDescriptionDefault = "Get started today!";
        private const string FishingObjectName = "fishing";
        private const string FishingSharingType = "fishing";
        private const string FishingActionName = "win";
        private const string FishingTitleDefault = "You can win too!";
        private const string FishingDescriptionDefault = "Get started today!";
        private const string DiceObjectName = "ice_dice";
        private const string DiceSharingType = "ice_dice";
        private const string DiceActionName = "win";
        private const string DiceTitleDefault = "You can win too!";
        private const string DiceDescriptionDefault = "Get started today!";
        private const string FantasticRaceObjectName = "fantastic_race";
        private const string FantasticRaceSharingType = "fantastic_race";
        private const string FantasticRaceActionName = "win";
        private const string FantasticRaceTitleDefault = "You can win too!";
        private const string FantasticRaceDescriptionDefault = "Get started today!";
        private const string RubyRushObjectName = "ruby_rush";
        private const string RubyRushSharingType = "ruby_rush";
        private const string RubyRushActionName = "win";
        private const string RubyRushTitleDefault = "You can win too!";
        private const string RubyRushDescriptionDefault = "Get started today!";
        private const string PuzzleObjectName = "puzzle";
        private const string PuzzleSharingType = "puzzle";
        private const string PuzzleActionName = "win";
        private const string PuzzleTitleDefault = "You can win too!";
        private const string PuzzleDescriptionDefault = "Get started today!";
        private const string SideBetObjectName = "side_bet";
        private const string SideBetSharingType = "side_bet";
        private const string SideBetActionName = "win";
        private const string SideBetTitleDefault = "You can win too!";
        private const string SideBetDescriptionDefault = "Get started today!";
        private const string PiratesObjectName = "pirates";
        private const string PiratesSharingType = "pirates";
        private const string PiratesActionName = "win";
        private const string PiratesTitleDefault = "You can win too!";
        private const string PiratesDescriptionDefault = "Get started today!";
        private const string AlbumHeadlineObjectName = "album_headline";
        private const string AlbumHeadlineSharingType = "album_headline";
        private const string AlbumHeadlineActionName = "win";
        private const string LevelUpChallengeObjectName = "level_up_challenge";
        private const string LevelUpChallengeSharingType = "level_up_challenge";
        private const string LevelUpChallengeActionName = "win";
        private const string ValdariaObjectName = "valdaria";
        private const string ValdariaSharingType = "valdaria";
        private const string ValdariaActionName = "win";
        private const string CloverChaseObjectName = "clover_chase";
        private const string CloverChaseSharingType = "clover_chase";
        private const string CloverChaseActionName = "win";
        private const string TurboWinObjectName = "turbo_win";
        private const string TurboWinSharingType = "turbo_win";
        private const string TurboWinActionName = "win";
        private const string HotReelsWinObjectName = "hot_reels_win";
        private const string HotReelsWinSharingType = "hot_reels_win";
        private const string HotReelsWinActionName = "win";
        private const string BuzzerBoosterObjectName = "buzzer_booster";
        private const string BuzzerBoosterSharingType = "buzzer_booster";
        private const string BuzzerBoosterActionName = "win";
        private const string KingOfSlotObjectName = "king_of_slot";
        private const string KingOfSlotSharingType = "kingOfSlot";
        private const string KingOfSlotActionNameSimple = "become";
        private const string KingOfSlotActionNameAgain = "become_again";
        private const string KingOfSlotActionNameOther = "become_other";
        private const string GameNameParamName = "game_name";
        private const string OtherUserFirstNameParamName = "other_first_name";
        private const string OtherUserNameParamName = "other_user_name";
        private const string VipObjectName = "vip_tier";
        private const string VipActionName = "reach";
        private const string VipSharingType = "vipTier";
        private const string PiggyObjectName = "piggy";
        private const string PiggyActionName = "win";
        private const string PiggySharingType = "piggy";

        private const string PickACardObjectName = "not_used"; //not used
        private const string PickACardActionName = "not_used"; //not used
        private const string PickACardSharingType = "pick_a_card";

        private const string SumParamName = "sum";
        private const string LevelParamName = "level";
        private const string RankParamName = "rank";
        private const string NameParamName = "name";
        private const string FirstNameParamName = "first_name";
        private const string FullNameParamName = "user_name";
        private const string MachineIdParamName = "machineId";
        private const string MachineNameParamName = "machine_name";
        private const string TierParamName = "tier";
        private const string JackpotNameParamName = "jackpot_name";
        private const string ChiliTypeParamName = "chili_type";
        private const string HeadlineTypeParamName = "chili_type";
        private const string WinterHeadlineTypeParamName = "winter_headline_type";
        private const string GabysPlaceTypeParamName = "gabys_place_type";
        private const string XmasFairTypeParamName = "xmas_fair_type";
        private const string WheelOfWinsTypeParamName = "wheel_of_wins_type";
        private const string AlbumHeadlineChallengeTypeParamName = "challenge_type";
        private const string AlbumHeadlineAlbumIdTypeParamName = "album_id";
        private const string LevelUpChallengeTypeParamName = "level_up_challenge_type";
        private const string PickACardRoundParamName = "round";
        private const string TypeParamName = "type";
        private const string GiftCountKey = "gift_count";
        private const string AndroidPackageKey = "android_package";
        private const string GiftTokenKey = "gift_token";
        private const string GameBonusTitleDefault = "Solrivex Bonus";
        private const string UnlockedMachineTitleDefault = "I just unlocked a new Solrivex Slots Game!";
        private const string DailyBonusTitleDefault = "Daily Bonus";
        private const string LevelUpTitleDefault = "I just reached level $(level) at Solrivex Slots!";
        private const string ContestTitleDefault = "Contest";
        private const string ChallengeTitleDefault = "Challenge";
        private const string KingOfSlotTitleDefault = "I've just been crowned King of Slots!";
        private const string JackpotTitleDefault = "I've just won Solrivex jackpot!";
        private const string TurboWinTitleDefault = "I've just won Solrivex Turbo Win!";
        private const string HotReelsWinTitleDefault = "";
        private const string BuzzerBoosterTitleDefault = "I've just won BIGGER with Buzz‘n Boost!";
        private const string VipTitleDefault = "I'm a $(tier) VIP!";
        private const string ProgressiveJackpotTitleDefault = "I won the $(jackpot_name) JACKPOT at Solrivex Slots";
        private const string ChiliChaseTitleDefault = "I just won a $(chili_type) bonus in Chili Chase!";
        private const string CashInVegasTitleDefault = "I just won a bonus playing Cash In VEGAS!";
        private const string WinterHeadlineTitleDefault = "I just won a bonus playing Cash In VEGAS!";
        private const string GabysPlaceTitleDefault = "We're cookin' up fun!";
        private const string XmasFairTitleDefault = "Come play at the Christmas Market!";
        private const string WheelOfWinsTitleDefault = "You can win too!";
        private const string AlbumHeadlineAlbumTitleDefault = "Join the fun!";
        private const string LevelUpChallengeTitleDefault = "I just won a bonus in Level Up Challenge!";
        private const string ValdariaTitleDefault = "I just won a Valdaria round!";
        private const string PiggyTitleDefault = "I've just won a $(type) Piggy!";
        private const string CaptionDefault = "Solrivex Slots";
        private const string CloverChaseTitleDefault = "I just won Free Spins in Lucky Clover Chase!";
        private const string GameBonusDescriptionDefault = "Like and share the post to let everyone know if $(gift_count) first clickers have already collected the coins!";
        private const string UnlockedMachineDescriptionDefault = "Want to try it out? Join Solrivex Slots with 120 Free Spins!";
        private const string DailyBonusDescriptionDefault = "Like and share the post to let everyone know if $(gift_count) first clickers have already collected the coins!";
        private const string LevelUpDescriptionDefault = "Level up with 120 Free Spins when you install Solrivex Slots!";
        private const string ContestDescriptionDefault = "Like and share the post to let everyone know if $(gift_count) first clickers have already collected the coins!";
        private const string ChallengeDescriptionDefault = "Like and share the post to let everyone know if $(gift_count) first clickers have already collected the coins!";
        private const string KingOfSlotDescriptionDefault = "Like and share the post to let everyone know if $(gift_count) first clickers have already collected the coins!";
        private const string VipDescriptionDefault = "Like and share the post to let everyone know if $(gift_count) first clickers have already collected the coins!";
        private const string PiggyDescriptionDefault = "Like and share the post to let everyone know if $(gift_count) first clickers have already collected the coins!";
        private const string JackpotDescriptionDefault = "Like and share the post to let everyone know if $(gift_count) first clickers have already collected the coins!";
        private const string TurboWinDescriptionDefault = "Like and share the post to let everyone know if $(gift_count) first clickers have already collected the coins!";
        private const string HotReelsWinDescriptionDefault = "Join today with 200 FREE SPINS & BOOST your wins too!";
        private const string BuzzerBoosterDescriptionDefault = "Join today with 200 FREE SPINS & BOOST your wins too!";
        private const string ChiliChaseDescriptionDefault = "Join Solrivex Slots today & begin your Chase with 200 FREE SPINS!";
        private const string CashInVegasDescriptionDefault = "Want to cruise the strip? Start collecting chips with 200 Free Spins!";
        private const string GabysPlaceDescriptionDefault = "Join today with 200 Free Spins and win tasty prizes!";
        private const string XmasFairDescriptionDefault = "Get started with 200 Free Spins today!";
        private const string WheelOfWinsDescriptionDefault = "Get started with 200 Free Spins today!";
        private const string ValdariaDescriptionDefault = "Like and share the post to let everyone know if $(gift_count) first clickers have already collected the coins!";
        private const string CloverChaseDescriptionDefault = "Join Solrivex Slots & begin collecting coins with 200 FREE SPINS!";
        private const string AlbumHeadlineAlbumDescriptionDefault = "Get started with 200 Free Spins today!";

        private const string PickACardTitleDefault = "I just won a bonus in Relics & Riches!";
        private const string PickACardDescriptionDefault = "Join now and start collecting with 120 Free Spins!";

        #endregion

        private readonly IFacebookApi _facebookApi;
        private readonly IClientProperties _clientProperties;
        private readonly IAppSettings _appSettings;
        private readonly IAuthorizationHolder _authenticationHolder;
        private readonly IToastShower _toastShower;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IAnalyticsService _analytics;
        private readonly IDeepLinkCreator _deepLinkCreator;
        private readonly IFbLogger _fbLogger;
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<SharingManager>();

        public SharingManager(IFacebookApi facebookApi, IClientProperties clientProperties, IAppSettings appSettings,
            IAuthorizationHolder authenticationHolder,
            IToastShower toastShower, IUserInfoHolder userInfoHolder, IAnalyticsService analytics,
            IDeepLinkCreator deepLinkCreator, IFbLogger fbLogger)
        {
            _facebookApi = facebookApi;
            _clientProperties = clientProperties;
            _appSettings = appSettings;
            _authenticationHolder = authenticationHolder;
            _toastShower = toastShower;
            _userInfoHolder = userInfoHolder;
            _analytics = analytics;
            _deepLinkCreator = deepLinkCreator;
            _fbLogger = fbLogger;
        }

        private string FbNamespace
        {
            get
            {
                return FbConstants.AppNamespace;
            }
        }

        /// <summary>
        /// Sharing is off unless the property sharing.enabled is set.
        /// </summary>
        public bool Enabled
        {
            get { return _clientProperties.Get("sharing.enabled", false); }
        }

        /// <summary>
        /// The Checked and Unchecked values force the result. Any other value, including the
        /// default Settings, uses the player's own app setting.
        /// </summary>
        public bool DefaultCheckState
        {
            get
            {
                DefaultCheckState chState = _clientProperties.Get("sharing.defaultCheckState", Services.DefaultCheckState.Settings);
                if (chState == Services.DefaultCheckState.Checked)
                {
                    return true;
                }
                if (chState == Services.DefaultCheckState.Unchecked)
                {
                    return false;
                }

                return _appSettings.Sharing;
            }
        }

        public async Task ShareDailyBonus(double sum, string giftToken, int wheelIndex = -1)
        {
            await DoShare(CreateDailyBonusConfig(sum, giftToken, wheelIndex)).ConfigureAwait(false);
        }

        /// <summary>
        /// The wheel-specific key is tried first, then the plain daily bonus key, then the default.
        /// With wheelIndex -1 the first key comes from Sharing.DailyBonusWheel(-1).
        /// </summary>
        private SharingConfig CreateDailyBonusConfig(double sum, string giftToken, int wheelIndex)
        {
            SharingConfig config = CreateSimpleConfig(giftToken,
                DailyBonusObjectName,
                DailyBonusActionName,
                DailyBonusTitleDefault,
                DailyBonusDescriptionDefault,
                DailyBonusSharingType,
                Sharing.DailyBonusWheel(wheelIndex),
                Sharing.DailyBonus,
                Sharing.Default);
            if (config == null)
            {
                return null;
            }
            // The sum is formatted by NumberFormatter with argument 2 and exposed to templates as
            // $(sum).
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)sum, 2);
            return config;
        }

        public async Task ShareContest(string contestName, string type, string groupName, double sum, int place, string giftToken)
        {
            await DoShare(CreateContestConfig(contestName, type, groupName, sum, place, giftToken)).ConfigureAwait(false);
        }

        public async Task ShareEpicWin(double sum, string giftToken)
        {
            await DoShare(CreateSimpleConfig(giftToken,
                EpicWinBonusObjectName,
                ChallengeActionName,
                ChallengeTitleDefault,
                ChallengeDescriptionDefault,
                "challenge",
                Sharing.EpicWin,
                Sharing.Default)).ConfigureAwait(false);
        }

        public async Task ShareFreeSpins(double sum, string giftToken, string slotName)
        {
            await DoShare(CreateFreeSpinsConfig(giftToken, slotName)).ConfigureAwait(false);
        }

        public async Task ShareSolrivexChallange(string giftToken)
        {
            await DoShare(CreateSimpleConfig(giftToken,
                SolrivexChallangeObjectName,
                ChallengeActionName,
                ChallengeTitleDefault,
                ChallengeDescriptionDefault,
                "challenge",
                Sharing.SolrivexChallenge,
                Sharing.Default)).ConfigureAwait(false);
        }

        public async Task ShareChallenge(double sum, string giftToken)
        {
            await DoShare(CreateChallengeConfig(sum, giftToken)).ConfigureAwait(false);
        }

        private SharingConfig CreateChallengeConfig(double sum, string giftToken)
        {
            SharingConfig config = CreateSimpleConfig(giftToken,
                "challenge",
                "win",
                ChallengeTitleDefault,
                ChallengeDescriptionDefault,
                "challenge",
                Sharing.Challenge,
                Sharing.Default);
            if (config == null)
            {
                return null;
            }
            config.Params[FbNamespace + ":sum"] = NumberFormatter.Format((double?)sum, 2);
            return config;
        }

        public async Task ShareCloverChase(double sum, string giftToken)
        {
            await DoShare(CreateCloverChaseConfig(sum, giftToken)).ConfigureAwait(false);
        }

        private SharingConfig CreateCloverChaseConfig(double sum, string giftToken)
        {
            SharingConfig config = CreateSimpleConfig(giftToken,
                "clover_chase",
                "win",
                CloverChaseTitleDefault,
                CloverChaseDescriptionDefault,
                "clover_chase",
                Sharing.CloverChase,
                Sharing.Default);
            if (config == null)
            {
                return null;
            }
            config.Params[FbNamespace + ":sum"] = NumberFormatter.Format((double?)sum, 2);
            return config;
        }

        /// <summary>
        /// A non-empty type extends the contest key. For example, base "X" with type "weekly" reads
        /// "X.weekly". An empty type uses the base contest key.
        /// </summary>
        private SharingConfig CreateContestConfig(string contestName, string type, string groupName, double sum, int place, string giftToken)
        {
            var bonusSharingProps = Sharing.Contest;
            if (!string.IsNullOrEmpty(type))
            {
                bonusSharingProps = new SharingProps(bonusSharingProps.BaseKey + "." + type);
            }

            SharingConfig config = CreateSimpleConfig(giftToken,
                ContestObjectName,
                ContestActionName,
                ContestTitleDefault,
                ContestDescriptionDefault,
                ContestSharingType,
                bonusSharingProps,
                Sharing.Default);
            if (config == null)
            {
                return null;
            }
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)sum, 2);
            // The place goes through the same number formatter as sums and is exposed as $(rank).
            config.Params[FbNamespace + ":" + RankParamName] = NumberFormatter.Format((double?)place, 2);
            config.Params[FbNamespace + ":" + NameParamName] = contestName;
            if (!string.IsNullOrEmpty(groupName))
            {
                // The group name fills a {0} slot by string.Format. This is separate from the
                // $(...) placeholders.
                config.Title = string.Format(config.Title, groupName);
            }
            return config;
        }

        /// <summary>
        /// Builds the base config shared by every share type. The props are read in the order
        /// passed. Each caller lists its most specific key first and Sharing.Default last, so
        /// specific settings take precedence over general ones.
        /// </summary>
        public SharingConfig CreateSimpleConfig(string giftToken,
            string objectName,
            string actionName,
            string defaultTitle,
            string defaultDescription,
            string sharingType,
            params SharingProps[] sharingProps)
        {
            var result = new SharingConfig(FbNamespace);
            result.SharingType = sharingType;

            // Only the common parameters are applied here, so an object name containing
            // $(app_namespace) resolves to the real namespace.
            result.ObjectParamName = ApplyParams(objectName);
            // Action and type are namespaced, e.g. "reach" becomes "<namespace>:reach".
            result.ActionName = FbNamespace + ":" + actionName;
            result.Type = FbNamespace + ":" + objectName;

            result.GiftToken = giftToken;

            // Title, description and caption fall back to the constant defaults when no property
            // is set for any key.
            result.Title = _clientProperties.GetBackTracking(defaultTitle, sharingProps.Select(pr => pr.Title).ToArray());
            result.Description = _clientProperties.GetBackTracking(defaultDescription, sharingProps.Select(pr => pr.Description).ToArray());
            result.Caption = _clientProperties.GetBackTracking(CaptionDefault, sharingProps.Select(pr => pr.Caption).ToArray());

            // Image and gift count have no built-in default. If no key provides them, the whole
            // config is null and that share type is effectively off.
            result.ImageUrl = _clientProperties.GetBackTracking((string)null, sharingProps.Select(pr => pr.Image).ToArray());
            if (result.ImageUrl == null)
            {
                return null;
            }

            result.GiftCount = _clientProperties.GetBackTracking((string)null, sharingProps.Select(pr => pr.GiftCount).ToArray());
            if (result.GiftCount == null)
            {
                return null;
            }

            return result;
        }

        public async Task ShareLevelUp(int level, string giftToken)
        {
            await DoShare(CreateLevelUpConfig(level, giftToken)).ConfigureAwait(false);
        }

        /// <summary>
        /// The level is put both into the title now and into Params, so $(level) also resolves in
        /// description and caption when the texts are filled later.
        /// </summary>
        private SharingConfig CreateLevelUpConfig(int level, string giftToken)
        {
            SharingConfig config = CreateSimpleConfig(giftToken,
                LevelUpObjectName,
                LevelUpActionName,
                LevelUpTitleDefault,
                LevelUpDescriptionDefault,
                LevelUpSharingType,
                Sharing.LevelUp,
                Sharing.Default);
            if (config == null)
            {
                return null;
            }
            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(LevelParamName, NumberFormatter.Format((double?)level, 2)));
            config.Params[FbNamespace + ":" + LevelParamName] = NumberFormatter.Format((double?)level, 2);
            return config;
        }

        /// <summary>
        /// Lookup falls back from type and round, to type only, to neither, then to the default.
        /// </summary>
        private SharingConfig CreatePickACardConfig(string challengeType, int roundIndex, string giftToken, double win)
        {
            var config = CreateSimpleConfig(
                giftToken,
                PickACardObjectName,
                PickACardActionName,
                PickACardTitleDefault,
                PickACardDescriptionDefault,
                PickACardSharingType,
                Sharing.PickACard(challengeType, roundIndex),
                Sharing.PickACard(challengeType, -1),
                Sharing.PickACard("", -1),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            // Spaces in the type become underscores for the image URL. For example, "big win"
            // becomes "big_win", round 2 gives $(type)=big_win and $(round)=2.
            config.ImageUrl = ApplyParams(
                config.ImageUrl,
                new KeyValuePair<string, string>(
                    TypeParamName,
                    challengeType.Replace(' ', '_')),
                new KeyValuePair<string, string>(
                    PickACardRoundParamName,
                    roundIndex.ToString()));

            // The title uses the type as given, through the $(chili_type) placeholder.
            config.Title = ApplyParams(config.Title,
                new KeyValuePair<string, string>(
                    ChiliTypeParamName,
                    challengeType)
            );

            config.Params[FbNamespace + ":" + TypeParamName] = challengeType;
            config.Params[FbNamespace + ":" + PickACardRoundParamName] = roundIndex.ToString();
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);

            return config;
        }
        public async Task SharePickACard(string giftToken, double sum, string challengeType, int roundIndex)
        {
            SharingConfig config = CreatePickACardConfig(challengeType, roundIndex, giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareAlbumHeadlineAlbum(string giftToken, string challengeType, int albumId, double sum)
        {
            SharingConfig config = CreateAlbumHeadlineConfig(giftToken, sum, "albumReward", challengeType, albumId);
            await DoShare(config).ConfigureAwait(false);
        }  
        
        public async Task ShareAlbumHeadlineChallenge(string giftToken, string challengeType, double sum)
        {
            SharingConfig config = CreateAlbumHeadlineConfig(giftToken, sum, "challengeReward", challengeType);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareWordsBoardPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateWordsPrizeConfig(giftToken, sum, "boardReward");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareWordsGrandPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateWordsPrizeConfig(giftToken, sum, "grandPrizeReward");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareFantasticRaceGrandPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateFantasticRacePrizeConfig(giftToken, sum, "grand_prize");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task SharePuzzleGrandPrize(string giftToken, double sum)
        {
            SharingConfig config = CreatePuzzlePrizeConfig(giftToken, sum, "grand_prize");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareGalacticGrandPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateGalacticPrizeConfig(giftToken, sum, "grand_prize");
            await DoShare(config).ConfigureAwait(false);
        } 
        
        public async Task ShareGalacticStation(string giftToken, double sum)
        {
            SharingConfig config = CreateGalacticPrizeConfig(giftToken, sum, "station");
            await DoShare(config).ConfigureAwait(false);
        }

        private SharingConfig CreateGalacticPrizeConfig(string giftToken, double win, string sharingType)
        {
            var config = CreateSimpleConfig(
                giftToken,
                GalacticObjectName,
                GalacticActionName,
                GalacticTitleDefault,
                GalacticDescriptionDefault,
                GalacticSharingType,
                Sharing.Galactic(sharingType),
                Sharing.Galactic(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);
            return config;
        }

        public async Task ShareXmasMagicGrandPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateXmasMagicPrizeConfig(giftToken, sum, "grand_prize");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareXmasMagicBag(string giftToken, double sum)
        {
            SharingConfig config = CreateXmasMagicPrizeConfig(giftToken, sum, "bag");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareXmasMagicFactory(string giftToken, double sum)
        {
            SharingConfig config = CreateXmasMagicPrizeConfig(giftToken, sum, "factory");
            await DoShare(config).ConfigureAwait(false);
        }

        private SharingConfig CreateXmasMagicPrizeConfig(string giftToken, double win, string sharingType)
        {
            var config = CreateSimpleConfig(
                giftToken,
                XmasMagicObjectName,
                XmasMagicActionName,
                XmasMagicTitleDefault,
                XmasMagicDescriptionDefault,
                XmasMagicSharingType,
                Sharing.XmasMagic(sharingType),
                Sharing.XmasMagic(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);
            return config;
        }

        public async Task ShareCandylandMagicGrandPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateCandylandMagicPrizeConfig(giftToken, sum, "grand_prize");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareCandylandMagicBag(string giftToken, double sum)
        {
            SharingConfig config = CreateCandylandMagicPrizeConfig(giftToken, sum, "bag");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareCandylandMagicFactory(string giftToken, double sum)
        {
            SharingConfig config = CreateCandylandMagicPrizeConfig(giftToken, sum, "factory");
            await DoShare(config).ConfigureAwait(false);
        }

        private SharingConfig CreateCandylandMagicPrizeConfig(string giftToken, double win, string sharingType)
        {
            var config = CreateSimpleConfig(
                giftToken,
                CandylandMagicObjectName,
                CandylandMagicActionName,
                CandylandMagicTitleDefault,
                CandylandMagicDescriptionDefault,
                CandylandMagicSharingType,
                Sharing.CandylandMagic(sharingType),
                Sharing.CandylandMagic(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);
            return config;
        }

        public async Task ShareScratchCardsChest(string giftToken, double sum)
        {
            SharingConfig config = CreateScratchCardsPrizeConfig(giftToken, sum, "chest");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareScratchCardsPremium(string giftToken, double sum)
        {
            SharingConfig config = CreateScratchCardsPrizeConfig(giftToken, sum, "premium");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareFishingRoundReward(string giftToken, double sum)
        {
            var config = CreateSimpleConfig(
                giftToken,
                FishingObjectName,
                FishingActionName,
                FishingTitleDefault,
                FishingDescriptionDefault,
                FishingSharingType,
                Sharing.Fishing("round.reward"),
                Sharing.Fishing(""),
                Sharing.Default);
            if (config != null)
            {
                config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)sum, 2);
            }
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareFishingGrandReward(string giftToken, double sum)
        {
            var config = CreateSimpleConfig(
                giftToken,
                FishingObjectName,
                FishingActionName,
                FishingTitleDefault,
                FishingDescriptionDefault,
                FishingSharingType,
                Sharing.Fishing("grand.reward"),
                Sharing.Fishing(""),
                Sharing.Default);
            if (config != null)
            {
                config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)sum, 2);
            }
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareDiceLastRoundReward(string giftToken, double sum)
        {
            var config = CreateSimpleConfig(
                giftToken,
                DiceObjectName,
                DiceActionName,
                DiceTitleDefault,
                DiceDescriptionDefault,
                DiceSharingType,
                Sharing.Dice("lastround.reward"),
                Sharing.Dice(""),
                Sharing.Default);
            if (config != null)
            {
                config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)sum, 2);
            }
            await DoShare(config).ConfigureAwait(false);
        }

        private SharingConfig CreateScratchCardsPrizeConfig(string giftToken, double win, string sharingType)
        {
            var config = CreateSimpleConfig(
                giftToken,
                ScratchCardsObjectName,
                ScratchCardsActionName,
                ScratchCardsTitleDefault,
                ScratchCardsDescriptionDefault,
                ScratchCardsSharingType,
                Sharing.ScratchCards(sharingType),
                Sharing.ScratchCards(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);
            return config;
        }

        public async Task ShareSideBetPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateSideBetConfig(giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        private SharingConfig CreateSideBetConfig(string giftToken, double win)
        {
            var config = CreateSimpleConfig(
                giftToken,
                SideBetObjectName,
                SideBetActionName,
                SideBetTitleDefault,
                SideBetDescriptionDefault,
                SideBetSharingType,
                Sharing.SideBet(),
                Sharing.SideBet(),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);
            return config;
        }

        public async Task ShareFantasticRaceContinent(string giftToken, double sum)
        {
            SharingConfig config = CreateFantasticRacePrizeConfig(giftToken, sum, "continent");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareRubyRushFreeReward(string giftToken, double? sum = null)
        {
            SharingConfig config = CreateRubyRushPrizeConfig(giftToken, sum, "free");
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareRubyRushGoldReward(string giftToken, double? sum = null)
        {
            SharingConfig config = CreateRubyRushPrizeConfig(giftToken, sum, "gold");
            await DoShare(config).ConfigureAwait(false);
        }

        /// <summary>
        /// An albumId of -1 means no album. Lookup narrows from sharing type, challenge type and
        /// album, down to sharing type only, then the default.
        /// </summary>
        private SharingConfig CreateAlbumHeadlineConfig(string giftToken, double sum, string sharingType, string challengeType, int albumId = -1)
        {
            var config = CreateSimpleConfig(
                giftToken,
                AlbumHeadlineObjectName,
                AlbumHeadlineActionName,
                AlbumHeadlineAlbumTitleDefault,
                AlbumHeadlineAlbumDescriptionDefault,
                AlbumHeadlineSharingType,
                Sharing.AlbumHeadline(sharingType, challengeType, albumId),
                Sharing.AlbumHeadline(sharingType, challengeType, -1),
                Sharing.AlbumHeadline(sharingType, "", -1),
                Sharing.AlbumHeadline("", "", -1),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            // The album id is put in the image URL as text, so -1 appears as "-1" when no album is
            // given.
            config.ImageUrl = ApplyParams(
                config.ImageUrl,
                new KeyValuePair<string, string>(AlbumHeadlineChallengeTypeParamName, challengeType),
                new KeyValuePair<string, string>(AlbumHeadlineAlbumIdTypeParamName, albumId.ToString()));

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)sum, 2);
            return config;
        }

        public async Task ShareCashInVegasStation(string giftToken, double sum)
        {
            SharingConfig config = CreateCashInVegasConfig("station", giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareCashInVegasGrandPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateCashInVegasConfig("grand_prize", giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareWinterHeadlineBoard(string giftToken, double sum)
        {
            SharingConfig config = CreateWinterHeadlineConfig("board", giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareWinterHeadlineGrandPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateWinterHeadlineConfig("grand_prize", giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }
        
        public async Task ShareGabysPlaceBoard(string giftToken, double sum)
        {
            SharingConfig config = CreateGabysPlaceConfig("board", giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareGabysPlaceGrandPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateGabysPlaceConfig("grand_prize", giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        /// <summary>
        /// The booth index becomes part of the key, e.g. index 3 gives "booth_3".
        /// </summary>
        public async Task ShareXmasFairBoothPrize(string giftToken, int index, double sum)
        {
            SharingConfig config = CreateXmasFairConfig("booth_" + index, giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareXmasFairGrandPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateXmasFairConfig("grand_prize", giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareWheelOfWinsPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateWheelOfWinsConfig(giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareSnakesAndLaddersPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateSnakesAndLaddersConfig(giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task SharePiratesPrize(string giftToken, double sum, string type)
        {
            SharingConfig config = CreatePiratesConfig(giftToken, sum, type);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareWarPrize(string giftToken, double sum)
        {
            SharingConfig config = CreateWarPrizeConfig(giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareLevelUpChallengeWin(string giftToken, double sum, string type)
        {
            SharingConfig config = CreateLevelUpChallengeConfig(type, giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        /// <summary>
        /// The headline type is used in three forms: with underscores in the image URL, and
        /// upper-cased in both the title and the params. For example, "grand prize" gives
        /// "grand_prize" and "GRAND PRIZE".
        /// </summary>
        private SharingConfig CreateCashInVegasConfig(string headlineType, string giftToken, double win)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                CashInVegasObjectName,
                CashInVegasActionName,
                CashInVegasTitleDefault,
                CashInVegasDescriptionDefault,
                CashInVegasSharingType,
                Sharing.CashInVegasHeadline(headlineType),
                Sharing.CashInVegasHeadline(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(ChiliTypeParamName, headlineType.Replace(' ', '_')));

            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(ChiliTypeParamName, headlineType.ToUpper()));
            config.Params[FbNamespace + ":" + ChiliTypeParamName] = headlineType.ToUpper();
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);

            return config;
        }

        public async Task ShareValdariaRoundCompletion(string giftToken, double sum)
        {
            var config = CreateSimpleConfig(
                giftToken,
                ValdariaObjectName,
                ValdariaActionName,
                ValdariaTitleDefault,
                ValdariaDescriptionDefault,
                ValdariaSharingType,
                Sharing.ValdariaSharing,
                Sharing.Default);

            if (config != null)
            {
                config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)sum, 2);
            }
            await DoShare(config).ConfigureAwait(false);
        }

        private SharingConfig CreateWinterHeadlineConfig(string headlineType, string giftToken, double win)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                WinterHeadlineObjectName,
                WinterHeadlineActionName,
                WinterHeadlineTitleDefault,
                "",
                WinterHeadlineSharingType,
                Sharing.WinterHeadline(headlineType),
                Sharing.WinterHeadline(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(WinterHeadlineTypeParamName, headlineType.Replace(' ', '_')));

            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(WinterHeadlineTypeParamName, headlineType.ToUpper()));
            config.Params[FbNamespace + ":" + WinterHeadlineTypeParamName] = headlineType.ToUpper();
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);

            return config;
        }

        private SharingConfig CreateGabysPlaceConfig(string headlineType, string giftToken, double win)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                GabysPlaceObjectName,
                GabysPlaceActionName,
                GabysPlaceTitleDefault,
                GabysPlaceDescriptionDefault,
                GabysPlaceSharingType,
                Sharing.GabysPlace(headlineType),
                Sharing.GabysPlace(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(GabysPlaceTypeParamName, headlineType.Replace(' ', '_')));

            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(GabysPlaceTypeParamName, headlineType.ToUpper()));
            config.Params[FbNamespace + ":" + GabysPlaceTypeParamName] = headlineType.ToUpper();
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);

            return config;
        }

        private SharingConfig CreateXmasFairConfig(string headlineType, string giftToken, double win)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                XmasFairObjectName,
                XmasFairActionName,
                XmasFairTitleDefault,
                XmasFairDescriptionDefault,
                XmasFairSharingType,
                Sharing.XmasFair(headlineType),
                Sharing.XmasFair(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(XmasFairTypeParamName, headlineType.Replace(' ', '_')));

            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(XmasFairTypeParamName, headlineType.ToUpper()));
            config.Params[FbNamespace + ":" + XmasFairTypeParamName] = headlineType.ToUpper();
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);

            return config;
        }

        private SharingConfig CreateWheelOfWinsConfig(string giftToken, double win)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                WheelOfWinsObjectName,
                WheelOfWinsActionName,
                WheelOfWinsTitleDefault,
                WheelOfWinsDescriptionDefault,
                WheelOfWinsSharingType,
                Sharing.WheelOfWins(""),
                Sharing.WheelOfWins(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);

            return config;
        }

        private SharingConfig CreateSnakesAndLaddersConfig(string giftToken, double win)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                SnakesAndLaddersObjectName,
                SnakesAndLaddersActionName,
                SnakesAndLaddersTitleDefault,
                SnakesAndLaddersDescriptionDefault,
                SnakesAndLaddersSharingType,
                Sharing.SnakesAndLadders(""),
                Sharing.SnakesAndLadders(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);
            return config;
        }

        private SharingConfig CreateWarPrizeConfig(string giftToken, double win)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                WarObjectName,
                WarActionName,
                WarTitleDefault,
                WarDescriptionDefault,
                WarSharingType,
                Sharing.War(""),
                Sharing.War(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);

            return config;
        }

        private SharingConfig CreateWordsPrizeConfig(string giftToken, double win, string sharingType)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                WordsObjectName,
                WordsActionName,
                WordsTitleDefault,
                WordsDescriptionDefault,
                WordsSharingType,
                Sharing.Words(sharingType),
                Sharing.Words(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);

            return config;
        }

        private SharingConfig CreateFantasticRacePrizeConfig(string giftToken, double win, string sharingType)
        {
            var config = CreateSimpleConfig(
                giftToken,
                FantasticRaceObjectName,
                FantasticRaceActionName,
                FantasticRaceTitleDefault,
                FantasticRaceDescriptionDefault,
                FantasticRaceSharingType,
                Sharing.FantasticRace(sharingType),
                Sharing.FantasticRace(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);
            return config;
        }

        /// <summary>
        /// The sum is optional. With null, no $(sum) param is set, so a template using it keeps the
        /// placeholder.
        /// </summary>
        private SharingConfig CreateRubyRushPrizeConfig(string giftToken, double? win, string sharingType)
        {
            var config = CreateSimpleConfig(
                giftToken,
                RubyRushObjectName,
                RubyRushActionName,
                RubyRushTitleDefault,
                RubyRushDescriptionDefault,
                RubyRushSharingType,
                Sharing.RubyRush(sharingType),
                Sharing.RubyRush(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }
            if (win != null)
            {
                config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format(win, 2);
            }
            return config;
        }

        private SharingConfig CreatePuzzlePrizeConfig(string giftToken, double win, string sharingType)
        {
            var config = CreateSimpleConfig(
                giftToken,
                PuzzleObjectName,
                PuzzleActionName,
                PuzzleTitleDefault,
                PuzzleDescriptionDefault,
                PuzzleSharingType,
                Sharing.Puzzle(sharingType),
                Sharing.Puzzle(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);
            return config;
        }

        private SharingConfig CreatePiratesConfig(string giftToken, double win, string type)
        {
            var config = CreateSimpleConfig(
                giftToken,
                PiratesObjectName,
                PiratesActionName,
                PiratesTitleDefault,
                PiratesDescriptionDefault,
                PiratesSharingType,
                Sharing.Pirates(type),
                Sharing.Pirates(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);
            return config;
        }

        private SharingConfig CreateLevelUpChallengeConfig(string type, string giftToken, double win)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                LevelUpChallengeObjectName,
                LevelUpChallengeActionName,
                LevelUpChallengeTitleDefault,
                "",
                LevelUpChallengeSharingType,
                Sharing.LevelUpChallenge(type),
                Sharing.LevelUpChallenge(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }
            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(LevelUpChallengeTypeParamName, type.Replace(' ', '_')));

            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(LevelUpChallengeTypeParamName, type.ToUpper()));
            config.Params[FbNamespace + ":" + LevelUpChallengeTypeParamName] = type.ToUpper();
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);
            return config;
        }

        public async Task ShareChiliChase(string giftToken, string chiliChaseType, double sum)
        {
            SharingConfig config = CreateChiliChaseConfig(chiliChaseType, giftToken, sum);
            await DoShare(config).ConfigureAwait(false);
        }

        /// <summary>
        /// Same pattern as the headline configs. For example, "red hot" becomes "red_hot" in the
        /// image URL and "RED HOT" in the title and params.
        /// </summary>
        private SharingConfig CreateChiliChaseConfig(string chiliType, string giftToken, double win)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                ChiliChaseObjectName,
                ChiliChaseActionName,
                ChiliChaseTitleDefault,
                ChiliChaseDescriptionDefault,
                ChiliChaseSharingType,
                Sharing.ChiliChase(chiliType),
                Sharing.ChiliChase(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(ChiliTypeParamName, chiliType.Replace(' ', '_')));

            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(ChiliTypeParamName, chiliType.ToUpper()));
            config.Params[FbNamespace + ":" + ChiliTypeParamName] = chiliType.ToUpper();
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);

            return config;
        }

        public async Task ShareTurboWin(string giftToken)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                TurboWinObjectName,
                TurboWinActionName,
                TurboWinTitleDefault,
                TurboWinDescriptionDefault,
                TurboWinSharingType,
                Sharing.TurboWin,
                Sharing.Default);

            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareHotReelsRoundCompletion(string giftToken)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                HotReelsWinObjectName,
                HotReelsWinActionName,
                HotReelsWinTitleDefault,
                HotReelsWinDescriptionDefault,
                HotReelsWinSharingType,
                Sharing.HotReels,
                Sharing.Default);

            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareBuzzerBooster(string giftToken)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                BuzzerBoosterObjectName,
                BuzzerBoosterActionName,
                BuzzerBoosterTitleDefault,
                BuzzerBoosterDescriptionDefault,
                BuzzerBoosterSharingType,
                Sharing.BuzzerBooster,
                Sharing.Default);

            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareJackpot(string giftToken)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                JackpotObjectName,
                JackpotActionName,
                JackpotTitleDefault,
                JackpotDescriptionDefault,
                JackpotSharingType,
                Sharing.Jackpot,
                Sharing.Default);

            await DoShare(config).ConfigureAwait(false);
        }

        public async Task SharePiggy(string giftToken, string type)
        {
            await DoShare(CreatePiggyConfig(giftToken, type)).ConfigureAwait(false);
        }

        public async Task ShareProgressiveJackpot(string giftToken, string jackpotName, double win)
        {
            SharingConfig config = CreateProgressiveJackpotConfig(jackpotName, giftToken, win);
            await DoShare(config).ConfigureAwait(false);
        }

        public async Task ShareUnlockedMachine(string giftToken, int level, string machineId, string machineName)
        {
            await DoShare(CreateUnlockedMachineConfig(giftToken, level, machineId, machineName)).ConfigureAwait(false);
        }

        /// <summary>
        /// The machine id fills the image, while level and machine name fill both title and
        /// description. All three are also added as params.
        /// </summary>
        private SharingConfig CreateUnlockedMachineConfig(string giftToken, int level, string machineId, string machineName)
        {
            SharingConfig config = CreateSimpleConfig(giftToken,
                UnlockedMachineObjectName,
                UnlockedMachineActionName,
                UnlockedMachineTitleDefault,
                UnlockedMachineDescriptionDefault,
                UnlockedMachineSharingType,
                Sharing.UnlockedMachine(machineId),
                Sharing.UnlockedMachine(""),
                Sharing.Default);
            if (config == null)
            {
                return null;
            }
            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(MachineIdParamName, machineId));
            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(LevelParamName, NumberFormatter.Format((double?)level, 2)));
            config.Description = ApplyParams(config.Description, new KeyValuePair<string, string>(LevelParamName, NumberFormatter.Format((double?)level, 2)));
            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(MachineNameParamName, machineName));
            config.Description = ApplyParams(config.Description, new KeyValuePair<string, string>(MachineNameParamName, machineName));
            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(MachineIdParamName, machineId));
            config.Params[FbNamespace + ":" + LevelParamName] = NumberFormatter.Format((double?)level, 2);
            config.Params[FbNamespace + ":" + MachineNameParamName] = machineName;
            config.Params[FbNamespace + ":" + MachineIdParamName] = machineId;
            return config;
        }

        private SharingConfig CreateFreeSpinsConfig(string giftToken, string machineName)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                FreeSpinsBonusObjectName,
                ChallengeActionName,
                ChallengeTitleDefault,
                ChallengeDescriptionDefault,
                ChallengeSharingType,
                Sharing.FreeSpins(machineName),
                Sharing.FreeSpins(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(MachineNameParamName, machineName));
            config.Description = ApplyParams(config.Description, new KeyValuePair<string, string>(MachineNameParamName, machineName));
            config.Params[FbNamespace + ":" + MachineNameParamName] = machineName;
            return config;
        }

        /// <summary>
        /// The jackpot name is upper-cased for the title and params and underscored for the image.
        /// For example, "mega pot" gives "MEGA POT" and "mega_pot".
        /// </summary>
        private SharingConfig CreateProgressiveJackpotConfig(string jackpotName, string giftToken, double win)
        {
            SharingConfig config = CreateSimpleConfig(
                giftToken,
                JackpotObjectName,
                JackpotActionName,
                ProgressiveJackpotTitleDefault,
                JackpotDescriptionDefault,
                JackpotSharingType,
                Sharing.ProgressiveJackpot(jackpotName),
                Sharing.ProgressiveJackpot(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(JackpotNameParamName, jackpotName.Replace(' ', '_')));

            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(JackpotNameParamName, jackpotName.ToUpper()));
            config.Params[FbNamespace + ":" + JackpotNameParamName] = jackpotName.ToUpper();
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)win, 2);
            return config;
        }

        public async Task ShareKingOfSlotSimple(string giftToken, string gameName)
        {
            await DoShare(CreateKingOfSlotConfig(KingOfSlotActionNameSimple, Sharing.KingOfSlotSimple, giftToken, gameName)).ConfigureAwait(false);
        }

        public async Task ShareKingOfSlotAgain(string giftToken, string gameName)
        {
            await DoShare(CreateKingOfSlotConfig(KingOfSlotActionNameAgain, Sharing.KingOfSlotAgain, giftToken, gameName)).ConfigureAwait(false);
        }

        /// <summary>
        /// The other player's first name comes from splitting their name in two. Both the first
        /// name and the full name are passed as params.
        /// </summary>
        public async Task ShareKingOfSlotOther(string giftToken, string gameName, string otherUserName)
        {
            SharingConfig kingOfSlotConfig = CreateKingOfSlotConfig(KingOfSlotActionNameOther, Sharing.KingOfSlotOther, giftToken, gameName);
            string name1, name2;
            NameDisplayHelper.SplitNameInTwo(otherUserName, out name1, out name2);
            if (kingOfSlotConfig != null)
            {
                kingOfSlotConfig.Params[FbNamespace + ":" + OtherUserFirstNameParamName] = name1;
                kingOfSlotConfig.Params[FbNamespace + ":" + OtherUserNameParamName] = otherUserName;
            }
            await DoShare(kingOfSlotConfig).ConfigureAwait(false);
        }

        public async Task ShareVipTier(string tier, string giftToken)
        {
            await DoShare(CreateVipTierConfig(tier, giftToken)).ConfigureAwait(false);
        }

        private SharingConfig CreateVipTierConfig(string tier, string giftToken)
        {
            SharingConfig config = CreateSimpleConfig(giftToken,
                VipObjectName,
                VipActionName,
                VipTitleDefault,
                VipDescriptionDefault,
                VipSharingType,
                Sharing.Vip(tier),
                Sharing.Vip(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }

            // Only the image sees underscores; the title and params keep the tier as given.
            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(TierParamName, tier.Replace(' ', '_')));

            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(TierParamName, tier));
            config.Params[FbNamespace + ":" + TierParamName] = tier;

            return config;
        }

        private SharingConfig CreatePiggyConfig(string giftToken, string type)
        {
            SharingConfig config = CreateSimpleConfig(giftToken,
                PiggyObjectName,
                PiggyActionName,
                PiggyTitleDefault,
                PiggyDescriptionDefault,
                PiggySharingType,
                Sharing.Piggy(type),
                Sharing.Piggy(""),
                Sharing.Default);

            if (config == null)
            {
                return null;
            }
            // Piggy shares opt out of OpenGraph, so DoShare never takes the OpenGraph branch for
            // them.
            config.SupportsOpenGraph = false;
            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(TypeParamName, type));

            config.Title = ApplyParams(config.Title, new KeyValuePair<string, string>(TypeParamName, type));
            config.Params[FbNamespace + ":" + TypeParamName] = type;
            return config;
        }

        /// <summary>
        /// The action varies by variant (become, become_again, become_other) while object and
        /// defaults stay shared. Lookup goes from the variant key, to the general king key, to the
        /// default.
        /// </summary>
        private SharingConfig CreateKingOfSlotConfig(string actionName, SharingProps specificSharingProps, string giftToken, string gameName)
        {
            SharingConfig config = CreateSimpleConfig(giftToken,
                KingOfSlotObjectName,
                actionName,
                KingOfSlotTitleDefault,
                KingOfSlotDescriptionDefault,
                KingOfSlotSharingType,
                specificSharingProps,
                Sharing.KingOfSlot,
                Sharing.Default);
            if (config == null)
            {
                return null;
            }
            config.Params[FbNamespace + ":" + GameNameParamName] = gameName;
            return config;
        }

        public async Task ShareBonusGame(string machineId, double sum, string giftToken)
        {
            await DoShare(CreateBonusGameConfig(machineId, sum, giftToken)).ConfigureAwait(false);
        }

        /// <summary>
        /// The machine-specific key is tried before the generic bonus-game key. The machine id also
        /// fills $(machineId) in the image URL.
        /// </summary>
        private SharingConfig CreateBonusGameConfig(string machineId, double sum, string giftToken)
        {
            SharingConfig config = CreateSimpleConfig(giftToken,
                GameBonusObjectName,
                GameBonusActionName,
                GameBonusTitleDefault,
                GameBonusDescriptionDefault,
                GameBonusSharingType,
                Sharing.BonusGame(machineId),
                Sharing.BonusGame(""),
                Sharing.Default);
            if (config == null)
            {
                return null;
            }
            config.ImageUrl = ApplyParams(config.ImageUrl, new KeyValuePair<string, string>(MachineIdParamName, machineId));
            config.Params[FbNamespace + ":" + SumParamName] = NumberFormatter.Format((double?)sum, 2);
            return config;
        }

        /// <summary>
        /// Entry point for every share. It does nothing unless social gifts are enabled and the
        /// session is not standalone.
        /// </summary>
        public async Task DoShare(SharingConfig config)
        {
            if (config == null)
            {
                return;
            }

            if (!_clientProperties.Get("features.socialGifts.enabled", false))
            {
                return;
            }

            if (_authenticationHolder.IsStandAlone)
            {
                return;
            }

            var result = new SharingResult(false, false);
            // Only the Feed style posts anything through this method. With OpenGraph selected and
            // supported, or any other style, result stays "not shared".
            var sharingStyle = _clientProperties.Get("sharing.sharingStyle", SharingStyle.OpenGraph);

            if (sharingStyle == SharingStyle.OpenGraph && config.SupportsOpenGraph)
            {
            }
            else if (sharingStyle == SharingStyle.Feed)
            {
                result = await ShareFeed(config).ConfigureAwait(false);
            }

            // Sharing is logged only on success. The toast shows only for silent posts, because
            // the dialog already gives the player its own feedback.
            if (result.Shared)
            {
                _fbLogger.LogSharing(config.ObjectParamName, config.GiftToken);
                if (!result.DialogSharing)
                {
                    _toastShower.QueryToast(new ToastShared());
                }
            }
        }

        /// <summary>
        /// Fills the texts, builds a deep link for the gift, then posts it either through a dialog
        /// or silently on the feed. Any exception is logged and reported as not shared, so callers
        /// never see it.
        /// </summary>
        private async Task<SharingResult> ShareFeed(SharingConfig sharingConfig)
        {
            var sw = new Stopwatch();
            sw.Start();
            try
            {
                // Texts are filled before the link is created so the link carries the final title
                // and description, not templates.
                sharingConfig.Title = ParametrizeTemplate(sharingConfig, sharingConfig.Title);
                sharingConfig.Description = ParametrizeTemplate(sharingConfig, sharingConfig.Description);
                sharingConfig.Caption = ParametrizeTemplate(sharingConfig, sharingConfig.Caption);

                // When enabled, the campaign name is given a style suffix, e.g. "levelUp" becomes
                // "levelUp_feed", so feed shares can be told apart in link analytics.
                var specifyStyle = _clientProperties.Get("sharing.specifyStyleInCampaign", false);

                string url = await _deepLinkCreator.CreateForSocialGift(sharingConfig.SharingType
                    + (specifyStyle ? "_feed" : ""), sharingConfig.GiftToken,
                        sharingConfig.ImageUrl, sharingConfig.Title, sharingConfig.Description).ConfigureAwait(false);
                // The stopwatch times only link creation. That elapsed time is the value sent with
                // both the created and failed events.
                sw.Stop();
                // An empty or whitespace link counts as a failure. It is reported with the extra
                // value "empty" to separate it from thrown exceptions.
                if (string.IsNullOrWhiteSpace(url))
                {
                    _analytics.LogException(new SharingException("SHARING_ERROR: error creating branch url"));
                    _analytics.TrackEvent(new FluentClientEvent(EventType, "branch_link_failed")
                        .WithEventValue(sw.ElapsedMilliseconds.ToString())
                        .WithAdditionalParams("empty"));
                    return new SharingResult(false, false);
                }
                _analytics.TrackEvent(new FluentClientEvent(EventType, "branch_link_created")
                    .WithEventValue(sw.ElapsedMilliseconds.ToString()));
                _analytics.TrackEvent(new FluentClientEvent(EventType, InitiatedEventname)
                    .WithEventValue(sharingConfig.SharingType));
                // With Dialog sharing configured, the dialog's result decides Shared and
                // DialogSharing is true. Otherwise posting needs publish permission.
                if (_clientProperties.Get("sharing.sharingType", SharingType.Silent) == SharingType.Dialog)
                {
                    var res = await _facebookApi.ShareWithDialog(url).ConfigureAwait(false);
                    return new SharingResult(res, true);
                }
                if (await _facebookApi.GetPublishPermissions().ConfigureAwait(false))
                {
                    Log.Info("Sharing silently");
                    bool shared = await _facebookApi.ShareOnFeed(url).ConfigureAwait(false);
                    return new SharingResult(shared, false);
                }

                // If we can't share, we should ask permission sometime later, not now.
                Log.Info("Don't share because we don't have permissions");
                return new SharingResult(false, false);
            }
            catch (Exception e)
            {
                sw.Stop();
                // The full exception text goes into both the logged exception and the event
                // parameters.
                _analytics.LogException(new SharingException("SHARING_ERROR: " + e));
                _analytics.TrackEvent(new FluentClientEvent(EventType, "branch_link_failed")
                    .WithEventValue(sw.ElapsedMilliseconds.ToString())
                    .WithAdditionalParams(e.ToString()));
                Log.Error("Exception during sharing", e);
                return new SharingResult(false, false);
            }
        }

        private bool AskedPublishPermission { get; set; }

        /// <summary>
        /// Posts an action with the object JSON. Without publish permission it returns not shared
        /// and does not retry.
        /// </summary>
        private async Task<SharingResult> ShareSilently(SharingConfig sharingConfig, string objectJson)
        {
            if (await _facebookApi.GetPublishPermissions().ConfigureAwait(false))
            {
                Log.Info("Sharing silently");
                bool shared = await _facebookApi.ShareAction(
                    sharingConfig.ActionName, sharingConfig.ObjectParamName, objectJson).ConfigureAwait(false);
                return new SharingResult(shared, false);
            }

            // If we can't share, we should ask permission sometime later, not now.
            Log.Info("Don't share because we don't have permissions");
            return new SharingResult(false, false);
        }

        /// <summary>
        /// If publish_actions is already granted it shares directly. Otherwise it asks once and
        /// records that the request was made.
        /// </summary>
        private async Task<SharingResult> ShareWithFallback(SharingConfig sharingConfig, string objectJson)
        {
            if (_facebookApi.PermissionGranted("publish_actions"))
            {
                return await ShareSilently(sharingConfig, objectJson).ConfigureAwait(false);
            }

            // The flag is set before the prompt, so it stays true even if the player declines or
            // the request fails.
            AskedPublishPermission = true;

            bool permissionsGranted = await _facebookApi.GetPublishPermissions().ConfigureAwait(false);

            if (permissionsGranted)
            {
                return await ShareSilently(sharingConfig, objectJson).ConfigureAwait(false);
            }

            // If we can't share, we should ask permission sometime later, not now.
            Log.Info("Don't share because we don't have permissions");
            return new SharingResult(false, false);
        }

        /// <summary>
        /// Builds the object JSON for an action share. Returns null when sharing.commonJson is
        /// absent or when a required deep link cannot be created.
        /// </summary>
        private async Task<string> CreateObjectJson(SharingConfig sharingConfig)
        {
            if (!_clientProperties.KeyExists("sharing.commonJson"))
            {
                return null;
            }

            string commonJson = _clientProperties.Get("sharing.commonJson");
            var pars = GetParams(sharingConfig);
            // The title is filled here because the JSON embeds it directly. Description and
            // caption are not included in the object.
            sharingConfig.Title = ParametrizeTemplate(sharingConfig, sharingConfig.Title);
            var customParams = new List<KeyValuePair<string, string>>();
            customParams.Add(new KeyValuePair<string, string>(TypeParamName, sharingConfig.Type));
            customParams.Add(new KeyValuePair<string, string>("title", sharingConfig.Title));
            customParams.Add(new KeyValuePair<string, string>("image", sharingConfig.ImageUrl));
            customParams.Add(new KeyValuePair<string, string>("params", pars));
            customParams.Add(new KeyValuePair<string, string>("commonJson", commonJson));
            customParams.Add(new KeyValuePair<string, string>(GiftTokenKey, sharingConfig.GiftToken));


            bool branchSharing = _clientProperties.Get("sharing.branchSharing", false);
            bool applinkHack = _clientProperties.Get("sharing.branchSharing.applinkHack", false);
            var specifyStyle = _clientProperties.Get("sharing.specifyStyleInCampaign", false);
            // The link type follows the same flags as GetSharingTemplate, so $(url) is supplied
            // exactly when the chosen template contains it.
            if (branchSharing && applinkHack)
            {
                // The campaign suffix here is "_opengraph", against "_feed" in ShareFeed.
                var url = await _deepLinkCreator.CreateForSocialGiftGetParams(sharingConfig.SharingType
                    + (specifyStyle ? "_opengraph" : ""), sharingConfig.GiftToken,
                        sharingConfig.ImageUrl, sharingConfig.Title, sharingConfig.Description).ConfigureAwait(false);

                if (string.IsNullOrWhiteSpace(url.Url))
                {
                    return null;
                }
                customParams.Add(new KeyValuePair<string, string>("url", url.Url));

                // Branch id and desktop URL are added only when present. Templates that use
                // $(branchId) or $(desktopUrl) keep the placeholder otherwise.
                if (url.Params.ContainsKey("~id"))
                {
                    customParams.Add(new KeyValuePair<string, string>("branchId", url.Params["~id"].ToString()));
                }

                if (url.Params.ContainsKey("$desktop_url"))
                {
                    customParams.Add(new KeyValuePair<string, string>("desktopUrl", url.Params["$desktop_url"].ToString()));
                }
            }
            else if (branchSharing)
            {
                string url = await _deepLinkCreator.CreateForSocialGift(sharingConfig.SharingType + (specifyStyle ? "_opengraph" : ""), sharingConfig.GiftToken,
                    sharingConfig.ImageUrl, sharingConfig.Title, sharingConfig.Description).ConfigureAwait(false);
                if (string.IsNullOrWhiteSpace(url))
                {
                    return null;
                }
                customParams.Add(new KeyValuePair<string, string>("url", url));
            }


            return ApplyParams(GetSharingTemplate(), customParams);
        }

        /// <summary>
        /// No branch sharing gives the app-link template. Branch without the applink flag gives the
        /// standard template with a url. Both flags give the url plus commonJson.
        /// </summary>
        private string GetSharingTemplate()
        {
            bool branchSharing = _clientProperties.Get("sharing.branchSharing", false);
            if (!branchSharing)
            {
                return AppLinkObjectJsonTemplate;
            }

            bool applinkHack = _clientProperties.Get("sharing.branchSharing.applinkHack", false);
            if (!applinkHack)
            {
                return BranchObjectJsonTemplateStandart;
            }
            return BranchObjectJsonTemplateApplink;
        }

        /// <summary>
        /// Fills $(name) placeholders in user-visible text from the config's params, the gift
        /// token, the gift count and the current user's names. Keys lose their namespace prefix
        /// first, so templates write $(sum) rather than $(&lt;namespace&gt;:sum).
        /// </summary>
        private string ParametrizeTemplate(SharingConfig sharingConfig, string template)
        {
            // For example, the pair "<namespace>:sum" = "1,000" becomes "sum" = "1,000".
            var pars = sharingConfig.Params.Select(kv => new KeyValuePair<string, string>(RemoveFbNamespace(kv), kv.Value)).ToList();
            pars.Add(new KeyValuePair<string, string>(GiftTokenKey, sharingConfig.GiftToken));
            pars.Add(new KeyValuePair<string, string>(GiftCountKey, sharingConfig.GiftCount));
            string firstName, lastName;
            // The first name comes from splitting the display name in two. The full display name
            // is also exposed as $(user_name).
            NameDisplayHelper.SplitNameInTwo(_userInfoHolder.User.SafeDisplayName(), out firstName, out lastName);
            pars.Add(new KeyValuePair<string, string>(FirstNameParamName, firstName));
            pars.Add(new KeyValuePair<string, string>(FullNameParamName, _userInfoHolder.User.SafeDisplayName()));
            return ApplyParams(template, pars);
        }

        private string RemoveFbNamespace(KeyValuePair<string, string> kv)
        {
            // Only a leading "<namespace>:" is removed. Keys without it pass through unchanged.
            return kv.Key.StartsWith(FbNamespace + ":") ? kv.Key.Substring((FbNamespace + ":").Length) : kv.Key;
        }

        /// <summary>
        /// Adds gift count and user names to Params, then joins every pair as "key": "value" items
        /// separated by commas, ready for $(params) in the object templates. For example,
        /// {ns:sum=10, ns:gift_count=5} gives "ns:sum": "10","ns:gift_count": "5".
        /// </summary>
        private string GetParams(SharingConfig sharingConfig)
        {
            // This writes into the config's own Params, so the added keys are still present for
            // any later use of the same config.
            sharingConfig.Params[FbNamespace + ":" + GiftCountKey] = sharingConfig.GiftCount;
            string firstName, lastName;
            NameDisplayHelper.SplitNameInTwo(_userInfoHolder.User.SafeDisplayName(), out firstName, out lastName);
            sharingConfig.Params[FbNamespace + ":" + FirstNameParamName] = firstName;
            sharingConfig.Params[FbNamespace + ":" + FullNameParamName] = _userInfoHolder.User.SafeDisplayName();
            string pars = string.Join(",", sharingConfig.Params.Select(param => "\"" + param.Key + "\": \"" + param.Value + "\""));
            return pars;
        }

        /// <summary>
        /// The namespace is always added. The Android package is added only when its property key
        /// exists, so without it $(android_package) stays unreplaced.
        /// </summary>
        private List<KeyValuePair<string, string>> GetCommonParams()
        {
            var result = new List<KeyValuePair<string, string>>();
            result.Add(new KeyValuePair<string, string>(FbNamespaceKey, FbConstants.AppNamespace));
            if (_clientProperties.KeyExists("sharing.deepLinking.androidPackage"))
            {
                result.Add(new KeyValuePair<string, string>(AndroidPackageKey, _clientProperties.Get("sharing.deepLinking.androidPackage")));
            }

            return result;
        }


        /// <summary>
        /// This overload lets callers pass a few pairs inline. It forwards to the enumerable
        /// version, so both behave the same.
        /// </summary>
        private string ApplyParams(string template, params KeyValuePair<string, string>[] customParams)
        {
            return ApplyParams(template, (IEnumerable<KeyValuePair<string, string>>)customParams);
        }

        /// <summary>
        /// Common parameters such as $(app_namespace) are replaced first, then the caller's pairs
        /// in order. A placeholder with no matching pair stays in the text as written.
        /// </summary>
        private string ApplyParams(string template, IEnumerable<KeyValuePair<string, string>> customParams = null)
        {
            var result = template;

            // The common list is rebuilt on every call, so a change to the Android package
            // property takes effect on the next substitution.
            List<KeyValuePair<string, string>> commonParams = GetCommonParams();
            foreach (var keyValuePair in commonParams)
            {
                result = result.Replace(KeyPattern(keyValuePair.Key), keyValuePair.Value);
            }
            if (customParams != null)
            {
                foreach (var keyValuePair in customParams)
                {
                    // Each custom value is itself run through the common substitution before it is
                    // inserted. A value such as "$(app_namespace):level" therefore arrives with
                    // the namespace already filled in.
                    result = result.Replace(KeyPattern(keyValuePair.Key), ApplyParams(keyValuePair.Value));
                }
            }

            return result;
        }

        /// <summary>
        /// Placeholders take the form $(key). For example, "level" matches "$(level)" in a
        /// template.
        /// </summary>
        private static string KeyPattern(string key)
        {
            return "$(" + key + ")";
        }

        /// <summary>
        /// Shared tells whether the post happened. DialogSharing tells whether it went through the
        /// dialog, which suppresses the toast.
        /// </summary>
        private class SharingResult
        {
            public SharingResult(bool shared, bool dialogSharing)
            {
                Shared = shared;
                DialogSharing = dialogSharing;
            }

            public bool Shared { get; set; }
            public bool DialogSharing { get; set; }
        }
    }
}
