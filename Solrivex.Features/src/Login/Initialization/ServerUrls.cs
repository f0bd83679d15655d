/*
 * Lists the server endpoint groups, one enum member each, and ties each member to a configuration
 * key string through a Description attribute. Every key is the prefix server.urls followed by the
 * member name with a lower-case first letter. The key text, not the member name, identifies the
 * entry.
 */
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Login.Initialization
{
   public enum ServerUrls
   {
      /// <summary>
      /// Members take implicit values from zero in declaration order, so inserting a member shifts
      /// the number of every member after it; add new members at the end if the numbers matter
      /// anywhere.
      /// </summary>
      [Description("server.urls.advertisement")] Advertisement,
      [Description("server.urls.album")] Album,
      [Description("server.urls.authorization")] Authorization,
      [Description("server.urls.batching")] Batching,
      [Description("server.urls.boardGame")] BoardGame,
      [Description("server.urls.bonus")] Bonus,
      [Description("server.urls.campaign")] Campaign,
      [Description("server.urls.candyLandMagic")] CandyLandMagic,
      /// <summary>
      /// Key casing follows the attribute, not the member: Cashinvegas maps to
      /// server.urls.cashinvegas and ChooseCRM maps to server.urls.chooseCRM.
      /// </summary>
      [Description("server.urls.cashinvegas")] Cashinvegas,
      [Description("server.urls.challenge")] Challenge,
      [Description("server.urls.challengeCampaign")] ChallengeCampaign,
      [Description("server.urls.chooseCRM")] ChooseCRM,
      [Description("server.urls.competition")] Competition,
      [Description("server.urls.contests")] Contests,
      [Description("server.urls.contribution")] Contribution,
      [Description("server.urls.crmCampaign")] CrmCampaign,
      [Description("server.urls.endlessPersonalOffer")] EndlessPersonalOffer,
      [Description("server.urls.fanrace")] Fanrace,
      [Description("server.urls.farm")] Farm,
      [Description("server.urls.fishing")] Fishing,
      [Description("server.urls.galacticAdventure")] GalacticAdventure,
      /// <summary>
      /// This member breaks the alphabetical order of the list, so its implicit value sits between
      /// GalacticAdventure and Game; its key keeps the capital R, as in valdaRia.
      /// </summary>
      [Description("server.urls.valdaRia")] ValdaRia,
      [Description("server.urls.game")] Game,
      [Description("server.urls.gift")] Gift,
      [Description("server.urls.giftsCalendar")] GiftsCalendar,
      [Description("server.urls.highestwin")] Highestwin,
      [Description("server.urls.highroller")] Highroller,
      [Description("server.urls.icedice")] Icedice,
      [Description("server.urls.inapp")] Inapp,
      [Description("server.urls.indicatorPos")] IndicatorPos,
      [Description("server.urls.levelMap")] LevelMap,
      [Description("server.urls.levelup")] Levelup,
      [Description("server.urls.levelupfs")] Levelupfs,
      [Description("server.urls.luckyCloverChase")] LuckyCloverChase,
      [Description("server.urls.meta")] Meta,
      [Description("server.urls.payment")] Payment,
      [Description("server.urls.piggyPrize")] PiggyPrize,
      [Description("server.urls.pirates")] Pirates,
      [Description("server.urls.plinko")] Plinko,
      [Description("server.urls.push")] Push,
      [Description("server.urls.puzzle")] Puzzle,
      [Description("server.urls.registration")] Registration,
      [Description("server.urls.rubyRush")] RubyRush,
      [Description("server.urls.scratchCards")] ScratchCards,
      [Description("server.urls.sideBets")] SideBets,
      [Description("server.urls.slots")] Slots,
      [Description("server.urls.slotsfeatures")] Slotsfeatures,
      [Description("server.urls.snakesAndLadders")] SnakesAndLadders,
      [Description("server.urls.spinnerWinner")] SpinnerWinner,
      [Description("server.urls.spinroyal")] Spinroyal,
      [Description("server.urls.tournament")] Tournament,
      [Description("server.urls.user")] User,
      [Description("server.urls.war")] War,
      [Description("server.urls.wheelOfEpicSpins")] WheelOfEpicSpins,
      [Description("server.urls.wheelOfWins")] WheelOfWins,
      [Description("server.urls.words")] Words,
      [Description("server.urls.xmasMagic")] XmasMagic,
   }
}
