/*
 * Builds the named flow descriptions the lobby runs at login, relogin, return from a game, app
 * restore, contest rewards, game restart and payment page close. Each flow is an ordered main
 * action list with optional Before and After lists of action names. Every method constructs a
 * fresh FlowDescription and fresh lists on each call, so a caller may change a result without
 * affecting later calls. Actions are named by string literals or constants, with an optional
 * second argument (usually a trigger) or a third argument carrying an id. GetCommandFlow reads the
 * command-line argument source; the other builders depend only on their parameters and constants,
 * and the virtual ones let a subclass replace a single flow.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Dev;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using static Solrivex.Features.PersonalOffers.PoConstants.SubTypes;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers;
using Solrivex.Features.Triggers.Services;
using Solrivex.Shared.Constants;
using Solrivex.Shared.Utils;

namespace Solrivex.Lobby.Flow
{
    public class FlowBuilder : IFlowBuilder
    {
        private readonly IDataIntegrity _dataIntegrity;
        /// <summary>
        /// Source of ActionsToStart, the raw action names that GetCommandFlow turns into flow
        /// actions.
        /// </summary>
        private readonly ICommandLineArgs _commandLineArgs;

        public FlowBuilder(IDataIntegrity dataIntegrity, ICommandLineArgs commandLineArgs)
        {
            _dataIntegrity = dataIntegrity;
            _commandLineArgs = commandLineArgs;
        }

        /// <summary>
        /// Maps each command-line action to one flow action, keeping argument order; with no
        /// arguments the action list is empty. The flow takes its name from the
        /// StopFlowIfPlayerInUse constant, which the login flow also lists as a Before step.
        /// </summary>
        public virtual FlowDescription GetCommandFlow()
        {
            List<FlowActionDescription> loginCommands = _commandLineArgs.ActionsToStart
                .Select(actionToStart =>
                {
                    // An argument such as "StartLastSlot_42" becomes the StartMachine action
                    // with "42" as its third argument. Every other argument is used unchanged as
                    // an action name.
                    if (actionToStart.StartsWith("StartLastSlot_"))
                    {
                        // Only the segment after the first underscore is kept, so
                        // "StartLastSlot_4_7" yields machine id "4".
                        string machineId =
                            actionToStart.Split('_')[1];
                        // The second argument stays null and the id goes in the third, the same
                        // shape GetRestartGameFlow and GetContestRewardFlow use for their ids.
                        return new FlowActionDescription(FlowConstants.Actions.StartMachine,
                            null, machineId);
                    }

                    return new FlowActionDescription(actionToStart);
                })
                .ToList();
            FlowDescription commandFlow = new FlowDescription(FlowConstants.Actions.StopFlowIfPlayerInUse, loginCommands);
            return commandFlow;
        }

        /// <summary>
        /// Builds the first-login flow: LoginCampaign is the only main action, and everything else
        /// sits in the Before and After lists, whose entries keep the order written here.
        /// </summary>
        public virtual FlowDescription GetLoginFlow()
        {
            FlowDescription loginFlow = new FlowDescription("Login",
                new List<FlowActionDescription> {new FlowActionDescription("LoginCampaign")});
            // IncrementTriggerCounter and tournaments.tryToCollectAction get the BackToLobby
            // trigger description, the same argument GetBackToLobbyFlow passes. SuspendLobbySounds
            // here is matched by ResumeLobbySounds in the After list.
            loginFlow.Before = new List<FlowActionDescription>
            {
                new FlowActionDescription("TryToRunUncompletedMiniGame"),
                new FlowActionDescription("try_repair_gift_params"),
                new FlowActionDescription("LaunchParamsTrackingConstants.actions.track_open_app_link"),
                new FlowActionDescription(FlowConstants.Actions.StopFlowIfPlayerInUse),
                new FlowActionDescription("CheckInbox"),
                new FlowActionDescription("SetPulserActive"),
                new FlowActionDescription("MarkLobbyStartTime"),
                new FlowActionDescription("finish_clover_chase_bonus_round"),
                new FlowActionDescription("download_loading_screen"),
                new FlowActionDescription(TriggerConstants.Actions.IncrementTriggerCounter,
                    Trigger.BackToLobby.GetDescription()),
                new FlowActionDescription("RememberActiveOffer"),
                new FlowActionDescription("IncrementLoginTrigger"),
                new FlowActionDescription("initialize_payments"),
                new FlowActionDescription("InitClonedMachinesAction"),
                new FlowActionDescription("SuspendLobbySounds"),
                new FlowActionDescription("TrackLaunchParams"),
                new FlowActionDescription("vip", "remember_last_tier"),
                new FlowActionDescription("open_highest_win_action"),
                new FlowActionDescription("autoCollectCompensations"),
                new FlowActionDescription("tournaments.tryToCollectAction",
                    Trigger.BackToLobby.GetDescription()),
            };
            // check_show_piggy_bank receives the OnLogin server trigger; GetBackToLobbyFlow and
            // GetPaymentPageCloseFlow call the same action with BackToLobby and
            // OnClosePaymentPage. GetReloginFlow's After list is this list with nine entries
            // removed and the remaining 14 in the same order.
            loginFlow.After = new List<FlowActionDescription>
            {
                new FlowActionDescription("challenges.treasureTutorial"),
                new FlowActionDescription("track_invitation"),
                new FlowActionDescription("ResetNotificationType"),
                new FlowActionDescription("RefreshOfferButton"),
                new FlowActionDescription("recovery_level_up_challenge"),
                new FlowActionDescription("show_high_roller_available_popup_action"),
                new FlowActionDescription("ResumeLobbySounds"),
                new FlowActionDescription("xp_booster_tooltip_action"),
                new FlowActionDescription("TrackLobbyLoadedEvent"),
                new FlowActionDescription("InitMachinesDownloads"),
                new FlowActionDescription("StartPromotionAnimation"),
                new FlowActionDescription("InitGifts"),
                new FlowActionDescription("DisplayInbox"),
                new FlowActionDescription("daily_bonus_tutorial"),
                new FlowActionDescription("downloadNotEnoughBalance"),
                new FlowActionDescription("turbo_win_collect"),
                new FlowActionDescription("buzzer_booster_collect_compensation"),
                new FlowActionDescription("init_tutorial_config"),
                new FlowActionDescription("check_show_piggy_bank", Offer.ToServerTrigger(TriggerType.OnLogin)),
                new FlowActionDescription("HrrLeaderBoardReward"),
                new FlowActionDescription("favorite_games_welcome"),
                new FlowActionDescription("welcome_fs_package_tooltip"),
                new FlowActionDescription("gaby_tutorial_lobby_after"),
            };
            return loginFlow;
        }

        /// <summary>
        /// Builds the flow for logging in again within a running session. Unlike GetLoginFlow,
        /// LoginCampaign is the last of many main actions rather than the only one, and it stays
        /// last because the extra actions for a changed user are inserted at the front.
        /// </summary>
        public FlowDescription GetReloginFlow(bool userChanged)
        {
            FlowDescription reloginFlow = new FlowDescription("Relogin", new List<FlowActionDescription>()
            {
                new FlowActionDescription("SetPulserActive"),
                new FlowActionDescription("RefreshLobbyScroll"),
                new FlowActionDescription("GoToLobby"),
                new FlowActionDescription("download_loading_screen"),
                new FlowActionDescription("InitializeNotifications"),
                new FlowActionDescription("ResetShownInApps"),
                new FlowActionDescription("update_unplayed_features"),
                new FlowActionDescription("ResetFriends"),
                new FlowActionDescription("RefreshDailyBonus"),
                new FlowActionDescription("refresh_piggy_bank"),
                new FlowActionDescription("RememberActiveOffer"),
                new FlowActionDescription("IncrementLoginTrigger"),
                new FlowActionDescription("InitUserProfile"),
                new FlowActionDescription("SuspendLobbySounds"),
                new FlowActionDescription("LoginCampaign"),
            });
            // A changed user gets the VIP tier, BackToLobby trigger-counter and inbox steps; the
            // same user gets only CheckInbox.
            if (userChanged)
            {
                reloginFlow.SetBefore(
                    new[]
                    {
                        new FlowActionDescription("vip", "remember_last_tier"),
                        new FlowActionDescription(TriggerConstants.Actions.IncrementTriggerCounter,
                            Trigger.BackToLobby.GetDescription()),
                        new FlowActionDescription("CheckInbox"),
                    });
            }
            else
            {
                reloginFlow.SetBefore(
                    new[]
                    {
                        new FlowActionDescription("CheckInbox"),
                    });
            }

            // Runs after SetBefore in both branches, so RefreshOnRelogin sits at index 0, ahead of
            // the entries SetBefore added.
            reloginFlow.Before.Insert(0, new FlowActionDescription("RefreshOnRelogin"));


            // Compared with login, this list drops the level-up recovery, high-roller popup,
            // lobby-loaded tracking, balance download, turbo win, buzzer booster, tutorial config,
            // piggy bank and lobby tutorial steps. For a changed user, init_tutorial_config is
            // added to the main actions instead.
            reloginFlow.After = new List<FlowActionDescription>
            {
                new FlowActionDescription("challenges.treasureTutorial"),
                new FlowActionDescription("track_invitation"),
                new FlowActionDescription("ResetNotificationType"),
                new FlowActionDescription("RefreshOfferButton"),
                new FlowActionDescription("ResumeLobbySounds"),
                new FlowActionDescription("xp_booster_tooltip_action"),
                new FlowActionDescription("InitMachinesDownloads"),
                new FlowActionDescription("StartPromotionAnimation"),
                new FlowActionDescription("InitGifts"),
                new FlowActionDescription("DisplayInbox"),
                new FlowActionDescription("daily_bonus_tutorial"),
                new FlowActionDescription("HrrLeaderBoardReward"),
                new FlowActionDescription("favorite_games_welcome"),
                new FlowActionDescription("welcome_fs_package_tooltip"),
            };

            // Only a changed user gets these three main actions. Each insert goes to index 0, so
            // they land in reverse order and the main list starts init_tutorial_config,
            // ResetContests, autoCollectCompensations, then SetPulserActive.
            if (userChanged)
            {
                reloginFlow.Actions.Insert(0, new FlowActionDescription("autoCollectCompensations"));
                reloginFlow.Actions.Insert(0, new FlowActionDescription("ResetContests"));
                reloginFlow.Actions.Insert(0, new FlowActionDescription("init_tutorial_config"));
            }

            return reloginFlow;
        }

        /// <summary>
        /// Builds the flow for returning from a game to the lobby, with one Before step and a long
        /// main list; no After list is set here.
        /// </summary>
        public FlowDescription GetBackToLobbyFlow()
        {
            // Three trigger forms appear. invoke_trigger and the tournaments step get the
            // BackToLobby description, the two offer steps get LogPoTrigger.BackToLobby, and the
            // piggy bank check gets a server trigger built from TriggerType.BackToLobby.
            FlowDescription backToLobbyFlow = new FlowDescription("BackToLobby", new List<FlowActionDescription>
            {
                new FlowActionDescription("open_highest_win_action"),
                new FlowActionDescription("challenges.treasureTutorial"),
                new FlowActionDescription("reward_contests"),
                new FlowActionDescription("share_sheet_reward"),
                new FlowActionDescription("local_rating"),
                new FlowActionDescription("compensation"),
                new FlowActionDescription("TrackLaunchParams"),
                new FlowActionDescription("inapp_back_to_lobby"),
                new FlowActionDescription("personal_offer", LogPoTrigger.BackToLobby),
                new FlowActionDescription("DisplayActiveOffer", LogPoTrigger.BackToLobby),
                new FlowActionDescription("invoke_trigger", Trigger.BackToLobby.GetDescription()),
                new FlowActionDescription("show_high_roller_available_tooltip_action"),
                new FlowActionDescription("RefreshOnBackToLobby"),
                new FlowActionDescription("PatchResourceManager"),
                new FlowActionDescription("update_unplayed_features"),
                new FlowActionDescription("DisplayInbox"),
                new FlowActionDescription("show_back_to_lobby_tutorial"),
                new FlowActionDescription("start_chili_chase"),
                new FlowActionDescription("start_clover_chase"),
                new FlowActionDescription("buzzer_booster_collect_compensation"),
                new FlowActionDescription("recovery_level_up_challenge"),
                new FlowActionDescription("check_show_piggy_bank",
                    Offer.ToServerTrigger(TriggerType.BackToLobby)),
                new FlowActionDescription("HrrLeaderBoardReward"),
                new FlowActionDescription("welcome_fs_package_tooltip"),
                new FlowActionDescription("StartPromotionAnimation"),
                new FlowActionDescription("show_high_roller_welcome_tooltip"),
                new FlowActionDescription("tournaments.tryToCollectAction",
                    Trigger.BackToLobby.GetDescription()),
            });
            // The trigger counter is incremented in Before with the same description the main list
            // later passes to invoke_trigger.
            backToLobbyFlow.Before = new List<FlowActionDescription>
            {
                new FlowActionDescription(TriggerConstants.Actions.IncrementTriggerCounter, Trigger.BackToLobby.GetDescription()),
            };

            return backToLobbyFlow;
        }

        /// <summary>
        /// Builds the restore flow whose last main action is RefreshOnRestoreAsync.
        /// GetSyncRestoreFlow and GetProcessLinksOnRestoreFlow share its link steps
        /// (try_repair_gift_params, the open-app-link tracking action, TrackLaunchParams,
        /// payment_page_link, social_gift). All three also set the same four After steps, ending
        /// with AppResume and then ActivateGame.
        /// </summary>
        public virtual FlowDescription GetFastRestoreFlow()
        {
            FlowDescription restoreFlow = new FlowDescription("FastRestore", new List<FlowActionDescription>
            {
                new FlowActionDescription("try_repair_gift_params"),
                new FlowActionDescription("LaunchParamsTrackingConstants.actions.track_open_app_link"),
                new FlowActionDescription("TrackLaunchParams"),
                new FlowActionDescription("payment_page_link"),
                new FlowActionDescription("compensation"),
                new FlowActionDescription("social_gift"),
                new FlowActionDescription("reward_contests"),
                new FlowActionDescription("RefreshOnRestoreAsync")
            });
            restoreFlow.SetAfter(new[]
            {
                new FlowActionDescription("ResetNotificationType"),
                new FlowActionDescription("track_invitation"),
                new FlowActionDescription("AppResume"),
                new FlowActionDescription("ActivateGame")
            });
            return restoreFlow;
        }

        /// <summary>
        /// Differs from the fast restore in three ways: a Reauthorize step after open-link
        /// tracking, RefreshOnRestoreSync in place of the async refresh, and compensation moved to
        /// the end, after the refresh.
        /// </summary>
        public virtual FlowDescription GetSyncRestoreFlow()
        {
            FlowDescription syncRestoreFlow = new FlowDescription("SyncRestore", new List<FlowActionDescription>
            {
                new FlowActionDescription("try_repair_gift_params"),
                new FlowActionDescription("LaunchParamsTrackingConstants.actions.track_open_app_link"),
                new FlowActionDescription("Reauthorize"),
                new FlowActionDescription("TrackLaunchParams"),
                new FlowActionDescription("payment_page_link"),
                new FlowActionDescription("social_gift"),
                new FlowActionDescription("reward_contests"),
                new FlowActionDescription("RefreshOnRestoreSync"),
                new FlowActionDescription("compensation")
            });
            syncRestoreFlow.SetAfter(new[]
            {
                new FlowActionDescription("ResetNotificationType"),
                new FlowActionDescription("track_invitation"),
                new FlowActionDescription("AppResume"),
                new FlowActionDescription("ActivateGame")
            });
            return syncRestoreFlow;
        }


        /// <summary>
        /// Single-action flow whose action name matches the flow name.
        /// </summary>
        public FlowDescription GetSettingsFlow()
        {
            return new FlowDescription("Settings", new List<FlowActionDescription>
            {
                new FlowActionDescription("Settings")
            });
        }

        /// <summary>
        /// The id is passed as its decimal string in the third argument, so 1234 becomes "1234".
        /// The flow name "Contests" is shared with GetContestsRewardFlow, so the name alone does
        /// not tell this flow from that one.
        /// </summary>
        public FlowDescription GetContestRewardFlow(long contestId)
        {
            return new FlowDescription("Contests", new List<FlowActionDescription>
            {
                new FlowActionDescription("RewardContest",
                    null, contestId.ToString())
            });
        }

        /// <summary>
        /// Runs only reward_contests, the same action that the back-to-lobby, fast restore and sync
        /// restore flows include among others.
        /// </summary>
        public FlowDescription GetContestsRewardFlow()
        {
            return new FlowDescription("Contests", new List<FlowActionDescription>
            {
                new FlowActionDescription("reward_contests")
            });
        }

        /// <summary>
        /// Takes the fast restore steps without reward_contests or a refresh action, and moves
        /// compensation after social_gift to the end; the After list matches the other restore
        /// flows.
        /// </summary>
        public virtual FlowDescription GetProcessLinksOnRestoreFlow()
        {
            FlowDescription restoreLinksFlow = new FlowDescription("ProcessLinksOnRestore", new List<FlowActionDescription>
            {
                new FlowActionDescription("try_repair_gift_params"),
                new FlowActionDescription("LaunchParamsTrackingConstants.actions.track_open_app_link"),
                new FlowActionDescription("TrackLaunchParams"),
                new FlowActionDescription("payment_page_link"),
                new FlowActionDescription("social_gift"),
                new FlowActionDescription("compensation")
            });
            restoreLinksFlow.SetAfter(new[]
            {
                new FlowActionDescription("ResetNotificationType"),
                new FlowActionDescription("track_invitation"),
                new FlowActionDescription("AppResume"),
                new FlowActionDescription("ActivateGame")
            });
            return restoreLinksFlow;
        }

        /// <summary>
        /// The flow and its single action share the name RestartOnRestore.
        /// </summary>
        public FlowDescription GetRestartOnRestoreFlow()
        {
            FlowDescription restoreFlow = new FlowDescription("RestartOnRestore",
                new List<FlowActionDescription>() {new FlowActionDescription("RestartOnRestore")});
            return restoreFlow;
        }

        /// <summary>
        /// machineId is passed unchanged as the third argument of the GameRestart action.
        /// </summary>
        public FlowDescription GetRestartGameFlow(string machineId)
        {
            FlowDescription commandFlow = new FlowDescription("GameRestart",
                new List<FlowActionDescription>()
                {
                    new FlowActionDescription("GameRestart", null, machineId),
                });
            // Before and After each get a single action: DeactivateGame ahead of the restart and
            // ActivateGame after it.
            commandFlow.SetBefore(new FlowActionDescription("DeactivateGame"));
            commandFlow.SetAfter(new FlowActionDescription("ActivateGame"));
            return commandFlow;
        }

        /// <summary>
        /// Runs only the piggy bank check, with the OnClosePaymentPage server trigger.
        /// </summary>
        public FlowDescription GetPaymentPageCloseFlow()
        {
            return new FlowDescription("PaymentPageClose", new List<FlowActionDescription>
            {
                new FlowActionDescription("check_show_piggy_bank",
                    Offer.ToServerTrigger(TriggerType.OnClosePaymentPage))
            });
        }
    }
}
