/*
 * Start-of-free-spins popup view whose constructor chooses the close triggers by hooking Close
 * onto the Done of scene state enter actions. When startWithButton is set, "btnStart" buttons play
 * a "close" state before closing. The "freespins_add" state, or the per-mode
 * "freespins_add_{mode}" states when it is missing and free-spin mode is enabled, also close the
 * popup. Otherwise the popup closes when the intro state ends: per-mode "freespins_{mode}" and
 * "freespins_add_{mode}" states in free-spin mode, and plain "freespins" and "freespins_add"
 * states without it. SetFreeSpinsCounter fills every "freespin_text" label.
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
    class Game62StartFreeSpinsPopupView : BaseSlotPopupView<Game62StartFreeSpinsPopupController>
    {
        /// <summary>
        /// Kept so OnBackToGameClicked, Close and SetFreeSpinsCounter can reach the scene after
        /// construction.
        /// </summary>
        private Node _view;
        public override string PopupId => SlotPopups.StartFreeSpins;

        public Game62StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode)
            : base(parent, view)
        {
            _view = view;
            if (startWithButton)
            {
                var startButtons = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var startButton in startButtons)
                {
                    // Each button whose id is "btnStart" is wired, so duplicated start buttons
                    // behave the same.
                    startButton.Clicked += OnBackToGameClicked;
                }

                // The null-conditional returns null when the view has no state machine. The code
                // then tries the per-mode names, which also find nothing in that case.
                var addFreeSpinsState = view.StateMachine?.FindStateById("freespins_add");
                if (addFreeSpinsState != null)
                {
                    addFreeSpinsState.EnterAction.Done += Close;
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
                    // Returning here leaves the popup with no close trigger from this class.
                    if (view.StateMachine == null)
                    {
                        return;
                    }

                    var freeSpinsState = view.StateMachine.FindStateById("freespins");
                    if (freeSpinsState != null)
                    {
                        freeSpinsState.EnterAction.Done += Close;
                    }

                    var addFreeSpinsState = view.StateMachine.FindStateById("freespins_add");
                    if (addFreeSpinsState == null)
                    {
                        return;
                    }

                    // The enter action is compared by reference. If "freespins" and
                    // "freespins_add" share one action, Close is attached only once, so one Done
                    // does not close twice.
                    if (freeSpinsState == null || freeSpinsState.EnterAction != addFreeSpinsState.EnterAction)
                    {
                        addFreeSpinsState.EnterAction.Done += Close;
                    }
                }
            }            
        }

        private void OnBackToGameClicked()
        {
            var closeStateName = "close";

            if (_view?.StateMachine != null && _view.StateMachine.FindStateById(closeStateName) is AbstractState closeState)
            {
                Action action = null;
                // The handler removes itself before closing, so replaying the "close" state later
                // does not call Close again.
                action = () =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                };
                closeState.EnterAction.Done += action;
                
                _view.StateMachine.SendEvent(new ParamEvent<string>(closeStateName));
                return;
            }

            // Falls back to an immediate close when the view, its state machine or the "close"
            // state is missing.
            Close();
        }

        /// <summary>
        /// Resets the scene to "default" after closing so the next show starts from the first
        /// frame; skipped when the view has no state machine.
        /// </summary>
        public override void Close()
        {
            base.Close();
            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
            var badges = _view.FindAllById<BitmapTextNode>("freespin_text");
            foreach (var badgeTextNode in badges)
            {
                badgeTextNode.Text = counter.ToString();
            }
        }

        private void SubscribeCloseEventWithFreeSpinMode(
            ServiceContainer container,
            Node view,
            string pattertn)
        {
            // Nothing is hooked when the provider is absent or lists no views. Each view id v is
            // substituted into the pattern, so "freespins_{0}" becomes "freespins_v". Modes
            // without a matching state are ignored.
            var freeSpinMode = container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinMode != null && freeSpinMode.AllViews.Any())
            {
                freeSpinMode.AllViews.ForEach(x =>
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
