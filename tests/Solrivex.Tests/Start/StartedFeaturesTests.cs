/*
 * Launches the whole app in-process through LaunchedApp and checks the container it builds.
 * IFeatureFactory.GetFeatures() must hold a fixed set of plugin feature types plus the Fantastic
 * Race piggy feature. FlowActionBuilderConfiguration.ActionTypes, a map from step name to action
 * type, must send chosen names to given action types. Every step name in the lobby's FlowBuilder
 * flows or in NamesTheFeaturesStart must be a key of that map. Force-init steps are first built
 * through IFlowActionBuilder to find the step they lead to, and that next step's name is the one
 * checked.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Solrivex.Common.Flows;
using Solrivex.FeaturePlugins.CandylandMagic;
using Solrivex.FeaturePlugins.CandylandMagic.Actions;
using Solrivex.FeaturePlugins.Dice;
using Solrivex.FeaturePlugins.Dice.Actions;
using Solrivex.FeaturePlugins.EndlessOffer;
using Solrivex.FeaturePlugins.EndlessOffer.Actions;
using Solrivex.FeaturePlugins.FantasticRace;
using Solrivex.FeaturePlugins.FantasticRace.Actions;
using Solrivex.FeaturePlugins.FarmHl;
using Solrivex.FeaturePlugins.FarmHl.Actions;
using Solrivex.FeaturePlugins.ScratchCards;
using Solrivex.FeaturePlugins.ScratchCards.Actions;
using Solrivex.FeaturePlugins.SnakesAndLadders;
using Solrivex.FeaturePlugins.SnakesAndLadders.Actions;
using Solrivex.FeaturePlugins.SpinnerWinner;
using Solrivex.FeaturePlugins.SpinnerWinner.Actions;
using Solrivex.FeaturePlugins.War;
using Solrivex.FeaturePlugins.War.Actions;
using Solrivex.FeaturePlugins.Words;
using Solrivex.FeaturePlugins.Words.Actions;
using Solrivex.FeaturePlugins.XmasMagic;
using Solrivex.FeaturePlugins.XmasMagic.Actions;
using FlowConstants = Solrivex.Features.Common.FlowConstants;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.HighestWin.Actions;
using Solrivex.Lobby.Flow;
using Solrivex.Lobby.Flow.Actions;
using Solrivex.Dev;
using Xunit;

namespace Solrivex.Tests.Start
{
    /// <summary>
    /// The plugins and the lobby's flow steps on the container that the start builds: the
    /// Bootstrapper's feature factory has created the plugins' features, and its flow action table
    /// answers each flow name that the features, their force-init steps, their managers and the
    /// lobby's flows start with that step's action.
    /// </summary>
    [Collection("NetworkConfig")]
    public class StartedFeaturesTests
    {
        /// <summary>
        /// The step names that built code outside FlowBuilder starts (flow descriptions, the
        /// StartAction and ExecuteAction helpers, banner configurations, ForceInit names and the
        /// login campaign's default steps).
        /// </summary>
        internal static readonly string[] NamesTheFeaturesStart =
        {
            "albumV6.popup", "albumV6.useJoker", "banners.fb_connect", "banners.open_contest",
            "banners.open_payments", "break_piggy_bank", "buy_draws_action", "buzzer_booster_info",
            "candyland_magic.popup", "candyland_magic_end_promotion", "cash_in_vegas.map", "challenge",
            "challenges.crmInfo", "challenges.forceInit", "challenges.navigateToTask",
            "challenges.notifyCompletion", "check_competition_by_id", "chili_chase_info",
            "clover_chase_end_promotion", "clover_chase_info", "cloverChase.forceInit", "competition_info",
            "continuous_purchase", "crmInfo.action", "crmInfoEnd.action", "daily_bonus_new", "daily_draw.info",
            "daily_gift_calendar", "dice.popup", "endless_offer_end_promotion", "fantastic_race.popup",
            "fantastic_race_end_promotion", "farmHl.popup", "fb_connect", "fb_invitation_reward", "fb_reward",
            "ForceStartMachine", "free_spins_level_up.end_popup",
            "free_spins_level_up.start_last_played_machine_action", "free_spins_level_up.start_popup",
            "galactic.map", "galactic_end_promotion", "goldAdventureGame.boardGame",
            "goldAdventureGame.endCrmPopup", "goldAdventureGame.forceInit", "goldAdventureGame.info",
            "goldAdventureGame.recovery", "goldAdventureGame.reward", "halloween.background_refresh_end",
            "halloween.background_refresh_start", "halloween.check_unused_chips", "halloween.map",
            "handle_finish_purchase_flow", "hot_reels_end_promotion", "hotReels.forceInit", "inapp",
            "inapp_list", "inapp_out_of_coins", "inapp_popup", "InboxPopup", "info_popup",
            "level_up_challenge_lotto", "levelMap.featureRefresh", "levelMap.map", "levelMap.rewardChallenge",
            "notEnoughBalance", "NotifyActiveOffer", "open_high_roller_room_action",
            "open_hot_reels_collect_prize_action", "open_hot_reels_info_action", "open_invite_friends",
            "open_profile", "open_side_bet", "open_valdaria_action", "piggyBank.almostFullPopup",
            "piggyBank.fullPopup", "piggyBank.showPopupNoTutorial", "pirates.popup",
            "pirates_end_promotion", "plinko.endCrmPopup", "plinko.forceInit", "plinko.popup",
            "prepurchase_turbo_win_action", "purchase_recovery", "puzzle_hl.end_popup",
            "puzzle_hl.puzzle_popup", "refresh_and_show_challenge", "reward_chili_chase",
            "reward_clover_chase", "rubyRush.popup", "rubyRush_end_promotion", "scratchCards.popup",
            "share_sheet_open", "shop", "show_high_roller_unlock_toast_action", "show_piggy_bank",
            "snakesAndLadders.forceInit", "snakesAndLadders.popup", "spinnerWinner.endCrmPopup",
            "spinnerWinner.forceInit", "spinnerWinner.info", "spinnerWinner.rewardIfNeeded", "StartMachine",
            "StartMachineSyncAction", "tournaments.popup", "tournaments_end_promotion",
            "updateAndShowCompensation", "valdaria.forceInit", "valdaria_end_promotion", "war.forceInit",
            "war.popup", "war_end_promotion", "welcome_screen", "wheelOfWins.forceInit", "wheelOfWins.popup",
            "wheelOfWins_end_promotion", "wheelOfWinsHrr.end_promotion", "wheelOfWinsHrr.popup", "win_popup",
            "words.popup", "words_end_promotion", "xmas_magic.popup", "xmas_magic_end_promotion",
            "xp_blast_popup"
        };

        /// <summary>
        /// One launch serves every check. Disposing LaunchedApp at the end sets NetworkConfig back
        /// to the first stage's address and restores HOME. Both are process-wide, which is why the
        /// class is in the NetworkConfig collection.
        /// </summary>
        [Fact]
        public async Task TheStartCreatesThePluginFeaturesAndEveryFlowTheyAndTheLobbyStartHasItsAction()
        {
            using (var app = new LaunchedApp())
            {
                // Launch returns only after the bootstrapper's initialization task ends, so the
                // container is complete. No sign-in runs, so the checks rest on registrations
                // alone.
                var scope = (await app.Launch()).CurrentScope;
                var features = scope.Resolve<IFeatureFactory>().GetFeatures();
                // ActionTypes is read as a dictionary from step name to action type, through
                // TryGetValue and ContainsKey below.
                var table = scope.Resolve<FlowActionBuilderConfiguration>().ActionTypes;
                // After builds a force-init step with a null second argument, casts it to
                // INextActionDescriptionProvider, and returns the Type of the description it leads
                // to. For example, After(WarConstants.Actions.ForceInit) gives the name the table
                // must map to WarMapAction.
                var actions = scope.Resolve<IFlowActionBuilder>();
                // Where a force-init step, built as the flow launcher builds it, leads on to.
                string After(string forceInit) =>
                    ((INextActionDescriptionProvider)actions.BuildAction(new FlowActionDescription(forceInit), null)).GetNextActionDescription().Type;

                // Except removes every type found among the created features. An empty result
                // means each listed type was created. Extra features don't fail the test, and
                // duplicates make no difference.
                Assert.Empty(new[]
                {
                    typeof(ScratchCardsFeature), typeof(WarFeature), typeof(WordsFeature), typeof(SnakesAndLaddersFeature),
                    typeof(SpinnerWinnerFeature), typeof(XmasMagicFeature), typeof(XmasMagicPiggyFeature), typeof(CandylandMagicFeature),
                    typeof(CandylandMagicPiggyFeature), typeof(FantasticRaceFeature), typeof(DiceFeature),
                }.Except(features.Select(feature => feature.GetType())));
                // The Fantastic Race piggy feature is found by its Name rather than by its type.
                Assert.Contains(features, feature => feature.Name == FantasticRaceConstants.PiggyFeatureName);

                // Pairs of a step name and the action type that name must map to. Force-init names
                // go through After first. The other names are used as they are, including two
                // written as literals.
                var steps = new (string flow, Type action)[]
                {
                    (After(WarConstants.Actions.ForceInit), typeof(WarMapAction)),
                    (WarConstants.Actions.EndPromotion, typeof(WarEndAction)),
                    (After(SnakesAndLaddersConstants.Actions.ForceInit), typeof(SnakesAndLaddersMapAction)),
                    (After(SpinnerWinnerConstants.Actions.ForceInit), typeof(SpinnerWinnerInfoAction)),
                    (SpinnerWinnerConstants.Actions.RewardIfNeeded, typeof(RewardSpinnerWinnerIfNeededAction)),
                    (SpinnerWinnerConstants.Actions.EndCrmPopup, typeof(SpinnerWinnerEndCrmAction)),
                    (WordsConstants.Actions.HeadlineMap, typeof(WordsMapAction)),
                    (WordsConstants.Actions.EndPromotion, typeof(WordsEndAction)),
                    (ScratchCardsConstants.Actions.HeadlineMap, typeof(ScratchCardsMapAction)),
                    (DiceConstants.Actions.Popup, typeof(DicePopupAction)),
                    (XmasMagicConstants.Actions.Popup, typeof(XmasMagicPopupAction)),
                    (XmasMagicConstants.Actions.EndPromotion, typeof(XmasMagicEndAction)),
                    (CandylandMagicConstants.Actions.Popup, typeof(CandylandMagicPopupAction)),
                    ("candyland_magic_end_promotion", typeof(CandylandMagicEndAction)),
                    (FantasticRaceConstants.Actions.Popup, typeof(FantasticRacePopupAction)),
                    (FantasticRaceConstants.Actions.EndPromotion, typeof(FantasticRaceEndAction)),
                    ("open_highest_win_action", typeof(OpenHighestWinAction)),
                    (FlowConstants.Actions.StopFlowIfPlayerInUse, typeof(StopFlowIfPlayerInUseAction)),
                    (EndlessOfferConstants.Actions.EndPromotion, typeof(EndlessOfferEndPromotionAction)),
                    (FarmHlConstants.Actions.Popup, typeof(FarmHlPopupAction)),
                };
                // The two sequences are compared position by position. A name missing from the
                // table yields null at its position instead of throwing, so the test still
                // compares every pair.
                Assert.Equal(steps.Select(step => step.action), steps.Select(step => table.TryGetValue(step.flow, out var type) ? type : null));

                // Every step of the lobby's flows and of the flows that built code starts.
                var flows = new FlowBuilder(null, new CommandLineArgs(new string[0]));
                // FlowBuilder, given a null first argument and empty command-line arguments, is
                // used here only to describe flows. Each flow contributes the Type of every step
                // in its Before, Actions and After lists, followed by the names that feature code
                // starts.
                var started = new[]
                    {
                        flows.GetLoginFlow(), flows.GetReloginFlow(true), flows.GetReloginFlow(false),
                        flows.GetBackToLobbyFlow(), flows.GetFastRestoreFlow(), flows.GetSyncRestoreFlow(),
                        flows.GetSettingsFlow(), flows.GetContestRewardFlow(7), flows.GetContestsRewardFlow(),
                        flows.GetProcessLinksOnRestoreFlow(), flows.GetRestartOnRestoreFlow(),
                        flows.GetRestartGameFlow("7"), flows.GetPaymentPageCloseFlow(),
                    }
                    .SelectMany(flow => flow.Before.Concat(flow.Actions).Concat(flow.After))
                    .Select(step => step.Type)
                    .Concat(NamesTheFeaturesStart);
                // Distinct reports each unmapped name once, even when several flows start it. The
                // assertion then shows all the missing names together rather than only the first.
                Assert.Empty(started.Where(step => !table.ContainsKey(step)).Distinct());
            }
        }
    }
}
