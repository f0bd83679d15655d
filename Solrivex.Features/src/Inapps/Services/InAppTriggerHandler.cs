/*
 * Decides which in-app message, if any, a game trigger should show, and launches it through a
 * flow. HandleTrigger and WillBeTriggered both read a TriggerCounter from the "counters" parameter
 * and reject triggers that have no location mapping. Both then share GetInAppMessages, which maps
 * the trigger to appearance locations, narrows big-win locations by "big_win_name", filters the
 * manager's trigger in-apps by location and counter conditions, and keeps at most one.
 * HandleTrigger runs a "TriggerInApps" flow with that message's id, while WillBeTriggered only
 * reports whether a message exists.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Inapps.UI;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Inapp.Dto;
using MetroLog;
using System;

namespace Solrivex.Features.Inapps.Services
{
    public class InAppTriggerHandler : IPredictableTriggerHandler
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<InAppTriggerHandler>();
        /// <summary>
        /// Maps each handled trigger to the appearance locations of in-apps it may show, and both
        /// public methods return false for any trigger missing here. For the big-win triggers the
        /// list order (epic, mega, big) also sets the priority used when sorting candidates.
        /// </summary>
        private readonly Dictionary<Trigger, List<string>> _triggerToAppearanceLocation = new Dictionary<Trigger, List<string>>
        {
            {Trigger.FinishPurchasePerUser, new List<string> {"on_purchase"}},
            {Trigger.FinishPurchasePerCampaign, new List<string> {"on_campaign_purchase"}},
            {Trigger.FinishPurchasePerCampaignCoinsOnly, new List<string> {"on_campaign_purchase_only_coins"}},
            {Trigger.BigWin, new List<string> {"on_epic_win", "on_mega_win", "on_big_win"}},
            {Trigger.FreeSpinsBigWin, new List<string> {"on_epic_win", "on_mega_win", "on_big_win"}},
            {Trigger.ChallengeWin, new List<string> {"on_challenge_win"}},
            {Trigger.MegaHourlyBonus, new List<string> {"on_mega_hourly_bonus"}},
            {Trigger.BackToLobby, new List<string> {"back_to_lobby"}},
            {Trigger.LevelUp, new List<string> {"on_level_up", "on_each_level_up", "on_every_level_up"}},
            {Trigger.EnterHighRollerRoom, new List<string> {"enter_high_roller_room"}},
            {Trigger.VipTierUp, new List<string> {"on_tier_up"}},
        };

        /// <summary>
        /// In-apps at these locations skip the counter condition check and match on location alone.
        /// </summary>
        private readonly List<string> _triggersWithoutConditionSupport = new List<string>
        {
            "on_login",
            "on_mega_hourly_bonus",
        };

        /// <summary>
        /// Per trigger, selects the number CheckCondition tests. Every key of
        /// _triggerToAppearanceLocation needs an entry here, because the lookup runs whenever a
        /// matching in-app needs a condition check.
        /// </summary>
        private readonly Dictionary<Trigger, System.Func<TriggerCounter, int>> _triggerValueProviders;
        private readonly IInAppManager _inappManager;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IFlowCoordinator _flowCoordinator;
        private readonly IVipManager _vipManager;

        public InAppTriggerHandler(IInAppManager inappManager,
                                   IUserInfoHolder userInfoHolder,
                                   IFlowCoordinator flowCoordinator,
                                   IVipManager vipManager)
        {
            _inappManager = inappManager;
            _userInfoHolder = userInfoHolder;
            _flowCoordinator = flowCoordinator;
            _vipManager = vipManager;
            // Built in the constructor because the LevelUp and VipTierUp lambdas read
            // _userInfoHolder and _vipManager at check time, not at construction. VipTierUp yields
            // -1 when the tier has no order.
            _triggerValueProviders = new Dictionary<Trigger, System.Func<TriggerCounter, int>>
            {
                {Trigger.FinishPurchasePerUser, counter => counter.PerUser},
                {Trigger.FinishPurchasePerCampaign, counter => counter.PerSession},
                {Trigger.FinishPurchasePerCampaignCoinsOnly, counter => counter.PerSession},
                {Trigger.BigWin, counter => counter.PerUser},
                {Trigger.MegaWin, counter => counter.PerUser},
                {Trigger.EpicWin, counter => counter.PerUser},
                {Trigger.FreeSpinsBigWin, counter => counter.PerUser},
                {Trigger.FreeSpinsMegaWin, counter => counter.PerUser},
                {Trigger.FreeSpinsEpicWin, counter => counter.PerUser},
                {Trigger.ChallengeWin, counter => counter.PerUser},
                {Trigger.MegaHourlyBonus, counter => counter.PerUser},
                {Trigger.BackToLobby, counter => counter.PerSession},
                {Trigger.LevelUp, counter => _userInfoHolder.User.Level},
                {Trigger.EnterHighRollerRoom, counter => counter.PerSession},
                {Trigger.VipTierUp, counter => _vipManager.CurTierPoints.Order ?? -1},
            };
        }

        public async Task<bool> HandleTrigger(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            // A null dictionary, a missing key or a value of another type all give null through
            // `as`, so the trigger is ignored.
            var counter = triggerParams?.ContainsKey("counters") == true ? triggerParams["counters"] as TriggerCounter : null;
            if(counter == null)
            {
                return false;
            }

            if(!_triggerToAppearanceLocation.ContainsKey(trigger))
            {
                return false;
            }

            var messages = GetInAppMessages(trigger, triggerParams, counter);
            if(messages.Count == 0)
            {
                return false;
            }

            // A null id becomes "0"; because GetInAppMessages takes at most one message, this
            // string holds a single id.
            var inappIds = string.Join(",", messages.Select(m => m.Id.GetValueOrDefault().ToString()));
            // The flow is awaited before returning true, so callers know the in-app flow has
            // finished.
            await _flowCoordinator.ExecuteFlow(new FlowDescription("TriggerInApps", new List<FlowActionDescription>
            {
                new FlowActionDescription("inapp_list", null, inappIds)
            })).ConfigureAwait(false);

            return true;
        }

        /// <summary>
        /// Applies the same guards and selection as HandleTrigger without running a flow, so the
        /// prediction matches what handling would do; environment is not used by the check.
        /// </summary>
        public Task<bool> WillBeTriggered(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            return CheckTriggerConditions(trigger, triggerParams, environment);
        }

        private Task<bool> CheckTriggerConditions(Trigger trigger,
                                                  IDictionary<string, object> triggerParams,
                                                  IExecutionEnvironment environment)
        {
            var counter = triggerParams?.ContainsKey("counters") == true ? triggerParams["counters"] as TriggerCounter : null;
            if(counter == null)
            {
                return Task.FromResult(false);
            }

            if(!_triggerToAppearanceLocation.ContainsKey(trigger))
            {
                return Task.FromResult(false);
            }

            var messages = GetInAppMessages(trigger, triggerParams, counter);
            return Task.FromResult(messages.Any());
        }

        private bool NeedCheckCounterConditions(InAppMessageDTO inAppMessage)
        {
            // Without ActionParams an in-app passes on location alone.
            return !_triggersWithoutConditionSupport.Contains(inAppMessage.AppearanceLocation) && inAppMessage.ActionParams != null;
        }

        private List<InAppMessageDTO> GetInAppMessages(Trigger trigger, IDictionary<string, object> triggerParams, TriggerCounter counter)
        {
            var appearances = _triggerToAppearanceLocation[trigger];
            // "on_mega_win" trigger called for both mega win and free spins mega win
            // "on_epic_win" trigger called for both epic win and free spins epic win
            if (trigger == Trigger.BigWin || trigger == Trigger.FreeSpinsBigWin)
            {
                // The big-win locations are narrowed to the actual win size before matching.
                appearances = FilterAppearancesByBigWinNameParam(appearances, triggerParams);
            }
            // The TryGetParam defaults (empty list, min 0, each 0, ends_with -1) switch off each
            // rule that an in-app leaves out. Survivors sort by location index for big wins, then
            // by highest Id, and only the first is kept. Example: if a mega-win and a big-win
            // in-app both match, the mega one (index 1) beats the big one (index 2).
            return _inappManager.GetTriggerInapps()
                                .Where(inapp => appearances.Contains(inapp.AppearanceLocation))
                                .Where(inapp => !NeedCheckCounterConditions(inapp) || CheckCondition(_triggerValueProviders[trigger](counter),
                                                                                                     inapp.TryGetParam("list", ""),
                                                                                                     inapp.TryGetParam("min", 0),
                                                                                                     inapp.TryGetParam("each", 0),
                                                                                                     inapp.TryGetParam("ends_with", -1)))
                                .OrderBy(inapp => trigger == Trigger.BigWin || trigger == Trigger.FreeSpinsBigWin ? appearances.IndexOf(inapp.AppearanceLocation) : 0)
                                .ThenByDescending(inapp => inapp.Id)
                                .Take(1)
                                .ToList();
        }

        private List<string> FilterAppearancesByBigWinNameParam(List<string> appearances, IDictionary<string, object> triggerParams)
        {
            // With no "big_win_name", all three big-win locations stay.
            if (triggerParams == null || !triggerParams.ContainsKey("big_win_name"))
            {
                return appearances;
            }

            // The value is cast directly, so it must be a boxed Trigger. A mega win drops epic and
            // keeps mega and big. A big win keeps only big. Any other name, such as an epic win,
            // keeps all three.
            var winName = (Trigger)triggerParams["big_win_name"];
            if (winName == Trigger.MegaWin || winName == Trigger.FreeSpinsMegaWin)
            {
                return appearances.Where(ap => ap != "on_epic_win").ToList();
            }

            if (winName == Trigger.BigWin || winName == Trigger.FreeSpinsBigWin)
            {
                return appearances.Where(ap => ap == "on_big_win").ToList();
            }

            return appearances;
        }

        /// <summary>
        /// Returns true as soon as one of three rules matches, tried in order: an explicit list, a
        /// start-and-step series, then the last decimal digit.
        /// </summary>
        public static bool CheckCondition(int value, string list, int min, int each, int endWith)
        {
            Log.Debug($"Checking condition for trigger value = {value}. List {list}; Min {min}; Each {each}");
            if (!string.IsNullOrWhiteSpace(list))
            {
                try
                {
                    // Entries are comma-separated integers. A bad entry throws, the error is
                    // logged, and the list rule fails while the other rules are still tried.
                    var listValues = list.Split(',').Select(s => Convert.ToInt32(s)).ToList();
                    if (listValues.Contains(value))
                    {
                        Log.Debug($"Value in list");
                        return true;
                    }
                }
                catch (Exception e)
                {
                    Log.Error($"Exception parsing {list}", e);
                }       
            }
            // Example: min 5, each 3 matches 5, 8 and 11 but not 4 or 7. An each of 0 switches the
            // rule off, which also avoids dividing by zero.
            if (each > 0 && value >= min && ((value - min) % each == 0))
            {
                Log.Debug($"Value = Min + X*Each");
                return true;
            }
            // Example: endWith 3 matches 3, 13 and 23. A negative value gives a negative remainder
            // in C#, so it never matches, and VipTierUp's -1 fails this rule.
            if (endWith >= 0 && value % 10 == endWith)
            {
                return true;
            }
            Log.Debug("Condition check failed");
            return false;
        }
    }
}
