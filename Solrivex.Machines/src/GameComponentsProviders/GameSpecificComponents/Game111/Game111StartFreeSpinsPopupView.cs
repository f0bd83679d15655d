/*
 * Runs the start free spins popup and closes it when the popup's own state machine finishes
 * certain states. If the popup is started by a button, each "btnStart" button plays the "close"
 * state before closing; if not, the popup closes on its own when a "freespins" or "freespins_add"
 * state, or one named per free-spin mode view, completes its enter action. Close also sends
 * "default" to the view's state machine so the popup is reset for its next showing. Each state it
 * watches also writes a test log line.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111
{
    class Game111StartFreeSpinsPopupView : BaseSlotPopupView<Game111StartFreeSpinsPopupController>
    {
        private readonly Node _view;

        public override string PopupId => SlotPopups.StartFreeSpins;

        /// <summary>
        /// The popup view and its state machine are searched once here; states that are missing are
        /// skipped, so the view needs no state machine for the button path.
        /// </summary>
        public Game111StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode) : base(parent, view)
        {
            _view = view;
            if (startWithButton)
            {
                var btnStarts = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var btnStart in btnStarts)
                {
                    btnStart.Clicked += OnBackToGameClicked;
                }

                var freespinsState = view.StateMachine?.FindStateById("freespins");
                if (freespinsState != null)
                {
                    freespinsState.EnterAction.Done += OnFsStateEnterActionDone;
                }

                var freespinsAddState = view.StateMachine?.FindStateById("freespins_add");
                if (freespinsAddState != null)
                {
                    // With a start button, only "freespins_add" closes the popup by itself;
                    // "freespins" just logs and waits for the button.
                    freespinsAddState.EnterAction.Done += Close;
                    freespinsAddState.EnterAction.Done += OnFsAddStateEnterActionDone;
                }
                else
                {
                    // When no plain "freespins_add" state exists, per-mode "freespins_add_{0}"
                    // states take its place.
                    if (useFreeSpinMode)
                    {
                        SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                    }
                }
            }
            else
            {
                // Without a start button the popup closes itself on the per-mode states, or on the
                // plain states when modes are not used.
                if (useFreeSpinMode)
                {
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_{0}");
                }
                else
                {
                    if (view.StateMachine == null)
                    {
                        return;
                    }

                    var freespinsState = view.StateMachine.FindStateById("freespins");
                    if (freespinsState != null)
                    {
                        freespinsState.EnterAction.Done += Close;
                        freespinsState.EnterAction.Done += OnFsStateEnterActionDone;
                    }

                    var freespinsAddState = view.StateMachine.FindStateById("freespins_add");
                    if (freespinsAddState == null)
                    {
                        return;
                    }

                    // When both states share one enter action object, subscribing again would run
                    // Close and the log twice, so the second subscription is skipped.
                    if (freespinsState == null || freespinsState.EnterAction != freespinsAddState.EnterAction)
                    {
                        freespinsAddState.EnterAction.Done += Close;
                        freespinsAddState.EnterAction.Done += OnFsStateEnterActionDone;
                    }
                }
            }
        }

        /// <summary>
        /// Plays the "close" state before closing when the view has one; otherwise it closes at
        /// once.
        /// </summary>
        private void OnBackToGameClicked()
        {
            AbstractState closeState = null;
            var id = "close";
            var hasClostState = _view?.StateMachine != null && (closeState = _view.StateMachine.FindStateById(id)) != null;
            if (hasClostState)
            {
                // The handler removes itself before closing, so later runs of the same close state
                // do not close the popup again.
                System.Action listenerDelegate = null;
                listenerDelegate = () =>
                {
                    closeState.EnterAction.Done -= listenerDelegate;
                    Close();
                };
                closeState.EnterAction.Done += listenerDelegate;
                _view.StateMachine.SendEvent(new ParamEvent<string>(id));
            }
            else
            {
                Close();
            }
        }

        public override void Close()
        {
            base.Close();
            // Resets the view's state machine after the base close so the next opening starts from
            // the default state.
            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// Writes the count into every "freespin_text" node in the popup.
        /// </summary>
        public void SetFreeSpinsCounter(int counter)
        {
            var freeSpins = _view.FindAllById<BitmapTextNode>("freespin_text");
            foreach (var freeSpin in freeSpins)
            {
                freeSpin.Text = counter.ToString();
            }
        }

        /// <summary>
        /// Formats the pattern with each view name from the free-spin mode provider, for example
        /// "freespins_{0}" with a view named "x" gives "freespins_x", and hooks Close and a log
        /// onto every matching state found.
        /// </summary>
        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            var viewsProvider = container.GetService<IFreeSpinsModeProvider>();
            if (viewsProvider != null && viewsProvider.AllViews.Any())
            {
                viewsProvider.AllViews.ForEach(x =>
                {
                    var stateName = string.Format(pattertn, x);
                    var freespinsState = view.StateMachine?.FindStateById(stateName);
                    if (freespinsState != null)
                    {
                        freespinsState.EnterAction.Done += Close;
                        freespinsState.EnterAction.Done += () => OnCustomStateEnterActionDone(stateName);
                    }
                });
            }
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
