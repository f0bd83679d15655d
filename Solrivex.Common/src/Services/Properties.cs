/*
 * Supplies dotted key strings, grouped by nested static classes such as Features or Sharing. Most
 * are compile-time constants; a handful of methods and small classes splice a caller's segment
 * into a fixed prefix. None of it reads or caches any value: each method or property builds its
 * string or object anew from its arguments, so there is no shared state and calls can come in any
 * order. The builders join the segment in one of two ways: they append it directly, or they add a
 * dot only for a non-empty value. The Sharing builders pass their prefix to SharingProps instead
 * of returning it. A key's text comes only from its literal, never from the nesting of its class.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Social;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Every const string in this tree is a compile-time constant, so C# copies its text into each
    /// assembly that references it. A changed value here reaches another assembly only once that
    /// assembly is rebuilt. The methods and properties run at call time and have no such copy.
    /// </summary>
    public static class Properties
    {
		/// <summary>
		/// This is one of the few keys with no dotted prefix, like "boToken" and
		/// "notEnoughCoinsScene" further down. Nesting a class adds nothing to a key; each key is
		/// spelled out in full in its literal.
		/// </summary>
		public const string ShowForcedUpgrade = "showForcedUpgrade";

        /// <summary>
        /// Holds the currency keys; the matching on/off key is
        /// Features.LocalPriceFormatting.Enabled under the "features." prefix. Inside Features that
        /// nested name hides this class, so code there must write Properties.LocalPriceFormatting
        /// to reach it.
        /// </summary>
        public static class LocalPriceFormatting
        {
            public const string SupportedCurrencies = "localPriceFormatting.supportedCurrencies";
            public const string CurrenciesToSubstituteDollarSign = "localPriceFormatting.currenciesToSubstituteDollarSign";
            public const string CurrenciesToSubstituteInEndFreeSpins = "localPriceFormatting.currenciesToSubstituteInEndFreeSpins";
            /// <summary>
            /// Lower-cases the currency code before appending it, so "USD" and "usd" both give
            /// "localPriceFormatting.dollarSubstitute.usd". A null currency makes ToLower throw
            /// NullReferenceException, and an empty string yields a key ending in a bare dot.
            /// </summary>
            public static string DollarSubstitute(string currency) => $"localPriceFormatting.dollarSubstitute.{currency.ToLower()}";
        }

        /// <summary>
        /// Unlike its siblings this is a non-static class. Its single member is a const, though, so
        /// it is reached through the type name as FbReward.ShowAlreadyCollectedPopup without any
        /// instance.
        /// </summary>
        public class FbReward
        {
            public const string ShowAlreadyCollectedPopup = "fbReward.showAlreadyCollectedPopup";
        }

        /// <summary>
        /// Inside Properties.Sharing the name Jackpot means the SharingProps property there, not
        /// this class. The separate enabled flag lives in Features.JackPot, spelled with a capital
        /// P.
        /// </summary>
        public static class Jackpot
        {
            public const string GetJackpotStateRequestDelay = "jackpot.getStateRequestDelay";
            public const string GetJackpotStateRequestInterval = "jackpot.getStateRequestInterval";

            /// <summary>
            /// Appends the index with no separator: InfoLine(2) gives "jackpot.infoLine2" and
            /// InfoLine(-1) gives "jackpot.infoLine-1". No range check is made.
            /// </summary>
            public static string InfoLine(int index) => $"jackpot.infoLine{index}";
        }

        public static class DisplayActiveOffer
        {
            /// <summary>
            /// Groups the three keys for one trigger hint. They are computed once in the
            /// constructor and have private setters, so an instance's keys never change after
            /// construction. The min/each/list trio has the same shape as LevelUp.SpecialLevels.
            /// </summary>
            public class Params
            {
                /// <summary>
                /// The hint goes between fixed text with a dot on each side, so "levelUp" gives
                /// "displayActiveOffer.levelUp.min", ".each" and ".list". Interpolation renders a
                /// null hint as empty, giving "displayActiveOffer..min", and nothing checks the
                /// argument.
                /// </summary>
                public Params(string triggerHint)
                {
                    Min = $"displayActiveOffer.{triggerHint}.min";
                    Each = $"displayActiveOffer.{triggerHint}.each";
                    List = $"displayActiveOffer.{triggerHint}.list";
                }

                public string Min { get; private set; }
                public string Each { get; private set; }
                public string List { get; private set; }
            }

            /// <summary>
            /// Builds a new Params on each call with no cache. Two calls with the same hint return
            /// equal strings held in distinct objects.
            /// </summary>
            public static Params GetParams(string triggerHint) => new Params(triggerHint);
        }

        public static class LocalPush
        {
            public const string Enabled = "localPush.enabled";
            public const string Message = "localPush.message";
            public const string Title = "localPush.title";
            public const string Type = "localPush.type";
            public const string Sound = "localPush.sound";

            /// <summary>
            /// Expression-bodied, so each read constructs a new ExtendedInfo with a null type. A
            /// caller that changes the public setters affects only its own copy, and the next read
            /// starts again from the default keys.
            /// </summary>
            public static ExtendedInfo DefaultExtendedInfo => new ExtendedInfo();

            /// <summary>
            /// Gives the same keys as DefaultExtendedInfo when type is null. Otherwise the type
            /// becomes its own dotted segment, as the ExtendedInfo constructor shows.
            /// </summary>
            public static ExtendedInfo GetExtendedInfo(string type)
            {
                return new ExtendedInfo(type);
            }

            public class ExtendedInfo
            {
                /// <summary>
                /// Each key inserts "type." between "localPush." and the field name only when type
                /// is not null. Null gives "localPush.background" and "promo" gives
                /// "localPush.promo.background". An empty string is not null, so it inserts just
                /// the dot and gives "localPush..background".
                /// </summary>
                public ExtendedInfo(string type = null)
                {
                    Background = string.Format("localPush.{0}background", type == null ? "" : type + ".");
                    Cropped = string.Format("localPush.{0}cropped", type == null ? "" : type + ".");
                    TitleSize = string.Format("localPush.{0}titleSize", type == null ? "" : type + ".");
                    MessageSize = string.Format("localPush.{0}messageSize", type == null ? "" : type + ".");
                }

                /// <summary>
                /// These setters are public, unlike those in Params and BeSocial, so a holder can
                /// repoint any of the four keys after construction.
                /// </summary>
                public string Background { get; set; }
                public string Cropped { get; set; }
                public string TitleSize { get; set; }
                public string MessageSize { get; set; }
            }
        }

        /// <summary>
        /// Mixes plain key constants with members that build a prefix and pass it to SharingProps;
        /// each builder returns a new SharingProps per call or property read. Some builders append
        /// their argument directly, while most add a dot only for a non-empty argument. Key
        /// segments are camelCase in some members and snake_case in others, so a new member must
        /// copy the exact text of the key it means.
        /// </summary>
        public static class Sharing
        {
            public const string Enabled = "sharing.enabled";
            public const string CommonJson = "sharing.commonJson";
            public const string BranchSharing = "sharing.branchSharing";
            /// <summary>
            /// Built from BranchSharing at compile time, so it equals
            /// "sharing.branchSharing.applinkHack" and follows any change to BranchSharing's
            /// literal.
            /// </summary>
            public const string ApplinkHack = BranchSharing + ".applinkHack";
            public const string SharingType = "sharing.sharingType";
            public const string SharingStyle = "sharing.sharingStyle";
            public const string DefaultCheckState = "sharing.defaultCheckState";
            public const string RequestPermissionsOnLogin = "sharing.requestPermissionsOnLogin";
            public const string ShareOnClose = "sharing.shareOnClose";
            /// <summary>
            /// "sharing" is the shortest prefix here; every other builder extends it with one or
            /// more segments.
            /// </summary>
            public static SharingProps Default => new SharingProps("sharing");
            public static SharingProps Contest => new SharingProps("sharing.contest");
            public static SharingProps Challenge => new SharingProps("sharing.challenge");
            public static SharingProps EpicWin => new SharingProps("sharing.epicWin");
            /// <summary>
            /// Concatenates machineId with no dot, so "123" gives "sharing.freeSpins123". The
            /// default "" and a null argument both leave "sharing.freeSpins", since string
            /// concatenation treats null as empty. BonusGame and UnlockedMachine follow the same
            /// pattern.
            /// </summary>
            public static SharingProps FreeSpins(string machineId = "") { return new SharingProps("sharing.freeSpins" + machineId); }
            public static SharingProps DailyBonus => new SharingProps("sharing.dailyBonus");
            /// <summary>
            /// Also undotted: wheel 2 gives "sharing.dailyBonus2", distinct from the DailyBonus
            /// property's "sharing.dailyBonus". Wheel 0 gives "sharing.dailyBonus0", so no index
            /// maps back to the plain prefix.
            /// </summary>
            public static SharingProps DailyBonusWheel(int wheelIndex) => new SharingProps("sharing.dailyBonus" + wheelIndex);
            public static SharingProps LevelUp => new SharingProps("sharing.levelUp");
            public static SharingProps SolrivexChallenge => new SharingProps("sharing.solrivexChallenge");
            public static SharingProps KingOfSlotOther => new SharingProps("sharing.kingOfSlot.other");
            public static SharingProps KingOfSlotAgain => new SharingProps("sharing.kingOfSlot.again");
            public static SharingProps KingOfSlotSimple => new SharingProps("sharing.kingOfSlot.simple");
            public static SharingProps KingOfSlot => new SharingProps("sharing.kingOfSlot");
            public static SharingProps Jackpot => new SharingProps("sharing.jackpot");
            public static SharingProps TurboWin => new SharingProps("sharing.turboWin");
            public static SharingProps HotReels => new SharingProps("sharing.hotReels");
            public static SharingProps BuzzerBooster => new SharingProps("sharing.buzzerBooster");
            public static SharingProps BonusGame(string machineId = "") => new SharingProps("sharing.bonusGame" + machineId);
            public static SharingProps UnlockedMachine(string machineId = "") { return new SharingProps("sharing.unlockedMachine" + machineId); }
            /// <summary>
            /// Adds a dot before the tier only when it is neither null nor empty: "gold" gives
            /// "sharing.vip.gold", while "" or null give "sharing.vip". A whitespace string such as
            /// " " counts as non-empty and is kept. Every one-argument builder from here to
            /// Pirates, plus LevelUpChallenge and Piggy, applies this same rule to its own prefix.
            /// </summary>
            public static SharingProps Vip(string tier = "") { return new SharingProps("sharing.vip" + (string.IsNullOrEmpty(tier) ? "" : "." + tier)); }
            public static SharingProps ProgressiveJackpot(string jackpotName = "") { return new SharingProps("sharing.progressiveJackpot" + (string.IsNullOrEmpty(jackpotName) ? "" : "." + jackpotName)); }
            public static SharingProps ChiliChase(string chiliType = "") { return new SharingProps("sharing.chiliChase" + (string.IsNullOrEmpty(chiliType) ? "" : "." + chiliType)); }
            public static SharingProps CashInVegasHeadline(string headlineType = "") { return new SharingProps("sharing.cash_in_vegas_headline" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps WinterHeadline(string headlineType = "") { return new SharingProps("sharing.winter_headline" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps GabysPlace(string headlineType = "") { return new SharingProps("sharing.gabys_place" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps XmasFair(string headlineType = "") { return new SharingProps("sharing.xmas_fair" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps WheelOfWins(string headlineType = "") { return new SharingProps("sharing.wheel_of_wins" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps SnakesAndLadders(string headlineType = "") { return new SharingProps("sharing.snakes_and_ladders" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps War(string headlineType = "") { return new SharingProps("sharing.war" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps Words(string headlineType = "") { return new SharingProps("sharing.words" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps Galactic(string headlineType = "") { return new SharingProps("sharing.galactic" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps XmasMagic(string headlineType = "") { return new SharingProps("sharing.xmas_magic" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps CandylandMagic(string headlineType = "") { return new SharingProps("sharing.candyland_magic" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps ScratchCards(string headlineType = "") { return new SharingProps("sharing.scratch_cards" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps Fishing(string headlineType = "") { return new SharingProps("sharing.fishing" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            /// <summary>
            /// The method is named Dice, but its prefix is "sharing.ice_dice"; only that literal
            /// reaches SharingProps.
            /// </summary>
            public static SharingProps Dice(string headlineType = "") { return new SharingProps("sharing.ice_dice" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps FantasticRace(string headlineType = "") { return new SharingProps("sharing.fantastic_race" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps RubyRush(string headlineType = "") { return new SharingProps("sharing.ruby_rush" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps Puzzle(string headlineType = "") { return new SharingProps("sharing.puzzle" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps Pirates(string headlineType = "") { return new SharingProps("sharing.pirates" + (string.IsNullOrEmpty(headlineType) ? "" : "." + headlineType)); }
            public static SharingProps LevelUpChallenge(string type = "") { return new SharingProps("sharing.level_up_challenge" + (string.IsNullOrEmpty(type) ? "" : "." + type)); }
            public static SharingProps SideBet() { return new SharingProps("sharing.side_bet"); }
            public static SharingProps ValdariaSharing => new SharingProps("sharing.valdaria");
            /// <summary>
            /// Appends up to three optional segments in a fixed order, each dropped on its own.
            /// ("win", "daily", 3) gives "sharing.albumHeadline.win.daily.3", and ("", "daily", -1)
            /// gives "sharing.albumHeadline.daily". An album id of 0 is kept as ".0", while any
            /// negative id is dropped. A key missing its first segment reads the same as one where
            /// the challenge type was passed as the sharing type.
            /// </summary>
            public static SharingProps AlbumHeadline(string sharingType = "", string challengeType = "", int albumId = -1)
            {
                var st = string.IsNullOrEmpty(sharingType) ? "" : "." + sharingType;
                var ct = string.IsNullOrEmpty(challengeType) ? "" : "." + challengeType;
                var ai = albumId < 0 ? "" : "." + albumId;

				return new SharingProps("sharing.albumHeadline" + st + ct + ai);
            }
            public static SharingProps Piggy(string piggyType = "") { return new SharingProps("sharing.piggy" + (string.IsNullOrEmpty(piggyType) ? "" : "." + piggyType)); }

            /// <summary>
            /// The prefix is "sharing.luckyCloverChase", which differs from the property name.
            /// </summary>
            public static SharingProps CloverChase => new SharingProps("sharing.luckyCloverChase");
            /// <summary>
            /// The challenge segment follows the non-empty rule, but the round is dropped only when
            /// roundIndex is exactly -1. So ("weekly", 1) gives "sharing.pickACard.weekly.round1",
            /// while -2 would add ".round-2", unlike AlbumHeadline, which drops every negative id.
            /// </summary>
            public static SharingProps PickACard(string challengeType = "", int roundIndex = -1) => new SharingProps("sharing.pickACard" + (string.IsNullOrEmpty(challengeType) ? "" : "." + challengeType) + (roundIndex == -1 ? "" : string.Format(".round{0}", roundIndex)));

            public const string SpecifyStyleInCampaign = "sharing.specifyStyleInCampaign";
            /// <summary>
            /// Extends the "sharing.epicWin" prefix that the EpicWin property passes to
            /// SharingProps. FreeSpinsSharingEnabled likewise extends FreeSpins' default prefix, so
            /// both keys sit on the same branch as those builders' keys.
            /// </summary>
            public const string EpicWinSharingEnabled = "sharing.epicWin.enabled";
            public const string FreeSpinsSharingEnabled = "sharing.freeSpins.enabled";
            public const string EpicWinSharingDisabledPerSlot = "sharing.epicWin.disabledPerSlot";
            /// <summary>
            /// Four format templates share one placeholder directly after "beSocial", and the
            /// constructor fills all four with the same text. Unlike the Sharing builders, this
            /// holds plain strings and is instantiated rather than reached as a static member.
            /// </summary>
            public class BeSocial
            {
                private const string MESSAGE = "sharing.beSocial{0}.message";
                private const string IMAGE = "sharing.beSocial{0}.image";
                private const string TITLE = "sharing.beSocial{0}.title";
                private const string DESCRIPTION = "sharing.beSocial{0}.description";

                /// <summary>
                /// Chains to the string constructor with "", which produces the unsegmented
                /// "sharing.beSocial.message" family of keys.
                /// </summary>
                public BeSocial() : this("") { }

                public BeSocial(string typeText)
                {
                    // Uses IsNullOrWhiteSpace, a stricter test than the IsNullOrEmpty in the
                    // Sharing builders. "daily" becomes ".daily", giving
                    // "sharing.beSocial.daily.message". A blank " " gets no dot and is inserted
                    // raw, giving "sharing.beSocial .message". A null argument is formatted as
                    // empty, so null and "" both give "sharing.beSocial.message".
                    if (!string.IsNullOrWhiteSpace(typeText))
                    {
                        typeText = "." + typeText;
                    }
                    Message = string.Format(MESSAGE, typeText);
                    Image = string.Format(IMAGE, typeText);
                    Title = string.Format(TITLE, typeText);
                    Description = string.Format(DESCRIPTION, typeText);
                }

                public string Message { get; private set; }
                public string Title { get; private set; }
                public string Image { get; private set; }
                public string Description { get; private set; }

            }
            public static class DeepLinking
            {
                public const string AndroidPackage = "sharing.deepLinking.androidPackage";
            }
        }

        /// <summary>
        /// Holds reminder and threshold keys. The enabled flags sit in Features.RateUs and
        /// Features.RateUs.IosRating under the "features." prefix.
        /// </summary>
        public static class RateUs
        {
            public const string TimeToRemindAfterRate = "rateUs.timeToRemindAfterRate";
            public const string TimeToRemindAfterClose = "rateUs.timeToRemindAfterClose";
            public const string TimeToRemindAfterLater = "rateUs.timeToRemindAfterLater";
            public const string MinLoginNumber = "rateUs.minLoginNumber";
            public const string MaxCloseNumber = "rateUs.maxCloseNumber";
            public const string MinLevel = "rateUs.minLevel";
            public const string Triggers = "rateUs.triggers";
            /// <summary>
            /// Places the trigger between "rateUs." and ".minLevel", so "levelUp" gives
            /// "rateUs.levelUp.minLevel". Passing "iosRating" yields exactly IosRating.MinLevel's
            /// key "rateUs.iosRating.minLevel", so that trigger and the nested class address the
            /// same entry. A null trigger formats as empty and gives "rateUs..minLevel".
            /// </summary>
            public static string MinLevelByTrigger(string trigger) { return string.Format("rateUs.{0}.minLevel", trigger); }

            public static class IosRating
            {
                public const string MinLevel = "rateUs.iosRating.minLevel";
                public const string Triggers = "rateUs.iosRating.triggers";
            }
        }

        public static class AbTest
        {
            public static class Controls
            {
                /// <summary>
                /// The key segment is "topFConnect", not the constant's name.
                /// </summary>
                public const string FConnect = "abTest.controls.topFConnect";
                public const string BuyButton = "abTest.controls.buyButton";
            }
        }

        /// <summary>
        /// StoreId's text is also the start of the two platform variants below, which add ".ipad"
        /// and ".amazon". Those are written as full literals rather than built from StoreId, so
        /// editing StoreId does not move them.
        /// </summary>
        public static class Application
        {
            public const string StoreId = "application.storeId";
            public const string iPadId = "application.storeId.ipad";
            public const string Amazon = "application.storeId.amazon";
        }

        /// <summary>
        /// Every key here uses the "eventLogging." prefix rather than the class name.
        /// </summary>
        public static class ClientEvents
        {
            public const string Enabled = "eventLogging.enabled";
            public const string Url = "eventLogging.url";
            public const string Scheme = "eventLogging.scheme";
            public const string TimeRate = "eventLogging.timeRate";
            public const string BufferSize = "eventLogging.bufferSize";
            public const string UploadTimeoutSeconds = "eventLogging.uploadTimeoutSeconds";
        }

        /// <summary>
        /// A top-level class whose key sits under "features.", as do DeleteAccount, ExtraBet,
        /// HighestWin, RequestsBatching, SocialLogin and XtremeBet. Those keys share the prefix
        /// with the Features class without being nested in it.
        /// </summary>
        public static class ClonedGames
        {
            public const string GamesList = "features.clonedGames.gamesList";
        }

        /// <summary>
        /// Holds level and display settings. The enabled flag is
        /// Features.ContestLeaderboards.Enabled, whose class name hides this one inside Features.
        /// </summary>
        public static class ContestLeaderboards
        {
            public const string MinLevel = "contestLeaderboards.minLevel";
			public const string ShowBoosters = "contestLeaderboards.showBoosters";
            public const string HrrLeadersCount = "contestLeaderboards.hrrLeadersCount";
        }
        
        /// <summary>
        /// Split the same way as ContestLeaderboards: Features.DailyBonus holds
        /// "features.dailyBonus.enabled" and its sub-flags. Inside Features, the bare name
        /// DailyBonus refers to that nested class.
        /// </summary>
        public static class DailyBonus
        {
            public const string Type = "dailyBonus.type";
            public const string AutoSpinInterval = "dailyBonus.autoSpinInterval";
            public const string DisplayInCampaign = "dailyBonus.displayInCampaign";
        }

        public static class Debug
        {
            /// <summary>
            /// The key is the bare "boToken", with no prefix taken from the class name.
            /// </summary>
            public const string BoToken = "boToken";
        }

        public static class DeleteAccount
        {
            public const string Enabled = "features.deleteAccount.enabled";
        }

        public static class DownloadManager
        {
            /// <summary>
            /// Not the same class as the top-level Machines further down; its keys sit under
            /// "downloadManager.machines.".
            /// </summary>
            public static class Machines
            {
                public const string SilentDownloadOnMobileNetwork = "downloadManager.machines.silentDownloadOnMobileNetwork";
                public const string SilentDownloadOnWiFi = "downloadManager.machines.silentDownloadOnWiFi";
            }
        }

        public static class EventTracking
        {
            /// <summary>
            /// Both keys are lower case after "tracking." and do not use the class name as a
            /// prefix.
            /// </summary>
            public const string UserLevelTracking = "tracking.userlevel";
            public const string UserRetentionTracking = "tracking.retention";
        }

        public static class ExtraBet
        {
            public const string Enabled = "features.extraBet.enabled";
            /// <summary>
            /// Several Features classes pair an Enabled key with an EnabledPerSlot or
            /// DisabledPerSlot key on the same prefix, as here. Others, such as BuyFeature and
            /// DisableBluredIcons, carry only the per-slot key.
            /// </summary>
            public const string EnabledPerSlot = "features.extraBet.enabledPerSlot";
        }

        public static class FacebookConfiguration
        {
            public const string DisabledPermissions = "facebookConfiguration.disabledPermissions";
			public const string ClientToken = "facebookConfiguration.clientToken";
        }

        public static class FacebookMessages
        {
            public const string SendGift = "facebookMessages.sendGift";
            public const string Invite = "facebookMessages.invite";
            public const string AskForGift = "facebookMessages.askForGift";
        }

        public static class FanPage
        {
            public const string Url = "fanpage.fb.url";
        }

        public static class FavoriteGames
        {
            public const string Enabled = "favoriteGames.enabled";
            public const string WelcomePopupEnabled = "favoriteGames.welcomePopupEnabled";
        }

        public static class FeaturePromotions
        {
            public const string Challenges = "featurePromotions.challenges";
            public const string Vip = "featurePromotions.vip";
            public const string Gifts = "featurePromotions.gifts";
            public const string Contests = "featurePromotions.contests";
			public const string ExperienceBooster = "featurePromotions.experienceBooster";
		}

        /// <summary>
        /// Groups on/off and tuning keys that mostly start with "features.". ApplicationTutorial
        /// ("application.tutorial.") and HourlyBonus.PayedGame ("hourlyBonus.payedGame.") keep
        /// their own prefixes. Several nested names match top-level classes: DailyBonus, Inbox,
        /// RateUs, ContestLeaderboards, LocalPriceFormatting, VideoAds, ShareSheet, KingOfSlot,
        /// Parlays and LocalRating. Inside Features those names resolve to the nested class.
        /// </summary>
        public static class Features
        {
			public const string CollapsibleFeaturesInSlots = "features.collapsibleFeaturesInSlots";

            /// <summary>
            /// The keys begin with "application.tutorial." even though the class sits under
            /// Features. ForceEnabled is a separate key from Enabled, and ConfigLobby from Config.
            /// </summary>
            public static class ApplicationTutorial
            {
                public const string Enabled = "application.tutorial.enabled";
                public const string ForceEnabled = "application.tutorial.forceEnabled";
                public const string Config = "application.tutorial.config";
                public const string ConfigLobby = "application.tutorial.configLobby";
            }

            public static class BeSocial
            {
                public const string Enabled = "features.beSocial.enabled";
            }

            public static class BigWin
            {
                public const string Enabled = "features.bigWin.enabled";
            }

            public static class BuyFeature
            {
                public const string EnabledPerSlot = "features.buyFeature.enabledPerSlot";
                public const string EnableCustomPopup = "features.buyFeature.enableCustomPopup";
            }

            public static class Compensations
            {
                public const string Enabled = "features.compensations.enabled";
            }

            public static class ContestLeaderboards
            {
                public const string Enabled = "features.contestLeaderboards.enabled";
            }

            public static class Contests
            {
                public const string Enabled = "features.contests.enabled";
                public static class Boosters
                {
                    public const string Enabled = "features.contests.boosters.enabled";

                    public static class Toasts
                    {
                        /// <summary>
                        /// Adds ".specific" before ".enabled", so this key stays distinct from the
                        /// general toasts key beside it.
                        /// </summary>
                        public const string SpecificBoostersToastsEnabled = "features.contests.boosters.toasts.specific.enabled";
                        public const string Enabled = "features.contests.boosters.toasts.enabled";
                    }

                    public static class Tutorial
                    {
                        public const string Enabled = "features.contests.boosters.tutorial.enabled";
                    }
                }
            }

            public static class ContinuesPurchase
            {
                public const string Enabled = "features.continuesPurchase.enabled";
                public const string Uri = "features.continuesPurchase.uri";
            }

            public static class DailyBonus
            {
                public const string Enabled = "features.dailyBonus.enabled";

                public static class CenterButton
                {
                    public const string Enabled = "features.dailyBonus.centerButton.enabled";
                }

                public static class Tutorial
                {
                    public const string Enabled = "features.dailyBonus.tutorial.enabled";
                }
            }

            public static class DailyDraw
            {
                public const string Enabled = "features.dailyDraw.enabled";
            }

            public static class DisableBluredIcons
            {
                public const string EnabledPerSlot = "features.disableBluredIcons.enabledPerSlot";
            }

            public static class ExperienceBoosters
            {
                public const string Enabled = "features.experienceBoosters.enabled";

                public static class Badge
                {
                    public const string Enabled = "features.experienceBoosters.badge.enabled";
                }

                public static class Tooltip
                {
                    public const string Enabled = "features.experienceBoosters.tooltip.enabled";
                    public const string Duration = "features.experienceBoosters.tooltip.duration";
                    public const string Delay = "features.experienceBoosters.tooltip.delay";
                }
            }

            public static class FbAward
            {
                public const string Enabled = "features.fbaward.enabled";
            }

            public static class FbInvitationReward
            {
                public const string Enabled = "features.fbInvitationReward.enabled";
            }

            public static class FirstTimeMaxBetIncreaseTooltip
            {
                public const string Enabled = "features.firstTimeMaxBetIncreaseTooltip.enabled";
                public const string DisabledPerSlot = "features.firstTimeMaxBetIncreaseTooltip.disabledPerSlot";
            }

            public static class ForceFreeSpinRedirectToMachine
            {
                public const string Enabled = "features.forceFreeSpinRedirectToMachine.enabled";
            }

			/// <summary>
			/// The key leaves out the "Game60" in the class name: it is
			/// "features.showSeparateTotalWin.enabled".
			/// </summary>
			public static class Game60ShowSeparateTotalWin
			{
				public const string Enabled = "features.showSeparateTotalWin.enabled";
			}

			public static class GameTimeAcceleration
            {
                public const string Enabled = "features.gameTimeAcceleration.enabled";
            }

            public static class HourlyBonus
            {
                public static class PayedGame
                {
                    /// <summary>
                    /// Not under "features.": both keys start with "hourlyBonus.payedGame.".
                    /// </summary>
                    public const string Enabled = "hourlyBonus.payedGame.enabled";
                    public const string Duration = "hourlyBonus.payedGame.duration";
                }
            }

            public static class Hud
            {
                public const string MultiplierEnabled = "features.hud.multiplierEnabled";
				public const string NewHudEnabled = "features.hud.newHudEnabled";
                public const string ShowFreeSpinsWithoutBet = "features.hud.showFreeSpinsWithoutBet";
            }

            public static class Inapps
            {
                public const string Enabled = "features.inapps.enabled";
            }

            public static class Inbox
            {
                public const string Enabled = "features.inbox.enabled";

                public static class AllowHideOffers
                {
                    public const string Enabled = "features.inbox.allowHideOffers.enabled";
                }

                public static class DontShowPromotionsCheckbox
                {
                    public const string Enabled = "features.inbox.dontShowPromotionsCheckbox.enabled";
                }
            }

            public static class JackPot
            {
                public const string Enabled = "features.jackpot.enabled";
            }

            public static class KingOfSlot
            {
                public const string Enabled = "features.kingOfSlot.enabled";

                public static class Tutorial
                {
                    public const string Enabled = "features.kingOfSlot.tutorial.enabled";
                }
            }

            public static class LevelUpMaxBetPopup
            {
                public const string Enabled = "features.levelUpMaxBetPopup.enabled";
                public const string EnabledPerSlot = "features.levelUpMaxBetPopup.enabledPerSlot";
            }

            public static class LevelUpNotification
            {
                public const string Enabled = "features.levelupNotification.enabled";
            }

            public static class LevelUpSpeedGauge
            {
                public const string Enabled = "features.levelUpSpeedGauge.enabled";
            }

            public static class LinkReward
            {
                public static class RewardPopup
                {
                    public const string Enabled = "features.linkReward.rewardPopup.enabled";
                }
                public static class SendLinkInfo
                {
                    public const string Enabled = "features.linkReward.sendLinkInfo.enabled";
                }
            }

            public static class LocalPriceFormatting
            {
                public const string Enabled = "features.localPriceFormatting.enabled";
            }

            public static class LocalRating
            {
                public const string Enabled = "features.localRating.enabled";
            }

            public static class MaxBetAnimation
            {
                public const string Enabled = "features.maxBetAnimation.enabled";
                public const string EnabledPerSlot = "features.maxBetAnimation.enabledPerSlot";
            }

			public static class MaxBetPlus
			{
				public const string Enabled = "features.maxBetPlus.enabled";
				public const string DisabledPerSlot = "features.maxBetPlus.disabledPerSlot";
			}

			/// <summary>
			/// The literal spells its segment "multiReplaceStaticConfig", while ReplceStaticConfig
			/// below uses "replceStaticConfig" in its key. Only the literal reaches callers, so
			/// renaming either class leaves its key unchanged.
			/// </summary>
			public static class MultiReplceStaticConfig
            {
                public const string EnabledPerSlot = "features.multiReplaceStaticConfig.enabledPerSlot";
            }

            public static class NewAutoSpins
            {
                /// <summary>
                /// Ends in ".Enabled" with a capital E, as does NewFastSpinLogic, while most other
                /// keys here end in lower-case ".enabled".
                /// </summary>
                public const string Enabled = "features.newAutoSpin.Enabled";
            }

			public static class NewFastSpinLogic
			{
				public const string Enabled = "features.newFastSpinLogic.Enabled";
			}

            public static class Parlays
            {
                public const string Enabled = "features.parlays.enabled";

				public static class ShowPrizes
				{
					public const string Enabled = "features.parlays.showPrizes.enabled";
				}

				public static class Tutorial
				{
					public const string Enabled = "features.parlays.tutorial.enabled";
				}
			}

            public static class PaymentPage
            {
                public const string GCardsTooltipEveryN = "features.paymentPage.gCardsTooltipEveryN";
            }

            public static class PersonalOffers
            {
                public const string Enabled = "features.personalOffers.enabled";
                /// <summary>
                /// The segment after the prefix is the multi-part "po.after.po", not a single
                /// camelCase word.
                /// </summary>
                public const string PoAfterPo = "features.personalOffers.po.after.po";
            }

            public static class PpBonus
            {
                public const string Enabled = "features.ppBonus.enabled";
                public const string AdsEnabled = "features.ppBonus.adsEnabled";
            }

            public static class ProgressiveJackPot
            {
                public const string Enabled = "features.progressiveJackpot.enabled";
            }

            public static class Purchase
            {
                public const string HighCost = "features.purchase.highCost";
                public const string LoginToStorePopupEnabled = "features.purchase.loginToStorePopupEnabled";
            }

            public static class RateUs
            {
                public const string Enabled = "features.rateUs.enabled";

                public static class IosRating
                {
                    public const string Enabled = "features.rateUs.iosRating.enabled";
                }

                public static class StarsFilter
                {
                    public const string Enabled = "features.rateUs.starsFilter.enabled";
                }
            }

			public static class ReBuyFreeSpins
			{
				public const string Enabled = "features.reBuyFreeSpins.enabled";
				/// <summary>
				/// Beside the on/off flag, this class holds a display-mode key and GameIds, whose
				/// literal ends in ".games" rather than ".gameIds".
				/// </summary>
				public const string IsPopup = "features.reBuyFreeSpins.isPopup";
				public const string GameIds = "features.reBuyFreeSpins.games";
			}

			public static class ReplceStaticConfig
            {
                public const string EnabledPerSlot = "features.replceStaticConfig.enabledPerSlot";
            }

            public static class ScaleSlotIgnoredGames
            {
                public const string Enabled = "features.scaleSlotIgnoredGames.enabled";
            }

            public static class ShareSheet
            {
                public const string Enabled = "features.shareSheet.enabled";

                public static class Gifts
                {
                    public const string Enabled = "features.shareSheet.gifts.enabled";
                }
            }

            public static class SlotBetStorage
            {
                public const string Enabled = "features.slotBetStorage.enabled";
            }

            public static class SocialGifts
            {
                public const string Enabled = "features.socialGifts.enabled";
            }
            public static class SpinAccelerationMultiplier
            {
                public const string Enabled = "features.spinAccelerationMultiplier.enabled";
                public const string EnabledPerSlot = "features.spinAccelerationMultiplier.enabledPerSlot";
            }

            public static class SpinTimeOut
            {
                public const string Enabled = "features.spinTimeOut.enabled";
                public const string Value = "features.spinTimeOut.value";
            }

            public static class UnplayedFeatures
            {
                public const string Enabled = "features.unplayedFeatures.enabled";
            }

            public static class VerticalSlots
            {
                public const string List = "features.verticalSlots.list";
            }

            public static class VideoAds
            {
                public const string Enabled = "features.videoAds.enabled";
                public const string InboxEnabled = "features.videoAds.inboxEnabled";
            }

            public static class WebBanners
            {
                public const string Enabled = "features.webBanners.enabled";
            }

            public static class XpInfo
            {
                public const string Enabled = "features.xpInfo.enabled";
            }
        }

        public static class FirstLogin
        {
            public const string ShowCampaign = "firstLogin.showCampaign";
        }

        public static class FreeSpinsTooltip
        {
            public const string Interval = "freeSpinsTooltip.interval";
        }

        public static class GWheel
        {
            public const string FreeSpinAdsEnabled = "gWheel.freeSpinAdsEnabled";
            public const string LastFreeSpinPopupClosed = "gWheel.lastFreeSpinPopupClosed";
            public const string MaxNotificationCount = "gWheel.maxNotificationCount";
            public const string InitialWheelIndex = "gWheel.initialWheelIndex";
        }

        public static class GameScroll
        {
            public const string Download1x2Icons = "gameScroll.download1x2Icons";

            /// <summary>
            /// Lives in GameScroll, but its key is "arena.machines.view", outside the "gameScroll."
            /// prefix used by the other two keys.
            /// </summary>
            public const string Type = "arena.machines.view";

            public static class Icons
            {
                public const string DisplayContestInfo = "gameScroll.icons.displayContestInfo";
            }
        }

        public static class Gifts
        {
            public const string DisplayedGiftsLimit = "gifts.displayedGiftsLimit";
            public const string SendFacebookRequest = "gifts.sendFacebookRequest";
        }

        public static class HighestWin
        {
            public const string Enabled = "features.highestWin.enabled";
        }

        public static class InApp
        {
            public const string PathToContainerVideo = "inApp.pathToContainerVideo";
        }

        public static class Inbox
        {
            public const string MaxCount = "inbox.maxCount";
        }

        public static class IntercomConstants
        {
            public const string InboxEnabled = "intercom.inbox.enabled";
            public const string LobbyEnabled = "intercom.lobby.enabled";
            public const string InAppVisible = "intercom.inAppVisible";
            public const string Width = "intercom.width";
            public const string Height = "intercom.height";
            public const string QueryString = "intercom.query";
            public const string ExternalUrl = "intercom.externalUrl";
            public const string ExternalBrowserEnabled = "intercom.externalBrowser.enabled";
            public const string UseCustomLauncher = "intercom.useCustomLauncher";
        }

        public static class Invites
        {
            public const string MaxUsersToInvite = "invites.maxUsersToInvite";
            public const string RewardLevel = "invites.rewardLevel";
        }

        public static class KingOfSlot
        {
            public const string RemainsToBeat = "kingOfSlot.remainsToBeat";
            public const string RedTimerMinutes = "kingOfSlot.redTimerMinutes";
            public const string AnimationInterval = "kingOfSlot.animationInterval";
            public const string IntermediateCheckSeconds = "kingOfSlot.intermediateCheckSeconds";
        }

        /// <summary>
        /// These keys write "levelup" all in lower case, whereas Sharing.LevelUp builds on
        /// "sharing.levelUp".
        /// </summary>
        public static class LevelUp
        {
            public const string Timer = "levelup.popup.timer";
            public const string UnlockPopupTimer = "levelup.unlockPopup.timer";
            /// <summary>
            /// The key ends in ".enabled" though the constant name does not; DelayCloseEnabled
            /// shares that suffix.
            /// </summary>
            public const string DelayIgnoredGames = "levelup.delayIgnoredGames.enabled";
			public const string DelayCloseEnabled = "levelup.delayClose.enabled";


			public static class NotificationDuration
            {
                public const string Level = "levelup.notificationDuration.level";
                public const string NextMachine = "levelup.notificationDuration.nextMachine";
                public const string UnlockedMachine = "levelup.notificationDuration.unlockedMachine";
            }
            /// <summary>
            /// Uses the same min/each/list suffix trio as DisplayActiveOffer.Params, but as
            /// constants under "levelup.specialLevels." rather than built from a hint.
            /// </summary>
            public static class SpecialLevels
            {
                public const string Min = "levelup.specialLevels.min";
                public const string Each = "levelup.specialLevels.each";
                public const string List = "levelup.specialLevels.list";
            }
        }

		public static class LoadingScreen
		{
			public const string SceneConfig = "loadingScreen.sceneConfig";
			/// <summary>
			/// The constant is named FreeSpinsValue, but the key ends in ".freeSpins".
			/// </summary>
			public const string FreeSpinsValue = "loadingScreen.freeSpins";
            public const string WelcomeBonusEnabled = "loadingScreen.welcomeBonusEnabled";
		}

		public static class LocalRating
		{
			public const string CooldownDays = "localRating.cooldownDays";
		}

        public static class Localization
        {
            public const string AvailableLocales = "localization.availableLocales";
        }

        public static class MGAP
        {
            public const string BuyButtonLabelEnabled = "mgap.buyButtonLabelEnabled";
        }

        /// <summary>
        /// Holds per-game keys at top level, separate from DownloadManager.Machines.
        /// </summary>
        public static class Machines
        {
            public const string Game108ScatterAnimationChance = "machines.game108ScatterAnimationChance";
            public const string Game108ScatterFakeAnimationChance = "machines.game108ScatterFakeAnimationChance";
            public const string Game144AnimatedWinLinesEnabled = "machines.game144AnimatedWinLinesEnabled";
        }

        public static class Maintenance
        {
			public const string Enabled = "maintenance.enabled";
		}

		public static class MegaBonus
		{
			public const string DisplayBundles = "megaBonus.displayBundles";
		}

		public static class NotEnoughCoins
		{
			public const string PopupType = "notEnoughCoins.popupType";
			public const string Action = "notEnoughCoins.action";
			/// <summary>
			/// Not under "notEnoughCoins.": this key is the bare "notEnoughCoinsScene".
			/// </summary>
			public const string NotEnoughCoinsScene = "notEnoughCoinsScene";
		}

		public static class OneSignalProperties
        {
            public const string Enabled = "oneSignal.enabled";
        }

        public static class Parlays
        {
            public const string Promo = "parlays.promo";
            public const string BeforeEnd = "parlays.beforeEnd";
        }

        public static class Profile
        {
            public const string Enabled = "profile.enabled";
            public const string OpenMachine = "profile.openMachine";
			public const string ShowOtherGender = "profile.showOtherGender";
		}

		/// <summary>
		/// Holds timing and display keys. Features.ProgressiveJackPot, with a capital P, holds the
		/// enabled flag, and Sharing.ProgressiveJackpot builds the sharing prefix.
		/// </summary>
		public static class ProgressiveJackpot
		{
			public const string GetStateDelay = "progressiveJackpot.getStateDelay";
			public const string TickerCycleDuration = "progressiveJackpot.tickerCycleDuration";
			public const string BetWarningFrequency = "progressiveJackpot.betWarningFrequency";
            public const string WarningDelayAfterUnlock = "progressiveJackpot.warningDelayAfterUnlock";
            public const string IconPages = "progressiveJackpot.iconPages";
        }

		public static class RepairGiftParams
		{
			public const string Enabled = "repairGiftParams.enabled";
		}

		public static class RequestParam
		{
			public const string Timeout = "requestParam.timeout";
			public const string ServerErrorRetrying = "requestParam.serverErrorRetrying";
			public const string NoInternetRetrying = "requestParam.noInternetRetrying";
		}

		public static class RequestStatistics
		{
			public const string Enabled = "requestStatistics.enabled";
			public const string TimeRate = "requestStatistics.timeRate";
		}

		public static class RequestsBatching
		{
			public const string Enabled = "features.requestsBatching.enabled";
		}

		public static class SendGifts
		{
			public const string SortLastSendFriends = "sendGifts.sortLastSendFriends";
		}

        /// <summary>
        /// A top-level class whose keys sit under "sharing.shareSheet.", except UwpNeedSetLink,
        /// which uses "sharing.uwp."; the enable flags live in Features.ShareSheet. Its four names
        /// match the four keys BeSocial fills, but these are fixed literals with no type segment.
        /// </summary>
        public static class ShareSheet
        {
            public const string Message = "sharing.shareSheet.message";
            public const string Image = "sharing.shareSheet.image";
            public const string Title = "sharing.shareSheet.title";
            public const string Description = "sharing.shareSheet.description";
            public const string UwpNeedSetLink = "sharing.uwp.needSetLink";
        }

        public static class SocialLogin
        {
            /// <summary>
            /// The segment "sociallogin" is all lower case.
            /// </summary>
            public const string Enabled = "features.sociallogin.enabled";
        }

        public static class Support
        {
            public const string Url = "support.url";
            public const string Terms = "support.terms";
            public const string Policy = "support.policy";
            public const string Website = "support.website";
        }

        public static class TopBar
        {
            public const string IsSale = "topBar.isSale";
        }

        /// <summary>
        /// Holds provider ids and timeouts. The on/off flags are Features.VideoAds.Enabled and
        /// InboxEnabled.
        /// </summary>
        public static class VideoAds
        {
            public const string RetryTimeout = "videoAds.retryTimeout";
            public const string VungleAppId = "videoAds.vungleAppId";
            public const string RiseAppUrl = "videoAds.riseAppUrl";
            public const string RiseAppId = "videoAds.riseAppId";
            public const string IronSourceAppId = "videoAds.ironSourceAppId";
            public const string ChartBoostAppId = "videoAds.chartBoostAppId";
            public const string ChartBoostSignature = "videoAds.chartBoostSignature";
            public const string InitTimeout = "videoAds.initTimeout";
            public const string RewardTimeout = "videoAds.rewardTimeout";
        }

		/// <summary>
		/// Inside Sharing, the name Vip means the Sharing.Vip builder method, so code there must
		/// write Properties.Vip to reach this class.
		/// </summary>
		public static class Vip
		{
			public const string FaqUrl = "vip.faq.url";
			public const string NeedWelcomePopup = "vip.needWelcomePopup";

			public static class InfoUpdate
			{
				public const string Enabled = "vip.infoUpdate.enabled";
				public const string Rate = "vip.infoUpdate.rate";
			}
		}

		/// <summary>
		/// A top-level class like HighestWin, with keys under "features.xtremeBet." that pair
		/// Enabled with DisabledPerSlot.
		/// </summary>
		public static class XtremeBet
		{
			public const string Enabled = "features.xtremeBet.enabled";
			public const string DisabledPerSlot = "features.xtremeBet.disabledPerSlot";
		}
    }
}
