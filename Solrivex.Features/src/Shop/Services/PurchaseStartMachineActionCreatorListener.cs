/*
 * Watches finished-purchase responses and remembers which flow action should follow them: starting
 * a machine or showing compensation. StartListening stores the flow context and registers a
 * MachineSpinsPurchaseListener whose two callbacks overwrite _nextAction. Callers read
 * LastCreatedAction after the purchase, and Stoplistening unregisters the same listener. For each
 * finished purchase the action is first cleared; then exactly one machine free-spins item with a
 * machine_id schedules a machine start, and exactly one choose_free_spin item schedules
 * compensation, replacing the machine action when both appear.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Features.Common.Actions;
using Solrivex.Features.Compensations.Actions;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Features.Toasts;
using Solrivex.Network.Api;
using Solrivex.Network.Api.Payment.Dto;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Features.Shop.Services
{
    public class PurchaseStartMachineActionCreatorListener
    {
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IToastShower _toastShower;
        private readonly IUserInfoHolder _userInfoHolder;
        private readonly IRequestWatcher _requestWatcher;

        /// <summary>
        /// Set by StartListening; the start-machine action is built with whatever context is stored
        /// here, so StartListening must come first.
        /// </summary>
        private FlowContext _flowContext;
        /// <summary>
        /// Kept so Stoplistening can unregister the very instance that was registered.
        /// </summary>
        private MachineSpinsPurchaseListener _listener;

        /// <summary>
        /// Holds only the latest scheduled action; each callback overwrites it.
        /// </summary>
        private IFlowAction _nextAction;

        public PurchaseStartMachineActionCreatorListener(ILobbyArenaHolder lobbyArenaHolder, IToastShower toastShower,
            IUserInfoHolder userInfoHolder, IRequestWatcher requestWatcher)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
            _toastShower = toastShower;
            _userInfoHolder = userInfoHolder;
            _requestWatcher = requestWatcher;
        }

        public void StartListening(FlowContext flowContext)
        {
            _flowContext = flowContext;
            _listener = new MachineSpinsPurchaseListener(ScheduleOpenMachineAction, ScheduleOpenChooseFreeSpinsAction);
            _requestWatcher.RegisterListener(_listener);
        }

        protected void ScheduleOpenMachineAction(string machineId)
        {
            // The listener passes null at the start of every finished purchase, clearing an action
            // left from an earlier one.
            if (machineId == null)
            {
                _nextAction = null;
            }
            else
            {
                _nextAction = new StartMachineImmediateAction(_flowContext,
                    _lobbyArenaHolder.GetMachineById(machineId),
                    _userInfoHolder, _toastShower, true, true);
            }
        }

        protected void ScheduleOpenChooseFreeSpinsAction()
        {
            // Overwrites without checking, so it replaces a machine action scheduled for the same
            // response.
            _nextAction = new UpdateAndShowCompensationAction();
        }

        public IFlowAction LastCreatedAction => _nextAction;

        public void Stoplistening()
        {
            _requestWatcher.UnregisterListener(_listener);
        }
    }

    /// <summary>
    /// Request listener that reacts to FinishPurchaseRequest calls and turns the response's extra
    /// purchase items into the two callbacks.
    /// </summary>
    public class MachineSpinsPurchaseListener : IRequestListener
    {
        //starts Machine
        private readonly Action<string> _machinePurchaseHandler;

        //starts ChooseFree spin screen
        private readonly Action _chooseFreeSpinsHandler;

        public MachineSpinsPurchaseListener(Action<string> machinePurchaseHandler, Action chooseFreeSpinsHandler)
        {
            _machinePurchaseHandler = machinePurchaseHandler;
            _chooseFreeSpinsHandler = chooseFreeSpinsHandler;
        }

        public async Task OnRequest<TRequest, TResponse>(BaseApiService service, ServiceAddress address,
            TRequest request,
            TResponse response)
        {
            if (response is FinishedPurchaseDTO finishedPurchase)
            {
                // Reset before inspecting the items, so a purchase with no qualifying items leaves
                // no action.
                _machinePurchaseHandler.Invoke(null);

                if (finishedPurchase.PurchaseTransaction.ExtraPurchaseItems != null)
                {
                    var machineSpinsItems = finishedPurchase.PurchaseTransaction.ExtraPurchaseItems
                        .Where(item => item.Type == "machine_free_spins" || item.Type == "machine_free_spins_free_period" || item.Type == "buy_feature_fs")
                        .ToList();
                    
                    //Go to Machine
                    if (machineSpinsItems.Count == 1)
                    {
                        // Reached only when exactly one item has one of the three machine-spin
                        // types; zero or several such items schedule nothing, and a missing
                        // machine_id leaves the reset null in place.
                        var machineId = machineSpinsItems[0].TryGetExtraParam<string>("machine_id");
                        if (machineId != null)
                        {
                            _machinePurchaseHandler.Invoke(machineId);
                        }
                    }

                    var chooseFreeSpinsItems = finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Where(item =>
                            item.Type == "choose_free_spin")
                        .ToList();
                    // Also needs exactly one item; this check runs after the machine one, so it
                    // decides the action when both kinds are present. This handler may be null,
                    // unlike the machine handler.
                    if (chooseFreeSpinsItems.Count == 1)
                    {
                        _chooseFreeSpinsHandler?.Invoke();
                    }
                }
            }
        }

        /// <summary>
        /// A new filter is built on each read; it compares only the request argument with the
        /// FinishPurchaseRequest type and ignores the service, address and response.
        /// </summary>
        public IRequestFilter Filter => new LambdaFilter((service, address, request, response) =>
            request == typeof(FinishPurchaseRequest));
    }
}
