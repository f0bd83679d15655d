/*
 * Sets up the start-free-spins popup and decides which view states close it. With startWithButton,
 * the btnStart buttons close it, going through a "close" state when the view has one, and only the
 * add states close it automatically. Without it, entering freespins or freespins_add closes it; in
 * free-spin mode, the per-mode states named from IFreeSpinsModeProvider.AllViews close it instead.
 * Each subscribed state also writes a test log line, and Close returns the view's state machine to
 * "default".
 */
using System;
using System.Linq;
using Solrivex.Machines;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using Pulse;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class StartFreeSpinsPopupView : BaseSlotPopupView<Controllers.StartFreeSpinsPopupController>
    {
        private Node _view;
        public override string PopupId => SlotPopups.StartFreeSpins;

        public StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode) : base(parent, view)
        {
            _view = view;

            if (startWithButton)
            {
                // Every node with this id gets the handler, so a layout with several start buttons
                // works with any of them.
                var buttons = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var button in buttons)
                {
                    button.Clicked += OnBackToGameClicked;
                }

                // In button mode, entering freespins only logs; the popup stays open until a
                // button is clicked.
                var startState = view.StateMachine?.FindStateById("freespins");
                if (startState != null)
                {
                    startState.EnterAction.Done += OnFsStateEnterActionDone;
                }

                var addState = view.StateMachine?.FindStateById("freespins_add");
                if (addState != null)
                {
                    addState.EnterAction.Done += Close;
                    addState.EnterAction.Done += OnFsAddStateEnterActionDone;
                }
                else
                {
                    // Mode-specific add states are used only when no plain freespins_add state
                    // exists.
                    if (useFreeSpinMode)
                    {
                        SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                    }
                }
            }
            else
            {
                if (useFreeSpinMode)
                {
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_{0}");
                }
                else
                {
                    // Without a state machine, no state closes the popup on its own.
                    if (view.StateMachine == null)
                    {
                        return;
                    }

                    var startState = view.StateMachine.FindStateById("freespins");
                    if (startState != null)
                    {
                        startState.EnterAction.Done += Close;
                        startState.EnterAction.Done += OnFsStateEnterActionDone;
                    }

                    var addState = view.StateMachine.FindStateById("freespins_add");
                    if (addState == null)
                    {
                        return;
                    }

                    // When both ids share one EnterAction object, its handlers are already
                    // attached above, and attaching them again would run Close and the log twice.
                    if (startState == null || startState.EnterAction != addState.EnterAction)
                    {
                        addState.EnterAction.Done += Close;
                        addState.EnterAction.Done += OnFsStateEnterActionDone;
                    }
                }
            }
        }

        /// <summary>
        /// Plays the view's "close" state before closing when it exists. The handler removes itself
        /// on first run, so later clicks do not stack extra Close calls on the same action.
        /// </summary>
        private void OnBackToGameClicked()
        {
            AbstractState closeState;
            const string closeStateName = "close";

            if (_view != null && _view.StateMachine != null && (closeState = _view.StateMachine.FindStateById(closeStateName)) != null)
            {
                Action exitCloseStateAction = null;

                exitCloseStateAction = () =>
                {
                    closeState.EnterAction.Done -= exitCloseStateAction;

                    Close();
                };

                closeState.EnterAction.Done += exitCloseStateAction;
                _view.StateMachine.SendEvent(new ParamEvent<string>(closeStateName));
            }
            else
            {
                Close();
            }
        }

        public override void Close()
        {
            base.Close();
            // Runs after base.Close so the view's state machine is reset before the popup is shown
            // again.
            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
            // Writes the same count into every freespin_text node; for example, 10 becomes "10".
            var views = _view.FindAllById<BitmapTextNode>("freespin_text");
            foreach (var view in views)
            {
                view.Text = counter.ToString();
            }
        }

        /// <summary>
        /// Builds one state id per AllViews entry from the pattern; for example, freespins_{0} with
        /// entry "mode" gives freespins_mode. Entries with no such state are skipped, and nothing
        /// is subscribed without a provider or entries.
        /// </summary>
        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            var provider = container.GetService<IFreeSpinsModeProvider>();
            if (provider == null || !provider.AllViews.Any())
            {
                return;
            }

            provider.AllViews.ForEach(x =>
            {
                var stateName = string.Format(pattertn, x);
                var startState = view.StateMachine?.FindStateById(stateName);
                if (startState == null)
                {
                    return;
                }

                startState.EnterAction.Done += Close;
                startState.EnterAction.Done += () => OnCustomStateEnterActionDone(stateName);
            });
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
            MachinesTestLogger.AddTestLog($"Start FS Popup: {stateName} state entered");
        }
    }
}
