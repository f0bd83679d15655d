/*
 * Holds the shared base for personal-offer flow actions, plus a small flow step that refreshes the
 * offer button. Subclasses call OnStartExecution, fetch a PoTriggerResult and pass it to
 * ProcessResult. ProcessResult inspects the purchased option and stores at most one follow-up in
 * _lastAction: starting a redirect machine, or showing compensation for a choose-free-spin extra
 * item. That follow-up is exposed through GetLastAction from ILastActionProvider.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.Common.Actions;
using Solrivex.Features.Compensations.Actions;
using Solrivex.Features.PersonalOffers.ClientEvents;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api.Common.Dto;
using MetroLog;

namespace Solrivex.Features.PersonalOffers.Actions
{
    public class PersonalOfferActionBase: IBuilderAction, ILastActionProvider
    {
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IToastShower _toastShower;
        private readonly IPersonalOffersClientEvents _personalOffersClientEvents;
        protected readonly FlowContext FlowContext;
        /// <summary>
        /// Follow-up action for the flow; null until something schedules one. Each schedule call
        /// overwrites it, so only the latest survives.
        /// </summary>
        protected IFlowAction _lastAction;
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PersonalOfferActionBase");

        public PersonalOfferActionBase(FlowContext flowContext, ILobbyArenaHolder lobbyArenaHolder,
            IUserInfoHolder userInfoHolder, IToastShower toastShower, IPersonalOffersClientEvents personalOfferClientEvents)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
            _userInfoHolder = userInfoHolder;
            _toastShower = toastShower;
            _personalOffersClientEvents = personalOfferClientEvents;
            FlowContext = flowContext;
        }

        public virtual void OnStartExecution(IExecutionEnvironment environment)
        {
        }

        /// <summary>
        /// res must not be null, since PurchasedOption is read without a check. The redirect
        /// machine wins over the choose-free-spin item: an option with both only opens the machine.
        /// With no purchased option, or neither case matching, _lastAction keeps its previous
        /// value.
        /// </summary>
        protected async Task ProcessResult(PoTriggerResult res)
        {
            if (res.PurchasedOption != null)
            {
                var machineId = res.PurchasedOption.TryGetRedirectMachineId();
                if (machineId != null)
                {
                    ScheduleOpenMachineAction(machineId);
                    // Machine problems are only reported to analytics here; the open action has
                    // already been scheduled whatever this check finds.
                    _personalOffersClientEvents.TrackFreeSpinsOpenProblemIfAny(res.DisplayedOffer, machineId);
                    return;
                }
                // When ExtraPurchaseItems is null, the ?. yields null, so the step ends with no
                // follow-up.
                var chooseFreeSpins = res.PurchasedOption.ExtraPurchaseItems?.FirstOrDefault(ex => ex.Type == "choose_free_spin");
                if (chooseFreeSpins != null)
                {
                    ScheduleOpenChooseFreeSpinsAction();
                    return;
                }

            }
        }

        protected void ScheduleOpenMachineAction(string machineId)
        {
            // A null id clears any previously scheduled follow-up instead of creating an action.
            if (machineId == null)
                _lastAction = null;
            else
            {
                {
                    // The machine is looked up now, at scheduling time, not when the action later
                    // runs.
                    _lastAction = new StartMachineImmediateAction(FlowContext, _lobbyArenaHolder.GetMachineById(machineId), _userInfoHolder, _toastShower, true);
                }
            }
        }

        protected void ScheduleOpenChooseFreeSpinsAction()
        {
            _lastAction = new UpdateAndShowCompensationAction();
        }

        public IFlowAction GetLastAction()
        {
            Log.Info("GetLastAction " + (_lastAction == null ? "null" : _lastAction.ToString()));
            return _lastAction;
        }

        public List<IFlowAction> ProducedActions => _additionalActions;

        private readonly List<IFlowAction> _additionalActions = new List<IFlowAction>();
    }

    /// <summary>
    /// Registered as "RefreshOfferButton". It refreshes the top offer button only when the
    /// environment provides an ITopButtonsController; otherwise it completes without effect.
    /// </summary>
    [FlowAction("RefreshOfferButton")]
    public class RefreshOfferButtonAction: IFlowAction
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            if (environment.Provides<ITopButtonsController>())
            {
                environment.Provide<ITopButtonsController>().RefreshOfferButton();
            }
            // Returns an already completed task, so the step finishes synchronously.
            return Task.FromResult(VoidType.Value);
        }
    }

}
