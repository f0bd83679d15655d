/*
 * Presents the start-free-spins popup and decides, when it is constructed, which animation states
 * close it. There are three wiring modes: a button mode in which clicking closes the popup, a
 * free-spin-mode wiring that uses per-mode state names, and a plain mode in which the start and
 * add states close on their own. The controller fills the free-spins counter and the multiplier
 * text. Close always sends the view's state machine back to "default".
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Pulse.Utils;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game112
{
    class Game112StartFreeSpinsPopupView : BaseSlotPopupView<Game112StartFreeSpinsPopupController>
    {
        private Node _view;
        private BitmapTextNode _multiplierView;

        public override string PopupId
        {
            get { return SlotPopups.StartFreeSpins; }
        }

        public Game112StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode) : base(parent, view)
        {
            _view = view;
            // SetMultiplier writes this node without a null check, so any scene that gets
            // multiplier values needs a "multiplierText" node.
            _multiplierView = view.FindById<BitmapTextNode>("multiplierText");
            // In button mode, entering "freespins" only logs, and closing waits for a click.
            // "freespins_add" still closes by itself once its enter action finishes.
            if (startWithButton)
            {
                var buttons = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var button in buttons)
                {
                    button.Clicked += OnBackToGameClicked;
                }

                var fsStateWithoutAdd = view.StateMachine?.FindStateById("freespins");
                if (fsStateWithoutAdd != null)
                {
                    fsStateWithoutAdd.EnterAction.Done += OnFsStateEnterActionDone;
                }
                var fsAddState = view.StateMachine?.FindStateById("freespins_add");
                if (fsAddState != null)
                {
                    fsAddState.EnterAction.Done += Close;
                    fsAddState.EnterAction.Done += OnFsAddStateEnterActionDone;
                }
                else if (useFreeSpinMode)
                {
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                }
            }
            else if (useFreeSpinMode)
            {
                SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_{0}");
            }
            else if (view.StateMachine != null)
            {
                var fsStateWithoutAdd = view.StateMachine.FindStateById("freespins");
                if (fsStateWithoutAdd != null)
                {
                    fsStateWithoutAdd.EnterAction.Done += Close;
                    fsStateWithoutAdd.EnterAction.Done += OnFsStateEnterActionDone;
                }
                var fsAddState = view.StateMachine.FindStateById("freespins_add");
                // When both states share one EnterAction object, it has already been subscribed.
                // Subscribing again would run Close and the log twice on each completion.
                if (fsAddState != null && (fsStateWithoutAdd == null || fsStateWithoutAdd.EnterAction != fsAddState.EnterAction))
                {
                    fsAddState.EnterAction.Done += Close;
                    fsAddState.EnterAction.Done += OnFsStateEnterActionDone;
                }
            }
        }

        /// <summary>
        /// If a "close" state exists, the popup closes only after that state's enter action
        /// finishes, so the close animation can play. Otherwise it closes at once.
        /// </summary>
        private void OnBackToGameClicked()
        {
            AbstractState closeState;
            var closeStateId = "close";
            if (_view != null && _view.StateMachine != null && (closeState = _view.StateMachine.FindStateById(closeStateId)) != null)
            {
                // The action is declared first as null so the lambda can refer to itself. It
                // removes itself before closing, so handlers from repeated clicks do not pile up
                // on the shared EnterAction.
                System.Action action = null;
                action = () =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                };
                closeState.EnterAction.Done += action;
                _view.StateMachine.SendEvent(new ParamEvent<string>(closeStateId));
            }
            else
            {
                Close();
            }
        }

        public override void Close()
        {
            // After the base close, the view's state machine is reset to "default". Views without
            // a state machine simply close.
            base.Close();
            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
            // Every "freespin_text" node gets the same number. For example, 10 added spins shows
            // "10" on each of them.
            var freespinTexts = _view.FindAllById<BitmapTextNode>("freespin_text");
            foreach (var freespinTextNode in freespinTexts)
            {
                freespinTextNode.Text = counter.ToString();
            }
        }

        /// <summary>
        /// For each mode name in AllViews, the pattern is filled in. A mode named "gold" with
        /// "freespins_add_{0}" gives "freespins_add_gold". If there is no provider, or it has no
        /// views, nothing is subscribed, and names with no matching state are skipped.
        /// </summary>
        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            var provider = container.GetService<IFreeSpinsModeProvider>();
            if (provider != null && provider.AllViews.Any())
            {
                provider.AllViews.ForEach(x =>
                {
                    var stateName = string.Format(pattertn, x);
                    var fsStateCustom = view.StateMachine?.FindStateById(stateName);
                    if (fsStateCustom != null)
                    {
                        fsStateCustom.EnterAction.Done += Close;
                        // The lambda captures this iteration's stateName, so each log names its
                        // own state.
                        fsStateCustom.EnterAction.Done += () => OnCustomStateEnterActionDone(stateName);
                    }
                });
            }
        }

        public void SetMultiplier(int countOfMultiplier)
        {
            _multiplierView.Text = countOfMultiplier.ToString();
        }

        private void OnFsStateEnterActionDone()
        {
            MachinesTestLogger.AddTestLog("Start FS Popup: freespins state entered");
        }

        private void OnFsAddStateEnterActionDone()
        {
            MachinesTestLogger.AddTestLog("Start FS Popup: freespins_add state entered");
        }

        private void OnCustomStateEnterActionDone(string stateName)
        {
            MachinesTestLogger.AddTestLog("Start FS Popup: " + stateName + " state entered");
        }
    }
}
