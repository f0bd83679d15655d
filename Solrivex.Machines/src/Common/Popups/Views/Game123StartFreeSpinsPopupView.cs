/*
 * Shows the free-spins start popup and decides, from its constructor flags, which state entries
 * close it. With a start button, the buttons play a "close" state before closing, and a
 * "freespins_add" state (or per-mode "freespins_add_{mode}" states) closes the popup on its own.
 * Without a button, entering "freespins" or "freespins_add", or their per-mode variants when free
 * spin modes are used, closes the popup. Every close also sends "default" to the view's state
 * machine, and the state-entry hooks write test log lines.
 */
using System.Linq;

using Pulse;
using Pulse.Fsm;
using Pulse.Scene;

using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;

using Solrivex.Machines.Slots.Common.Popups.Controllers;

using ReelEngine.Utils;
using Pulse.Events;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    internal class Game123StartFreeSpinsPopupView : BaseSlotPopupView<Game123StartFreeSpinsPopupController>
    {
        private Node _view;

        public override string PopupId => SlotPopups.StartFreeSpins;

        /// <summary>
        /// The state names used below must exist in the view's state machine; any name that is not
        /// found is skipped, and nothing is wired for it.
        /// </summary>
        public Game123StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode)
            : base(parent, view)
        {
            _view = view;
            // In button mode, entering "freespins" only logs, so the popup stays open until a
            // button is pressed or an add state is entered.
            if (startWithButton)
            {
                var buttonList = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var button in buttonList)
                {
                    button.Clicked += OnBackToGameClicked;
                }

                var freespinsState = view.StateMachine?.FindStateById("freespins");
                if (freespinsState != null)
                {
                    freespinsState.EnterAction.Done += OnFsStateEnterActionDone;
                }

                var freespins_AddState = view.StateMachine?.FindStateById("freespins_add");

                if (freespins_AddState != null)
                {
                    freespins_AddState.EnterAction.Done += Close;
                    freespins_AddState.EnterAction.Done += OnFsAddStateEnterActionDone;
                }
                else
                {
                    // The per-mode add states are used only when the plain "freespins_add" state
                    // is absent.
                    if (useFreeSpinMode)
                    {
                        SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                    }
                }
            }
            else
            {
                // Per-mode lookup replaces the plain "freespins" and "freespins_add" states
                // entirely in this branch.
                if (useFreeSpinMode)
                {
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_{0}");
                }
                else
                {
                    // With no state machine, nothing auto-closes the popup.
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

                    if (freespinsState == null)
                    {
                        var freespins_AddState = view.StateMachine.FindStateById("freespins_add");
                        if (freespins_AddState != null)
                        {
                            freespins_AddState.EnterAction.Done += Close;
                            freespins_AddState.EnterAction.Done += OnFsStateEnterActionDone;
                        }
                    }
                    else
                    {
                        // Both states may share one enter action object; subscribing again would
                        // add Close and the log handler twice to the same event, so the second
                        // subscription happens only when the actions differ.
                        var freespins_AddState = view.StateMachine.FindStateById("freespins_add");
                        if (freespins_AddState != null)
                        {
                            if (freespinsState.EnterAction != freespins_AddState.EnterAction)
                            {
                                freespins_AddState.EnterAction.Done += Close;
                                freespins_AddState.EnterAction.Done += OnFsStateEnterActionDone;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plays the view's "close" state and calls Close once its enter action finishes; without a
        /// state machine or that state, it closes immediately.
        /// </summary>
        private void OnBackToGameClicked()
        {
            AbstractState closeState;
            string closeName = "close";
            if (_view is null
                || _view.StateMachine is null
                || (closeState = _view.StateMachine.FindStateById(closeName)) is null)
            {
                Close();
                return;
            }

            void OnCloseStateEnteredAction()
            {
                closeState.EnterAction.Done -= OnCloseStateEnteredAction;
                Close();
            }

            closeState.EnterAction.Done += OnCloseStateEnteredAction;
            _view.StateMachine.SendEvent(new ParamEvent<string>(closeName));
        }

        /// <summary>
        /// Close is also the handler on the freespins enter actions, so every automatic close sends
        /// this "default" event too.
        /// </summary>
        public override void Close()
        {
            base.Close();

            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// Writes the counter to every "freespin_text" node, so duplicated labels stay in sync.
        /// </summary>
        public void SetFreeSpinsCounter(int counter)
        {
            var nodes = _view.FindAllById<BitmapTextNode>("freespin_text");
            foreach (var node in nodes)
            {
                node.Text = counter.ToString();
            }
        }

        /// <summary>
        /// Fills the pattern with each view id from the free spins mode provider; for example, the
        /// id "gold" turns "freespins_add_{0}" into "freespins_add_gold". A missing provider, an
        /// empty list or an unknown state subscribes nothing.
        /// </summary>
        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            var freeSpinsModeProvider = container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null && freeSpinsModeProvider.AllViews.Any())
            {
                freeSpinsModeProvider.AllViews.ForEach(x =>
                {
                    var stateName = string.Format(pattertn, x);
                    var freeSpinState = view.StateMachine?.FindStateById(stateName);
                    if (freeSpinState == null)
                    {
                        return;
                    }

                    freeSpinState.EnterAction.Done += Close;
                    // The lambda captures this iteration's stateName, so each state logs its own
                    // name.
                    freeSpinState.EnterAction.Done += () => OnCustomStateEnterActionDone(stateName);
                });
            }
        }

        /// <summary>
        /// The enter-action handlers below only add test log lines; they do not change popup state.
        /// </summary>
        private void OnFsStateEnterActionDone()
        {
            MachinesTestLogger.AddTestLog($"Start FS Popup: freespins state entered");
        }

        private void OnFsAddStateEnterActionDone()
        {
            MachinesTestLogger.AddTestLog($"Start FS Popup: freespins_add state entered");
        }

        private void OnCustomStateEnterActionDone(string stateName)
        {
            MachinesTestLogger.AddTestLog($"Start FS Popup: {stateName} state entered");
        }
    }
}
