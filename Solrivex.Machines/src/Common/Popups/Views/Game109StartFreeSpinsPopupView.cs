/*
 * Shows the start-free-spins popup and wires how it closes: by clicks on start buttons, or when
 * the enter action of a matching state in the view's state machine finishes. Which state ids are
 * used depends on startWithButton and useFreeSpinMode, and per-mode ids are built from the
 * IFreeSpinsModeProvider in the container. Close sends "default" to the view's state machine, when
 * there is one, after the base close.
 */
using System;
using System.Linq;
using Solrivex.Common;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class Game109StartFreeSpinsPopupView : BaseSlotPopupView<Game109StartFreeSpinsPopupController>
    {
        private Node _view;

        public override string PopupId => SlotPopups.StartFreeSpins;


        public Game109StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton,
            ServiceContainer container, bool useFreeSpinMode) : base(parent, view)
        {
            _view = view;

            if (startWithButton)
            {
                var buttons = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var button in buttons)
                {
                    button.Clicked += OnBackToGameClicked;
                }

                // With buttons, a "freespins_add" state also closes the popup when its enter
                // action is done; the per-mode ids are tried only when that state is missing.
                var state = view.StateMachine?.FindStateById("freespins_add");
                if (state != null)
                {
                    state.EnterAction.Done += Close;
                }
                else
                {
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
                    if (view.StateMachine == null)
                    {
                        return;
                    }
                    var state = view.StateMachine.FindStateById("freespins");
                    if (state != null)
                    {
                        state.EnterAction.Done += Close;
                    }
                    var addState = view.StateMachine.FindStateById("freespins_add");
                    if (addState != null)
                    {
                        // When both ids share one enter action, a second subscription would run
                        // Close twice when it finishes, so Close is added only once.
                        if ((state == null || state.EnterAction != addState.EnterAction)) 
                            addState.EnterAction.Done += Close;
                    }
                }
            }
        }

        private void OnBackToGameClicked()
        {
            AbstractState closeState;
            var closeEvent = "close";

            if (_view != null && _view.StateMachine != null && (closeState = _view.StateMachine.FindStateById(closeEvent)) != null)
            {
                // The handler is declared first so the lambda can remove itself, which makes Close
                // run once per click even if "close" is entered again later.
                Action action = null;
                action = () =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                };

                closeState.EnterAction.Done += action;

                // The handler is attached before the event is sent, so it is in place when the
                // enter action finishes.
                _view.StateMachine.SendEvent(new ParamEvent<string>(closeEvent));
            }
            else
            {
                Close();
            }
        }

        public override void Close()
        {
            base.Close();
            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
            // Writes the count into every "freespin_text" node, e.g. 10 shows as "10".
            var nodes = _view.FindAllById<BitmapTextNode>("freespin_text");
            
            foreach (var node in nodes)
            {
                node.Text = counter.ToString();
            }
        }

        /// <summary>
        /// Builds one state id per AllViews entry by formatting the pattern, e.g. an entry
        /// formatting as "gold" turns "freespins_add_{0}" into "freespins_add_gold". A missing
        /// provider, an empty list or missing states subscribe nothing.
        /// </summary>
        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            var provider = container.GetService<IFreeSpinsModeProvider>();
            if (provider != null && provider.AllViews.Any())
            {
                provider.AllViews.ForEach(x =>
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
