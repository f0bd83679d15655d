/*
 * Runs the compensations whose trigger rules match an in-game event, and predicts whether an event
 * would match without running anything. HandleTrigger increments a persisted per-trigger counter
 * and filters the holder's compensations through GetFilteredCompensations. It then starts a
 * ProcessCompensationOperation for each match in the given execution environment, refreshes
 * unplayed features and XP booster info, and may start a machine named by a gift. WillBeTriggered
 * applies the same filter to a simulated next counter, so both methods agree on which
 * compensations qualify. The filter gets a number from a per-trigger value provider and tests it
 * against each compensation's "each" and "list" action parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.Login.Initialization;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Triggers.Services;
using Solrivex.Features.UplayedFeatures;
using Solrivex.Features.Vip.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Features.Compensations.Services
{
    public class CompensationsTriggerHandler : IPredictableTriggerHandler, ITriggerHandler
    {
        public const string CompensationTriggerStore = "CompensationTriggerCounters";
        /// <summary>
        /// This key in triggerParams holds an int that is also checked against a compensation's
        /// "list" parameter, in addition to the provider value.
        /// </summary>
        public const string CompensationTriggerListParam = "CompensationTriggerListParam";
        public const string OnLevelUp = "on_level_up";
        public const string OnLevelUpN = "on_level_up_n";
        public const string OnBigWin = "on_big_win";
        public const string OnMegaWin = "on_mega_win";
        public const string OnEpicWin = "on_epic_win";
        public const string OnVipTierUp = "on_tier_up";
        public const string OnCompensation = "on_compensation";
        public const string OnClosePO = "on_close_po";
        public const string OnClosePiggy = "on_close_piggy";
        public const string OnNotEnoughCoins = "on_not_enough_coins";
        public const string BackToLobby = "back_to_lobby";
        /// <summary>
        /// A gift with this sender name makes its compensation match on LevelUp even without
        /// matching trigger parameters.
        /// </summary>
        public const string SenderNameLevelUp = "AFTER_LEVEL_UP_EVENT";

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(CompensationsTriggerHandler));
        private readonly ICompensationHolder _compensationHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IContextHolder _contextHolder;
        private readonly IVipManager _vipManager;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IGameAvailabilityCheck _gameAvailabilityCheck;
        private readonly ICompensationLockConfiguration _compensationLockConfiguration;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;

        private readonly TriggerCounters<Trigger> _compensationTriggerCounters;

        /// <summary>
        /// For each trigger, computes the number that a compensation's "each" and "list" rules are
        /// tested against, from the counter and the call's parameters.
        /// </summary>
        private readonly Dictionary<Trigger, Func<TriggerCounter, IDictionary<string, object>, int>> _triggerValueProviders;
        /// <summary>
        /// Maps each supported trigger to the trigger-param action types it can match; triggers
        /// absent here never produce compensations, and LevelUp matches two action types.
        /// </summary>
        private readonly Dictionary<Trigger, List<string>> _triggerToAppearanceLocation = new Dictionary<Trigger, List<string>>()
        {
            { Trigger.BigWin, new List<string>() { OnBigWin } },
            { Trigger.MegaWin, new List<string>() { OnMegaWin } },
            { Trigger.EpicWin, new List<string>() { OnEpicWin } },
            { Trigger.LevelUp, new List<string>() { OnLevelUp, OnLevelUpN } },
            { Trigger.VipTierUp, new List<string>() { OnVipTierUp } },
            { Trigger.Compensation, new List<string>() { OnCompensation } },
            { Trigger.OnClosePO, new List<string>() { OnClosePO } },
            { Trigger.OnClosePiggy, new List<string>() { OnClosePiggy } },
            { Trigger.OnNotEnoughCoins, new List<string>() { OnNotEnoughCoins } },
            { Trigger.BackToLobby, new List<string>() { BackToLobby } }
        };

        /// <summary>
        /// Gives a second matching route through the gift sender name; only LevelUp has one.
        /// </summary>
        private readonly Dictionary<Trigger, List<string>> _triggerToSenders = new Dictionary<Trigger, List<string>>()
        {
            { Trigger.LevelUp, new List<string>(){SenderNameLevelUp } },            
        };

        public CompensationsTriggerHandler(
            ICompensationHolder compensationHolder,
            IUserInfoHolder userInfoHolder,
            IContextHolder contextHolder,
            IVipManager vipManager,
            ISettingsManager settingsManager,
            IAuthorizationHolder authorizationHolder,
            ILobbyArenaHolder lobbyArenaHolder,
            IGameAvailabilityCheck gameAvailabilityCheck,
            ICompensationLockConfiguration compensationLockConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper)
        {
            _compensationHolder = compensationHolder;
            _userInfoHolder = userInfoHolder;
            _contextHolder = contextHolder;
            _vipManager = vipManager;
            _lobbyArenaHolder = lobbyArenaHolder;
            _gameAvailabilityCheck = gameAvailabilityCheck;
            _compensationLockConfiguration = compensationLockConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _compensationTriggerCounters =
                new TriggerCounters<Trigger>(settingsManager.GetSettingsStore(CompensationTriggerStore), authorizationHolder);

            _triggerValueProviders = new Dictionary<Trigger, Func<TriggerCounter, IDictionary<string, object>, int>>()
            {
                { Trigger.BigWin, (counter, _) => counter.PerSession },
                { Trigger.MegaWin, (counter, _) => counter.PerSession },
                { Trigger.EpicWin, (counter, _) => counter.PerSession },
                { Trigger.LevelUp, (_, triggerParams) =>
                    {
                        // LevelUp prefers the "levelNumber" parameter, parsed from its string
                        // form, so a stored "12" or 12 both give 12; a missing or unparsable value
                        // falls back to the user's current level.
                        if (triggerParams != null && triggerParams.TryGetValue("levelNumber", out var levelParam) && int.TryParse(levelParam.ToString(), out var level))
                        {
                            return level;
                        }
                        else
                        {
                            return _userInfoHolder.User.Level;
                        }
                    }},
                { Trigger.VipTierUp, (_, __) => _vipManager.RealTierIndex + 1 },
                { Trigger.Compensation, (_, __) => _userInfoHolder.User.Level},
                { Trigger.OnClosePO, (_, __) => -1},
                { Trigger.OnClosePiggy, (_, __) => -1},
                { Trigger.OnNotEnoughCoins, (_, __) => -1},
                { Trigger.BackToLobby, (counter, _) => counter.PerSession},
            };
        }

        public async Task<bool> HandleTrigger(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            // Big win events arrive as a generic trigger, and the concrete tier comes from
            // "big_win_name"; that entry must be present and castable to Trigger, so triggerParams
            // cannot be null here.
            if (trigger == Trigger.BigWin || trigger == Trigger.FreeSpinsBigWin)
            {
                trigger = (Trigger)triggerParams["big_win_name"];
            }

            // The counter is incremented before any other check, so the event is counted even when
            // it has no appearance mapping or matches nothing; a null counter ends the call with
            // false.
            var counter = _compensationTriggerCounters.Increment(trigger);
            if (counter == null)
            {
                return false;
            }

            if (!_triggerToAppearanceLocation.ContainsKey(trigger))
            {
                return false;
            }

            var filerCompensations = GetFilteredCompensations(trigger, counter, triggerParams);

            // For the Compensation trigger, the "Reward" parameter is processed as a UserRewardDTO
            // before the matched compensations run.
            if (trigger == Trigger.Compensation)
            {
                ProcessCompensationRewardOperation resultTask =
                    await _contextHolder.RootContext.TryStartInEnvironment<ProcessCompensationRewardOperation>(environment, triggerParams["Reward"] as UserRewardDTO).ConfigureAwait(false);
            }

            // Holds the machine to start afterwards; each compensation may overwrite it, so the
            // last one that names a machine wins.
            string machineId = null;
            foreach (var compensation in filerCompensations)
            {
                // A free spins gift replaces machineId only when its "machineId" param is present,
                // so earlier values stay intact.
                if (compensation.HasCurrency(CurrencyType.FreeSpins))
                {
                    var machineIdFreeSpins = compensation.Gifts.First(g => g.CurrencyType == CurrencyType.FreeSpins.GetDescription())
                        .GetGiftParam("machineId", (string)null);
                    if (machineIdFreeSpins != null)
                    {
                        machineId = machineIdFreeSpins;
                    }
                }

                // Here the id comes from the "open_games" gift, read first as a gift param and
                // then from its JSON currency params; unlike the free spins case, a missing id
                // sets machineId to null.
                if (compensation.HasCurrencyString("machineId"))
                {
                    var compensationGift = compensation.Gifts.First(g => g.CurrencyType == "open_games");
                    machineId = compensationGift.GetGiftParam("machineId", (string)null);

                    if (machineId == null)
                    {
                        var pars = _bundleItemParameterHelper.TryExtractParamsFromJson(compensationGift.CurrencyParams, true);
                        var machineIdParam = pars.FirstOrDefault(par => par.Key == "machineId");
                        machineId = machineIdParam?.Value;
                    }
                }

                // A non-empty MachineId in the operation's result takes priority over any id read
                // from the gifts.
                var resultTask =  await _contextHolder.RootContext.TryStartInEnvironment<ProcessCompensationOperation>(environment, compensation).ConfigureAwait(false);
                if (!string.IsNullOrEmpty(resultTask?.ResultTask.Result.MachineId))
                {
                    machineId = resultTask.ResultTask.Result.MachineId;
                }
            }

            // These follow-up refreshes run once per call rather than once per compensation, and
            // only when something matched.
            if (filerCompensations.Any())
            {
                await _contextHolder.RootContext.TryStartInEnvironment<UpdateUnplayedFeaturesOperation>(environment).ConfigureAwait(false);
            }

            if (filerCompensations.Any(c => c.HasCurrency(CurrencyType.XpBooster)))
            {
                await _contextHolder.RootContext.TryStartInEnvironment<UpdateXpBoosterInfoOperation>(environment).ConfigureAwait(false);
            }

            // The machine is started when its id equals the currently active machine, or for any
            // id on BackToLobby; ids that the lobby cannot resolve are skipped.
            if (!string.IsNullOrEmpty(machineId)
                && ((_gameAvailabilityCheck?.ActiveMachine != null && _gameAvailabilityCheck.ActiveMachine?.Id == machineId) || trigger == Trigger.BackToLobby))
            {
                var machine = _lobbyArenaHolder.GetMachineById(machineId);
                if (machine != null)
                {
                    var emptyInappParams = new Dictionary<string, object>();
                    await _contextHolder.RootContext.StartOperation<Features.Common.Actions.StartMachineOperation>(environment, machine, true, true, emptyInappParams).ConfigureAwait(false);
                }
                    
            }

            // The method returns true only when the caller passes
            // "returnTrueIfAnyCompensationProcessed" as a boxed true and at least one compensation
            // matched; otherwise it returns false even after compensations ran.
            if (filerCompensations.Any() && triggerParams != null && triggerParams.TryGetValue("returnTrueIfAnyCompensationProcessed", out var returnTrueIfAnyCompensationProcessed)
                && (bool)returnTrueIfAnyCompensationProcessed)
            {
                return true;
            }

            return false;
        }

        public Task<bool> WillBeTriggered(Trigger trigger, IDictionary<string, object> triggerParams = null, IExecutionEnvironment environment = null)
        {
            if (trigger == Trigger.BigWin || trigger == Trigger.FreeSpinsBigWin)
            {
                trigger = (Trigger)triggerParams["big_win_name"];
            }

            // A locked trigger is reported as never firing.
            if (_compensationLockConfiguration.LockedTriggers.Contains(trigger))
            {
                return Task.FromResult(false);
            }

            var currentCounter = _compensationTriggerCounters.Get(trigger);
            if (currentCounter == null)
            {
                return Task.FromResult(false);
            }

            // Tests the values the next occurrence would see, with both counts plus one, and
            // stores nothing; e.g. a stored PerSession of 2 is tested as 3.
            var counter = new TriggerCounter(currentCounter.PerSession + 1, currentCounter.PerUser + 1);

            if (!_triggerToAppearanceLocation.ContainsKey(trigger))
            {
                return Task.FromResult(false);
            }

            var filerCompensations = GetFilteredCompensations(trigger, counter, triggerParams);

            return Task.FromResult(filerCompensations.Any());
        }

        private bool CheckActionParams(List<MapEntryStringValueDTO> actionParams, int value, IDictionary<string, object> triggerParams = null)
        {
            // Having no action params means no restriction, so the compensation matches on its
            // action type alone.
            if (actionParams == null || !actionParams.Any())
            {
                return true;
            }

            var eachParam = actionParams.FirstOrDefault(e => e.Key == "each");
            // "each" matches multiples: with each 3, value 6 matches and value 7 does not; a zero,
            // negative or non-numeric value skips this rule.
            if (eachParam != null && int.TryParse(eachParam.Value, out var each) && each > 0 && (value % each) == 0)
            {
                return true;
            }

            var listParam = actionParams.FirstOrDefault(e => e.Key == "list");
            if (listParam != null)
            {
                try
                {
                    // Strips the surrounding brackets, e.g. "[3,7,10]" becomes "3,7,10"; the DTO's
                    // Value is changed in place, so later calls see the stripped form and skip
                    // this step.
                    if (listParam.Value.StartsWith("["))
                    {
                        listParam.Value = listParam.Value.Substring(1, listParam.Value.Length - 2);
                    }

                    var list = listParam.Value.Split(',').Select(s => Convert.ToInt32(s)).ToList();
                    if (list.Contains(value))
                    {
                        return true;
                    }

                    if (triggerParams != null)
                    {
                        // The extra list value is cast directly, so it must be stored as a boxed
                        // int.
                        if (triggerParams.ContainsKey(CompensationTriggerListParam) && list.Contains((int)triggerParams[CompensationTriggerListParam]))
                        {
                            return true;
                        }
                    }
                }
                catch (Exception e)
                {
                    // A malformed list or a non-int extra value is logged and treated as no match.
                    Log.Error($"Exception parsing {listParam}", e);
                }
            }

            return false;
        }

        private List<SimpleCompensationDTO> GetFilteredCompensations(Trigger trigger, TriggerCounter counter, IDictionary<string, object> triggerParams = null)
        {
            var appearances = _triggerToAppearanceLocation[trigger];
            var senders = _triggerToSenders.ContainsKey(trigger) ? _triggerToSenders[trigger] : new List<string>() ;
            return _compensationHolder.GetCompensations().Where(comp =>
            {
                // A compensation qualifies when any of its trigger params has a mapped action type
                // and passes CheckActionParams, or when any of its gifts comes from a mapped
                // sender; a null TriggerParams falls through to the sender check.
                return (comp.TriggerParams?.Any(param => appearances.Contains(param.ActionType) && CheckActionParams(param.ActionParams, _triggerValueProviders[trigger](counter, triggerParams), triggerParams)) ?? false) 
                       || comp.Gifts.Any(e => senders.Contains(e.SenderName));
            }).ToList();
        }
    }
}
