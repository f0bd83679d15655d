/*
 * Shows the end-of-free-spins summary for Game106 when the game state machine enters that state,
 * then resumes the state machine when the popup closes. The listener passes the current response
 * to ShowPopup, which fills the view with the spin count and total win, may offer a free-spins
 * rebuy once the product price is cached, clears the finished round's wins and applies the
 * free-spins mode. An event from the view's "listener" node switches icons back to their base type
 * and resets the reel background. Pressing rebuy starts a payment, and any status other than
 * Completed or ProbablyCompleted closes the popup.
 */
using System.Linq;
using Solrivex.Common;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game106;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using ReelEngine.GameStateMachine;
using reelengine.pcl;
using MinigameEngine.Resources;
using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;

namespace Solrivex.Machines.Slots.Common.Popups.Controllers
{
    /// <summary>
    /// Forwards only the current response; the Game106 end popup does not use the previous one.
    /// </summary>
    internal class Game106EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        /// <summary>
        /// Set once in the constructor; ShowPopup is called on this controller each time the state
        /// is entered.
        /// </summary>
        private readonly Game106EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game106EndFreeSpinsPopupMachineListener(ServiceContainer container, Game106EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current);
        }
    }

    /// <summary>
    /// End-of-free-spins popup for Game106. It resets icons and the reel background when the view's
    /// "listener" node reports an event, and resumes the state machine on close.
    /// </summary>
    internal class Game106EndFreeSpinsPopupController : BaseSlotPopupController<Game106EndFreeSpinsPopupView<Game106EndFreeSpinsPopupController>>, IStateMachineListenerController
    {
        private IClientProperties _clientProperties;
        /// <summary>
        /// When true, ShowPopup posts the free-spins round name to the view as a state event.
        /// </summary>
        private bool _useFreespinMode;
        private IBonusSharer _sharer;
        private readonly IPriceFormatter _priceFormatter;
        private SlotSession _slotSession;

        private readonly IResourceEntityListener _listener;
        private readonly Game106ResponsePreProccesser _preProccesser;
        /// <summary>
        /// The game scene root, searched on each listener event for the "reel_bg" node.
        /// </summary>
        protected Node _root;

        public IStateMachineListener StateMachineListener { get; private set; }

        public Game106EndFreeSpinsPopupController(Game106EndFreeSpinsPopupView<Game106EndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false) : base(popupView, container, stopBackgroundSound)
        {
            _priceFormatter = container.GetService<IPriceFormatter>();
            StateMachineListener = new Game106EndFreeSpinsPopupMachineListener(container, this);
            // Each rebuy press starts a separate payment attempt through WaitForReBuy.
            popupView.ReBuySpins += WaitForReBuy;
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;
            _clientProperties = container.GetService<IClientProperties>();

            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();

            // The view must contain a node with id "listener" for these reel resets to run.
            var node = View.View.FindById("listener");
            _listener = new NodeListenerWrapper(node);
            _listener.EventProcessed += onListenerEvent;
            _preProccesser = Container.GetService<Game106ResponsePreProccesser>();

            _root = container.GetService<ISlotGame>().GameNode;

            View.Closed += () =>
            {
                // Read on every close rather than cached, with false as the default.
                bool enable = _clientProperties.Get("sharing.freeSpins.enabled", false);
                if (enable)
                {
                    _sharer.ShareFreeSpins(_slotSession.GameId);
                }
            };
        }

        /// <summary>
        /// Any event from the listener node does the reset; the event text is ignored.
        /// </summary>
        void onListenerEvent(string obj)
        {
            // Icons go back to their base type first, and then the reel background is reset.
            _preProccesser.ChangeIconsToBaseType();
            // Sets the "reel_bg" node in the game scene back to its default state.
            _root.FindById("reel_bg").StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// Because this is async void, the state machine listener returns before the rebuy price is
        /// cached.
        /// </summary>
        public async void ShowPopup(ISpinResponse currentResponse)
        {
            // Both values stay 0 when FreeSpinsInfo is null, which also hides the win node further
            // down.
            int freeSpinsCount = 0;
            double totalWin = 0;
            if (currentResponse.FreeSpinsInfo != null)
            {
                // This popup shows TotalFreeSpins (all spins granted), while the Game114 popup
                // shows UsedCount.
                freeSpinsCount = currentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault();
                totalWin = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            }
            // The view state machine is restarted before any event is posted to it in this call.
            View.RestartStateMachine();
            if (_useFreespinMode && currentResponse.FreeSpinsInfo != null)
            {
                var state = currentResponse.FreeSpinsInfo.Name;
                View.PostEvent(new ParamEvent<string>(state));
            }

            View.Display();
            View.SetTotalWin(totalWin);
            View.SetSpinsWin(freeSpinsCount);
            // For example, a total win of 0 hides the win node and a total win of 12.5 shows it.
            View.SetWinNode(totalWin > 0);
            // The rebuy offer starts hidden and is shown only after the product price has been
            // cached.
            View.SetRebuyState(false, null);
            // Request free spin reBuy price
            if (currentResponse.FreeSpinReBuyInfo != null)
            {
                SlotSession session = Container.GetService<SlotSession>();
                bool isFeatureEnabled = _clientProperties.Get("features.reBuyFreeSpins.enabled", false);
                bool isPopup = _clientProperties.Get("features.reBuyFreeSpins.isPopup", false);
                string[] games = _clientProperties.KeyExists("features.reBuyFreeSpins.games") ? _clientProperties.Get("features.reBuyFreeSpins.games", "").Split(';') : null;
                // All four conditions must hold. For example, enabled true, games "a;b", GameId
                // "b" and isPopup false show the offer here, while isPopup true leaves it hidden.
                if (isFeatureEnabled && games != null && games.Length != 0 && games.Contains(session.GameId) && isPopup == false)
                {
                    // The ?. here does not protect option: a null PaymentOption still fails when
                    // ProviderProductId is read.
                    PaymentOption option = currentResponse.FreeSpinReBuyInfo?.PaymentOption;
                    // When this branch runs, the win clearing and SetMode below also wait for the
                    // price fetch to finish.
                    await _priceFormatter.ProductCache.CacheProduct(false, option.ProviderProductId);
                    View.SetRebuyState(true, option);
                }
            }

            // The wins are cleared on the response object itself, so later readers of this
            // response see no win lines or positions.
            currentResponse.ClearWinLines();
            currentResponse.ClearWinPositions();

            var freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null)
            {
                // A null CurrentMode is passed as an empty string.
                View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
            }
        }

        async void WaitForReBuy()
        {
            // The returned result is discarded.
            await TryReBuyFreeSpins();
        }


        protected virtual async System.Threading.Tasks.Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            // Despite its name, this holds the game state machine, and its CurrentResponse is read
            // at press time rather than taken from the response passed to ShowPopup.
            var response = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reBuyHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();

            if (response.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                // SpinCount and Price are read with .Value, so the rebuy info must carry both.
                var status = await reBuyHandeler.StartPaymentOperation(response.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value, response.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, response.CurrentResponse);
                if (status != PaymentStatus.Completed && status != PaymentStatus.ProbablyCompleted)
                {
                    View.Close();
                }
            }

            // Returned with no fields set.
            return res;
        }
    }
}
