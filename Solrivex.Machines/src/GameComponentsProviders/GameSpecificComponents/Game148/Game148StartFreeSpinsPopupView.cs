/*
 * Shows the Game148 free-spins start popup and wires its closing to the view's own state machine.
 * The constructor chooses how the popup closes. With startWithButton, "btnStart" buttons close it
 * and only the add screen closes itself. Otherwise the entry animations of the "freespins" and
 * "freespins_add" states close it, or their per-mode variants when a free-spins mode is used.
 * Close always sends "default" to the view's state machine, so the next display starts from a
 * reset view. The controller fills the counter through SetFreeSpinsCounter.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.Actions;
using ReelEngine.Utils;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148
{
    class Game148StartFreeSpinsPopupView : BaseSlotPopupView<Game148StartFreeSpinsController>
    {
        private Node _view;

        public override string PopupId
        {
            get
            {
                return SlotPopups.StartFreeSpins;
            }
        }
        public Game148StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode) : base(parent, view)
        {
            _view = view;
            if (startWithButton)
            {
                var btnStarts = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var btn in btnStarts)
                {
                    btn.Clicked += OnBackToGameClicked;
                }
                // With a button, the start state only logs on completion, so the popup waits for
                // the button.
                var fsState = ((AbstractState)view.StateMachine)?.FindStateById("freespins");
                if (fsState != null)
                {
                    fsState.EnterAction.Done += OnFsStateEnterActionDone;
                }
                var fsAddState = ((AbstractState)view.StateMachine)?.FindStateById("freespins_add");
                if (fsAddState != null)
                {
                    fsAddState.EnterAction.Done += Close;
                    fsAddState.EnterAction.Done += OnFsAddStateEnterActionDone;
                }
                else
                {
                    // Per-mode add states are looked up only when the view has no plain
                    // "freespins_add" state.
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
                    // Without a state machine, nothing closes the popup automatically.
                    if (view.StateMachine == null)
                        return;

                    var fsState = view.StateMachine.FindStateById("freespins");
                    if (fsState != null)
                    {
                        fsState.EnterAction.Done += Close;
                        fsState.EnterAction.Done += OnFsStateEnterActionDone;
                    }
                    var fsAddState = view.StateMachine.FindStateById("freespins_add");

                    if (fsAddState == null)
                        return;

                    // Two states may share one enter action. Subscribing it again would run Close
                    // and the log twice.
                    if (fsState == null || fsState.EnterAction != fsAddState.EnterAction)
                    {
                        fsAddState.EnterAction.Done += Close;
                        fsAddState.EnterAction.Done += OnFsStateEnterActionDone;
                    }
                }
            }

        }

        /// <summary>
        /// If a "close" state exists, its animation plays first and a one-shot handler closes the
        /// popup when it finishes. Otherwise the popup closes at once.
        /// </summary>
        private void OnBackToGameClicked()
        {
            AbstractState closeState;
            string state = "close";
            if (_view != null && _view.StateMachine != null && (closeState = _view.StateMachine.FindStateById(state)) != null)
            {
                Action action = null;
                action = () =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                };
                closeState.EnterAction.Done += action;

                _view.StateMachine.SendEvent(new ParamEvent<string>(state));
            }
            else
            {
                Close();
            }
        }

        public override void Close()
        {
            base.Close();
            // Resets the view to "default" after base.Close, so a later display does not resume in
            // the last state.
            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
            // Sets every node with id "freespin_text", so all variants show the same count.
            var texts = _view.FindAllById<BitmapTextNode>("freespin_text");
            foreach (var text in texts)
            {
                text.Text = counter.ToString();
            }
        }

        /// <summary>
        /// Formats the pattern with each view name from the provider. For example,
        /// "freespins_add_{0}" with view "Gold" becomes "freespins_add_Gold". Each state that
        /// exists gets Close and a log on its entry action's completion. Missing states, or a
        /// provider with no views, add nothing.
        /// </summary>
        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            var freespinModeprovider = container.GetService<IFreeSpinsModeProvider>();
            if (freespinModeprovider != null && freespinModeprovider.AllViews.Any())
            {
                freespinModeprovider.AllViews.ForEach(x =>
                {
                    var stateName = string.Format(pattertn, x);
                    var state = ((AbstractState)view.StateMachine)?.FindStateById(stateName);
                    if (state != null)
                    {
                        state.EnterAction.Done += Close;
                        state.EnterAction.Done += () => OnCustomStateEnterActionDone(stateName);
                    }
                });
            }
        }
        /// <summary>
        /// These handlers only write test log entries and do not affect the popup flow.
        /// </summary>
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
