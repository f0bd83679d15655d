/*
 * Runs at login over the compensations currently available, processes each one that is shown on
 * login and picks at most one machine to open afterwards. A ChooseFreeSpins compensation is
 * processed only once across sessions: its ID is kept in a comma-joined client property that is
 * rewritten at the end of Execute. Any redirect found is held in _lastAction. The flow later takes
 * it as either the next action or the last action, depending on a client property read at query
 * time. Execute must run before the flow asks for those actions, because they only return what it
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Solrivex.Common.Analytics;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.ChooseFreeSpins;
using Solrivex.Features.Common;
using Solrivex.Features.Common.Actions;
using Solrivex.Features.Compensations;
using Solrivex.Features.Compensations.Initialization;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Constants;
using Solrivex.Shared.Utils;
using MetroLog;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("compensation")]
    public class CompensationAction : IFlowAction, IBuilderAction, INextActionProvider, IContinuesFlowProvider, ILastActionProvider
    {
        /// <summary>
        /// Client property that holds the comma-joined IDs of ChooseFreeSpins compensations already
        /// seen, for example "12,15".
        /// </summary>
        private const string SeenChooseFreeSpinsCompensationsKey = "seen_choose_free_spins_compensations";
        public List<IFlowAction> ProducedActions { get { return _additionalActions; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CompensationAction>();

        private readonly FlowContext _flowContext;

        private readonly ICompensationHolder _compensationHolder;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IDataIntegrity _dataIntegrity;

        private readonly IToastShower _toastShower;

        private readonly IStoredProperties _storedProperties;

        private readonly List<IFlowAction> _additionalActions = new List<IFlowAction>();
        /// <summary>
        /// Machine-start action picked during Execute. Each later assignment replaces the earlier
        /// one, so the last compensation that yields a machine wins. It stays null if none does.
        /// </summary>
        private IFlowAction _lastAction = null;

        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly IClientProperties _clientProperties;
        /// <summary>
        /// IDs read from storage at the start of Execute, used only to skip ChooseFreeSpins
        /// compensations that were already processed.
        /// </summary>
        private List<string> _storedSeenChooseFreeSpins;
        /// <summary>
        /// IDs of every ChooseFreeSpins compensation met in this run, whether seen before or not;
        /// this list, not the stored one, is what gets saved.
        /// </summary>
        private List<string> _shownChooseFreeSpins = new List<string>();

        public CompensationAction(FlowContext flowContext,
                                  ICompensationHolder compensationHolder,
                                  ILobbyArenaHolder lobbyArenaHolder,
                                  IUserInfoHolder userInfoHolder,
                                  IDataIntegrity dataIntegrity,
                                  IToastShower toastShower,
                                  IStoredProperties storedProperties,
                                  IBundleItemParameterHelper bundleItemParameterHelper,
                                  IClientProperties clientProperties)
        {
            _flowContext = flowContext;
            
            _compensationHolder = compensationHolder;
            _lobbyArenaHolder = lobbyArenaHolder;
            _userInfoHolder = userInfoHolder;
            _dataIntegrity = dataIntegrity;
            _toastShower = toastShower;
            _storedProperties = storedProperties;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _clientProperties = clientProperties;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            // An empty stored value splits into a list holding one empty string, which matches no
            // compensation ID, so nothing is skipped on a first run.
            _storedSeenChooseFreeSpins = _storedProperties.GetClientProperty<string>(SeenChooseFreeSpinsCompensationsKey, "").Split(',').ToList();

            // A pending integrity notification means the held compensations may be stale, so they
            // are reloaded before the loop and both flags are cleared to mark the refresh as done.
            if (_dataIntegrity.NotificationType != null)
            {
                await environment.Context.StartOperation<InitCompensationsOperation>().ConfigureAwait(false);
                _dataIntegrity.CompensationsUpdated = false;
                _dataIntegrity.NotificationType = null;
            }

            foreach (var compensation in _compensationHolder.GetAvailableCompensations())
            {
                // A compensation without a showOnLogin parameter defaults to true and is
                // processed; only an explicit false skips it.
                if (!compensation.GetCompensationParam("showOnLogin", true))
                {
                    
                    continue;
                }

                var needredirectToMachine = false;

                if (compensation.HasCurrency(CurrencyType.ChooseFreeSpins))
                {
                    // Example: with stored "12,15" and available IDs 15 and 20, ID 15 is not
                    // processed again but ID 20 is, and both are recorded below as shown.
                    if (!_storedSeenChooseFreeSpins.Contains(compensation.Id.ToString()))
                    {
                        var processResultOp = await environment.Context.StartOperation<ProcessCompensationOperation>(compensation).ConfigureAwait(false);
                        var processResult = processResultOp.ResultTask.Result;
                        if (!string.IsNullOrEmpty(processResult.MachineId))
                        {
                            needredirectToMachine = true;
                            _lastAction = new StartMachineImmediateAction(
                                _flowContext,
                                _lobbyArenaHolder.GetMachineById(processResult.MachineId),
                                _userInfoHolder,
                                _toastShower,
                                true,
                                true
                            );
                        }
                    }
                    // The ID is recorded whether or not it was processed here, so the saved list
                    // keeps seen IDs that are still available and drops those that no longer are.
                    _shownChooseFreeSpins.Add(compensation.Id.ToString());
                } else
                {
                    var result = await environment
                        .Context
                        .StartOperation<ProcessCompensationOperation>(compensation)
                        .ConfigureAwait(false);
                    // Other compensations always go through processing; a redirect is considered
                    // only when the result says the reward was collected.
                    needredirectToMachine = result.ResultTask.Result.WasCollected;
                }

                // Both checks run in this order, so a free-spins machine overrides an open-games
                // one, and either can replace the machine chosen from a ChooseFreeSpins result.
                if (needredirectToMachine)
                {
                    CheckRedirectToMachineFromOpenGamesCompensation(compensation);
                    CheckRedirectToMachineFromFreeSpinsCompensation(compensation);
                }

            }

            // The save is skipped while the ChooseFreeSpins screen reports itself as shown, so
            // these IDs are persisted only when it is not.
            if (!ShowChooseFreeSpinsOperation.IsChooseFreeSpinsShown)
            {
                var shownChooseFreeSpins = string.Join(",", _shownChooseFreeSpins);
                // Writes only when the joined list differs from what is stored; for example,
                // stored "12,15" and shown "15,20" leads to a save of "15,20".
                if (_storedProperties.GetClientProperty<string>(SeenChooseFreeSpinsCompensationsKey, "") != shownChooseFreeSpins)
                {
                    await _storedProperties.SaveProperty(SeenChooseFreeSpinsCompensationsKey, shownChooseFreeSpins).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Schedules a redirect to the machine named by the machineId parameter of the first gift
        /// whose currency type string equals the FreeSpins description. A gift without that
        /// parameter leaves _lastAction unchanged.
        /// </summary>
        private void CheckRedirectToMachineFromFreeSpinsCompensation(SimpleCompensationDTO compensation)
        {
            if (compensation.HasCurrency(CurrencyType.FreeSpins))
            {
                var machineId = compensation.Gifts.First(g => g.CurrencyType == EnumEx.GetDescription(CurrencyType.FreeSpins))
                                            .GetGiftParam<string>("machineId", null);
                if (machineId != null)
                {
                    _lastAction = new StartMachineImmediateAction(
                        _flowContext,
                        _lobbyArenaHolder.GetMachineById(machineId),
                        _userInfoHolder,
                        _toastShower,
                        true,
                        true
                    );
                }
            }
        }

        /// <summary>
        /// Looks for a machine ID on the first open_games gift. The gift's own machineId parameter
        /// is preferred; only when it is absent are the gift's currency params parsed as JSON and
        /// searched for a machineId key.
        /// </summary>
        private void CheckRedirectToMachineFromOpenGamesCompensation(SimpleCompensationDTO compensation)
        {
            if (compensation.HasCurrencyString("open_games"))
            {
                var gift = compensation.Gifts.First(g => g.CurrencyType == "open_games");

                // compensation with explicit 'Machine Id' field
                var machineId = gift.GetGiftParam<string>("machineId", null);
                if (machineId != null)
                {
                    var machine = _lobbyArenaHolder.GetMachineById(machineId);
                    Log.Info($"Schedule redirect to machine {machine.Id}; available from level {machine.AvailableFromLevel}");
                    _lastAction = new StartMachineImmediateAction(
                        _flowContext,
                        machine,
                        _userInfoHolder,
                        _toastShower,
                        true,
                        true
                    );
                }
                else
                {
                    // compensation with 'Machine Id' in 'Currency params' field
                    var paramsList = _bundleItemParameterHelper.TryExtractParamsFromJson((gift.CurrencyParams), false);
                    var machineIdParam = paramsList.FirstOrDefault(par => par.Key == "machineId");
                    if (machineIdParam != null)
                    {
                        var machine = _lobbyArenaHolder.GetMachineById(machineIdParam.Value);
                        Log.Info($"Schedule redirect to machine {machine.Id}; available from level {machine.AvailableFromLevel}");
                        _lastAction = new StartMachineImmediateAction(
                            _flowContext,
                            machine,
                            _userInfoHolder,
                            _toastShower,
                            true,
                            true
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Hands the redirect to the flow as its final action only when continuing is disabled;
        /// otherwise it is offered through GetNextAction, so the two never both return it.
        /// </summary>
        public IFlowAction GetLastAction()
        {
            return GetNeedContinues()
                ? null
                : _lastAction;
        }

        public IFlowAction GetNextAction()
        {
            return GetNeedContinues()
                ? _lastAction
                : null;
        }

        /// <summary>
        /// When continuing is enabled, this action stands in for the BackToLobby step and marks
        /// itself as a flow breakpoint.
        /// </summary>
        public string ContinueInsteadOf => "BackToLobby";
        public bool IsFlowBreakpoint => GetNeedContinues();

        /// <summary>
        /// Read from client properties on every call with a default of false, so the choice between
        /// next and last action follows the current config value.
        /// </summary>
        private bool GetNeedContinues()
            => _clientProperties.Get("compensation.continuesOnLogin.enable", false);
    }
}
