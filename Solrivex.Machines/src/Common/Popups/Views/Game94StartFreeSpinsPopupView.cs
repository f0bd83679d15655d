/*
 * Sets up the start-of-free-spins popup so that it closes itself when a free-spins animation state
 * finishes. The constructor flags decide which states are watched. With startWithButton, btnStart
 * presses play a "close" state, and "freespins_add" (or per-mode "freespins_add_{0}" states) close
 * the popup automatically. Without it, "freespins" and "freespins_add", or their per-mode
 * variants, close the popup. Close resets the view's state machine to "default" after the base
 * close.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class Game94StartFreeSpinsPopupView : BaseSlotPopupView<Game94StartFreeSpinsPopupController>
    {
        /// <summary>
        /// Declared here and set in the constructor to the same node passed to the base
        /// constructor; every method in this class reads this field.
        /// </summary>
        private Node _view;

        public override string PopupId => SlotPopups.StartFreeSpins;

        public Game94StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode) : base(parent, view)
        {
            _view = view;
            if (startWithButton)
            {
                var closeButtons = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var button in closeButtons)
                {
                    button.Clicked += OnBackToGameClicked;
                }

                var state = _view.StateMachine?.FindStateById("freespins_add");
                if (state != null)
                {
                    state.EnterAction.Done += Close;
                }
                else
                {
                    // Per-mode states are searched only when the plain freespins_add state is
                    // missing.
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
                else if (view.StateMachine == null)
                {
                    // With no state machine and no mode support, nothing can trigger an automatic
                    // close.
                    return;
                }
                else
                {
                    var state = _view.StateMachine.FindStateById("freespins");
                    if (state != null)
                    {
                        state.EnterAction.Done += Close;
                    }

                    var stateAdd = _view.StateMachine.FindStateById("freespins_add");
                    if (stateAdd == null)
                    {
                        return;
                    }

                     // When both states share one enter action, a second subscription would make a
                     // single finish call Close twice, so it is skipped.
                     if (state == null || state.EnterAction != stateAdd.EnterAction)
                    {
                        stateAdd.EnterAction.Done += Close;
                    }
                }
                  
            }
        }

        private void OnBackToGameClicked()
        {
            AbstractState closeState;

            var closeStateName = "close";
            if (_view != null && _view.StateMachine != null && (closeState = _view.StateMachine.FindStateById(closeStateName)) != null)
            {
                Action action = null;
                action = new Action(() =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                });
                closeState.EnterAction.Done += action;

                _view.StateMachine.SendEvent(new ParamEvent<string>(closeStateName));
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Closes through the base first, then returns the view's animation to its "default" state;
        /// a view without a state machine is left as is.
        /// </summary>
        public override void Close()
        {
            base.Close();
            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
            var elements = _view.FindAllById<BitmapTextNode>("freespin_text");

            foreach (var element in elements)
            {
                element.Text = counter.ToString();
            }
        }

        /// <summary>
        /// Formats the pattern once per entry of IFreeSpinsModeProvider.AllViews; for example,
        /// "freespins_add_{0}" with entry x gives "freespins_add_" followed by x. Each state found
        /// closes the popup when its enter action is Done. A missing provider or an empty list
        /// subscribes nothing.
        /// </summary>
        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            var fSmode = container.GetService<IFreeSpinsModeProvider>();
            if (fSmode != null && fSmode.AllViews.Any())
            {
                fSmode.AllViews.ForEach(x =>
                {
                    var state = view.StateMachine?.FindStateById(string.Format(pattertn, x));
                    if (state != null)
                    {
                        state.EnterAction.Done += Close;
                    }
                });
            }
        }
    }
}
