/*
 * Shows this game's end-of-free-spins popup and connects its closing back to the game. The
 * listener passes the response that entered the end-free-spins state to ShowPopup. ShowPopup reads
 * totals from that response, fills the view's texts, and sends mode, win/lose and mode-picker
 * events to node state machines. The provider builds one view and one controller per popup scene.
 * Closing the view starts a re-buy attempt, resumes the game state machine and, when the client
 * property allows it, shares the free spins.
 */
using System.Threading.Tasks;
using Pulse;
using ReelEngine.NetAPI;
using System;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.GameStateMachine;
using System.Linq;
using ReelEngine.GameComponentsProviders;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game87
{
    public class Game87EndFreeSpinsPopupMachineListener : StateMachineListener
    {
        private readonly Game87EndFreeSpinsPopupController _endFreeSpinsPopupController;

        public Game87EndFreeSpinsPopupMachineListener(ServiceContainer container, Game87EndFreeSpinsPopupController endFreeSpinsPopupController) : base(container)
        {
            _endFreeSpinsPopupController = endFreeSpinsPopupController;
        }

        /// <summary>
        /// Only the response that entered the state is used; the previous response is ignored.
        /// </summary>
        public override void OnEndFreeSpinsPopupEntered(ISpinResponse current, ISpinResponse previous)
        {
            _endFreeSpinsPopupController.ShowPopup(current);
        }

    }

    /// <summary>
    /// The controller creates and owns its listener. The game state machine is resumed from the
    /// view's Closed event, so the game continues past this state only when the popup closes.
    /// </summary>
    public class Game87EndFreeSpinsPopupController : BaseSlotPopupController<Game87EndFreeSpinsPopupView<Game87EndFreeSpinsPopupController>>, IStateMachineListenerController
    {
        public IStateMachineListener StateMachineListener { get; private set; }

        private bool _useFreespinMode;
        private IClientProperties _clientProperties;
        private IBonusSharer _sharer;
        SlotSession _slotSession;

        public Game87EndFreeSpinsPopupController(Game87EndFreeSpinsPopupView<Game87EndFreeSpinsPopupController> popupView, ServiceContainer container, bool stopBackgroundSound, bool useFreespinMode = false) : base(popupView, container, stopBackgroundSound)
        {
            // The listener has to exist before the Closed subscriptions below, because one of them
            // reads StateMachineListener.StateMachine to reach Resume.
            StateMachineListener = new Game87EndFreeSpinsPopupMachineListener(container, this);
            // WaitForReBuy is async void, so it returns at its first pending await. Resume,
            // subscribed next, therefore runs without waiting for a payment to finish.
            popupView.Closed += WaitForReBuy;
            popupView.Closed += StateMachineListener.StateMachine.Resume;
            _useFreespinMode = useFreespinMode;
            _clientProperties = container.GetService<IClientProperties>();
            _sharer = Container.GetService<IBonusSharer>();
            _slotSession = container.GetService<SlotSession>();
            // The sharing flag is read on every close, with false as the fallback, so a changed
            // client property affects later popups too.
            View.Closed += () =>
            {
                bool sharingBonus = _clientProperties.Get("sharing.freeSpins.enabled", false);
                if (sharingBonus)
                {
                    _sharer.ShareFreeSpins(_slotSession.GameId);
                }
            };
        }

        /// <summary>
        /// Collects the spin count and total win, restarts the view's state machine, and then sends
        /// events in order: the optional mode name, win or lose, and the free-spins mode picker.
        /// Example: TotalFreeSpins 10, TotalWin 500 and no collect-symbol group show 10 spins, a
        /// total of 500 and the win branch.
        /// </summary>
        public void ShowPopup(ISpinResponse currentResponse)
        {
            int spinsCount = 0;
            double win = 0;
            // Without FreeSpinsInfo both values stay 0, which selects the lose branch further
            // down.
            if (currentResponse.FreeSpinsInfo != null)
            {
                spinsCount = currentResponse.FreeSpinsInfo.TotalFreeSpins.GetValueOrDefault();
                win = currentResponse.FreeSpinsInfo.TotalWin.GetValueOrDefault();
            }
            // The restart comes before any event is posted, so every event below acts on the state
            // machine from its start.
            View.RestartStateMachine();

            if (_useFreespinMode && currentResponse.FreeSpinsInfo != null)
            {
                var modeName = currentResponse.FreeSpinsInfo.Name;
                View.PostEvent(new ParamEvent<string>(modeName));
            }

            // Only the first group with type CollectSymbolsWin is used.
            SpecialSymbolGroup multiplierInfo = currentResponse == null || currentResponse.SpecialSymbolGroups == null ? null : currentResponse.SpecialSymbolGroups.FirstOrDefault(s => s.Type == "CollectSymbolsWin");

            // When that group exists, its TotalJackPotWin (0 if unset) replaces win for display
            // and for the win/lose choice, and the free-spins total becomes the end value of the
            // count-up. Example: with TotalWin 500 and TotalJackPotWin 200, 200 is shown first and
            // later counts up to 500. With TotalJackPotWin unset, 0 is shown and the lose branch
            // is chosen.
            double finlaWin = win;
            if (multiplierInfo != null)
            {
                win = multiplierInfo.TotalJackPotWin.GetValueOrDefault(0);
                View.PlayMultiplierAction(win, finlaWin);
            }


            View.Display();
            View.SetWinNode(win > 0);
            View.SetTotalWin(win);
            View.SetSpinsWin(spinsCount);
            // Win lines are cleared only after every value above has been read from the response.
            currentResponse.ClearWinLines();

            // The mode provider is optional; a null CurrentMode is sent as an empty string.
            IFreeSpinsModeProvider freeSpinsModeProvider = Container.GetService<IFreeSpinsModeProvider>();

            if (freeSpinsModeProvider != null)
            {
                View.SetMode(freeSpinsModeProvider.ModePickerId, freeSpinsModeProvider.CurrentMode ?? "");
            }
        }

        private async void WaitForReBuy()
        {
            await TryReBuyFreeSpins();
        }

        /// <summary>
        /// A payment starts only when the current response carries FreeSpinReBuyInfo; its SpinCount
        /// and Price must then have values, or reading .Value throws. The returned result is newly
        /// built and is not filled from the payment, and overrides can return their own.
        /// </summary>
        protected virtual async Task<ReBuyFreeSpinsResult> TryReBuyFreeSpins()
        {
            GameStateMachine<ISpinResponse> gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            var reBuyFreeSpinsHandeler = Container.GetService<IReBuyFreeSpinsHandler>();
            var res = new ReBuyFreeSpinsResult();
            if (gameStateMachine.CurrentResponse.FreeSpinReBuyInfo != null)
            {
                await reBuyFreeSpinsHandeler.StartPaymentOperation(gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.SpinCount.Value, gameStateMachine.CurrentResponse.FreeSpinReBuyInfo.PaymentOption.Price.Value, Container, gameStateMachine.CurrentResponse);
            }
            return res;
        }
    }

    /// <summary>
    /// Creates the view from the root and popup scenes and registers a single controller for it;
    /// Holder exposes the popup scene.
    /// </summary>
    public class Game87EndFreeSpinsPopupProvider : BasePopupProvider
    {
        private Game87EndFreeSpinsPopupView<Game87EndFreeSpinsPopupController> _view;

        public Node Holder { get { return PopupScene; } }

        internal Game87EndFreeSpinsPopupView<Game87EndFreeSpinsPopupController> View
        {
            get { return _view; }
        }

        public Game87EndFreeSpinsPopupProvider(ServiceContainer container, Pulse.Content.IHierarchicContentManager contentManager, string sceneName = "scene_mobile.scene", bool stopBackgroundSound = false, bool useFreespinMode = false)
            : base(container, contentManager, sceneName)
        {
            // closeOnAnimFinished keeps its default here, so close animations run only through the
            // back-to-game button.
            _view = new Game87EndFreeSpinsPopupView<Game87EndFreeSpinsPopupController>(RootScene, PopupScene);
            var controller = new Game87EndFreeSpinsPopupController(_view, Container, stopBackgroundSound, useFreespinMode);
            Controllers.Add(controller);
        }

    }

    /// <summary>
    /// _hasWin records the last SetWinNode call, and the back-to-game button uses it to choose the
    /// matching close state.
    /// </summary>
    public class Game87EndFreeSpinsPopupView<T> : BaseSlotPopupView<T> where T : Game87EndFreeSpinsPopupController
    {
        public override string PopupId { get { return SlotPopups.EndFreeSpins; } }

        private readonly Node _page;
        private bool _hasWin;
        private bool _closeOnAnimFinished;
        private ActionActivator _activator;

        public Game87EndFreeSpinsPopupView(Node parent, Node view, bool closeOnAnimFinished = false)
            : base(parent, view)
        {
            _closeOnAnimFinished = closeOnAnimFinished;
            _page = view.FindById("page");

            var closeButtons = view.FindAllById<AbstractButtonNode>("back_to_game");
            // With closeOnAnimFinished set, whichever of winClose or loseClose finishes its enter
            // action first closes the popup. The handler unsubscribes from both states so Close
            // runs once. Nothing is hooked unless both states exist.
            if (closeOnAnimFinished)
            {
                Pulse.Fsm.AbstractState winState, loseState;
                if (_page != null && _page.StateMachine != null && (winState = _page.StateMachine.FindStateById("winClose")) != null && (loseState = _page.StateMachine.FindStateById("loseClose")) != null)
                {
                    Action action = null;
                    action = new Action(() =>
                    {
                        winState.EnterAction.Done -= action;
                        loseState.EnterAction.Done -= action;
                        Close();
                    });
                    winState.EnterAction.Done += action;
                    loseState.EnterAction.Done += action;
                }
            }

            closeButtons.ForEach(closeButton => closeButton.Clicked += OnBackToGameClicked);


        }

        /// <summary>
        /// Builds winClose or loseClose from _hasWin, sends that id as an event, and closes once
        /// that state's enter action is done. The handler removes itself first, so a later entry
        /// into the state does not close again. If the page, its state machine or the state is
        /// missing, the popup closes immediately.
        /// </summary>
        private void OnBackToGameClicked()
        {
            Pulse.Fsm.AbstractState closeState;
            var stateId = (_hasWin ? "win" : "lose") + "Close";
            if (_page != null && _page.StateMachine != null && (closeState = _page.StateMachine.FindStateById(stateId)) != null)
            {
                Action action = null;
                action = new Action(() =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                });
                closeState.EnterAction.Done += action;
                _page.StateMachine.SendEvent(new ParamEvent<string>(stateId));
            }
            else
            {
                Close();
            }
        }

        public void SetTotalWin(double totalWin)
        {
            SetTextById("total_win_text", totalWin);
        }

        /// <summary>
        /// The count is written to both the win and the lose text nodes, so whichever branch is
        /// shown carries it.
        /// </summary>
        public void SetSpinsWin(int spinsWin)
        {
            SetTextById("spins_win_text", spinsWin);
            SetTextById("spins_lose_text", spinsWin);
        }

        public void SetWinNode(bool hasWin)
        {
            // _hasWin is stored even when the page has no state machine, so the button can still
            // build a close state id.
            _hasWin = hasWin;
            if (_page != null && _page.StateMachine != null)
            {
                string eventName = "win";
                if (!hasWin)
                {
                    eventName = "lose";
                }
                _page.StateMachine.SendEvent(new ParamEvent<string>(eventName));
            }
        }

        /// <summary>
        /// Every node with the picker id receives the mode as an event; nodes without a state
        /// machine are skipped.
        /// </summary>
        public void SetMode(string modePickerId, string mode)
        {
            var modeHolders = _view.FindAllById<Node>(modePickerId);
            foreach (var modeHolder in modeHolders)
            {
                if (modeHolder.StateMachine != null)
                {
                    modeHolder.StateMachine.SendEvent(new ParamEvent<string>(mode));
                }
            }
        }

        /// <summary>
        /// Writes the same formatted value to every bitmap text node with the given id; when no
        /// node matches, nothing changes.
        /// </summary>
        private void SetTextById(string name, double value)
        {
            var textNodes = _view.FindAllById<BitmapTextNode>(name);
            if (textNodes != null)
            {
                foreach (var node in textNodes)
                {
                    node.Text = NumberFormatter.Format(value, 2);
                }
            }
        }

        /// <summary>
        /// Runs a timed sequence: a wait of 1000, showing the multiplier node with its text set, a
        /// wait of 500, a count of the total-win text from startWin to endWin over a duration of
        /// 1000, and finally stopping the activator.
        /// </summary>
        public void PlayMultiplierAction(double startWin, double endWin)
        {
            InterpolateIntervalAction<double> action = new InterpolateIntervalAction<double>
            {
                Duration = 1000,
                StartValue = startWin,
                EndValue = endWin,
                InterpolateFunction = (value1, value2, amount) =>
                {
                    // Linear interpolation: from 200 to 500 at amount 0.5 gives 200 + 300 * 0.5 =
                    // 350.
                    return value1 + (value2 - value1) * amount;
                }
            };
            action.ValueChange += value =>
            {
                // Each value is rounded before display, and Math.Round sends midpoints to the even
                // neighbour, so 350.5 shows as 350.
                SetTotalWin(Math.Round(value));
            };

            SequenceAction sequenceAction = new SequenceAction(new AbstractAction[] {
                new EmptyIntervalAction(1000),
                new FuncIntervalAction(() =>
               {
                   var node = _view.FindById("multiplier");
                   // This step is skipped when the node or its state machine is missing, and the
                   // text node is then left untouched.
                   if (node != null && node.StateMachine != null)
                   {
                       var textnode = _view.FindById<BitmapTextNode>("multipler_text");
                       textnode.Text = "2";
                       node.StateMachine.SendEvent(new ParamEvent<string>("show"));
                   }
               }, true),
               new EmptyIntervalAction(500),
               action,
               new FuncIntervalAction(() =>
               {
                   // The last step stops and clears the activator held in the field; the field is
                   // assigned before Start, so it is set by the time this runs.
                   if (_activator != null)
                   {
                       _activator.Stop();
                       _activator = null;
                   }
               }, true)
                });
            // The activator runs on the game taken from the view container, and keeping it in the
            // field lets the final step find it.
            _activator = new ActionActivator(_viewContainer.Game);

            _activator.Action = sequenceAction;
            _activator.Start();
        }
    }
}
