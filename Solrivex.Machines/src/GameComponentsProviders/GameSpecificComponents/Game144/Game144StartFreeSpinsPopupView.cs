/*
 * Popup view for the start free spins screen; its constructor decides how the popup closes. In
 * button mode the "btnStart" buttons close it, through an optional "close" animation state, and
 * only add states close it automatically. Otherwise, entering the start or add state closes it as
 * soon as that state's enter action finishes. With free spins modes, state names carry a suffix
 * built for each view the mode provider lists. Every close resets the state machine to "default",
 * and state entries are written to the test log.
 */
using System;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game144
{
    internal class Game144StartFreeSpinsPopupView : BaseSlotPopupView<Game144StartFreeSpinsController>
    {
        private Node _view;

        public override string PopupId
        {
            get { return SlotPopups.StartFreeSpins; }
        }

        public Game144StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode) : base(parent, view)
        {
            _view = view;
            if (startWithButton)
            {
                var buttons = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var button in buttons)
                {
                    button.Clicked += OnBackToGameClicked;;
                }

                // In button mode, entering "freespins" only logs, so the popup stays open until a
                // start button is pressed.
                var freeSpinsState = view.StateMachine?.FindStateById("freespins");
                if (freeSpinsState != null)
                {
                    freeSpinsState.EnterAction.Done += OnFsStateEnterActionDone;
                }
                
                var freeSpinsAddState = view.StateMachine?.FindStateById("freespins_add");
                if (freeSpinsAddState != null)
                {
                    // Added free spins need no button press: the popup closes once this state's
                    // enter action completes.
                    freeSpinsAddState.EnterAction.Done += Close;
                    freeSpinsAddState.EnterAction.Done += OnFsAddStateEnterActionDone;
                }
                else
                {
                    if (useFreeSpinMode)
                    {
                        // Mode-suffixed add states are used only when no plain "freespins_add"
                        // state exists.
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
                    // Without a state machine no state can trigger a close, so nothing is
                    // subscribed.
                    if (view.StateMachine == null)
                    {
                        return;
                    }
                    var stateFreeSpins = view.StateMachine.FindStateById("freespins");
                    if (stateFreeSpins != null)
                    {
                        stateFreeSpins.EnterAction.Done += Close;
                        stateFreeSpins.EnterAction.Done += OnFsStateEnterActionDone;
                    }

                    var stateFreeSpinsAdd = view.StateMachine.FindStateById("freespins_add");
                    if (stateFreeSpinsAdd != null)
                    {
                        //если один и тот же стейт для фришпинов и фришпинадд, и мы уже подписались на событие выше
                        if (stateFreeSpins == null || !ReferenceEquals(stateFreeSpins.EnterAction, stateFreeSpinsAdd.EnterAction))
                        {
                            stateFreeSpinsAdd.EnterAction.Done += Close;
                            stateFreeSpinsAdd.EnterAction.Done += OnFsStateEnterActionDone;
                        }
                    }
                }
            }
        }

        private void OnBackToGameClicked()
        {
            const string closeStateId = "close";
            var closeState = _view != null && _view.StateMachine != null
                ? _view.StateMachine.FindStateById(closeStateId)
                : null;
            if (closeState != null)
            {
                Action onCloseDone = null;
                // Declared before it is assigned so the lambda can remove itself; it runs once,
                // and the next click subscribes again.
                onCloseDone = () =>
                {
                    closeState.EnterAction.Done -= onCloseDone;
                    Close();
                };
                closeState.EnterAction.Done += onCloseDone;
                // Close waits until the "close" state's enter action completes, letting its
                // animation finish; with no such state the popup closes at once.
                _view.StateMachine.SendEvent(new ParamEvent<string>(closeStateId));
            }
            else
            {
                Close();
            }
        }

        public override void Close()
        {
            base.Close();
            // Sent after base.Close, so the next showing starts from the "default" state.
            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
            // Every node with this id gets the number, which covers duplicate text nodes.
            var texts = _view.FindAllById<BitmapTextNode>("freespin_text");
            foreach (var text in texts)
            {
                text.Text = counter.ToString();
            }
        }

        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            //подписка на ивенты для закрытия по FreeSpinMode
            var freespinModeProvider = container.GetService<IFreeSpinsModeProvider>();
            if (freespinModeProvider != null && freespinModeProvider.AllViews.Any())
            {
                freespinModeProvider.AllViews.ForEach(x =>
                {
                    // Example: pattern "freespins_{0}" with view name V gives the state
                    // "freespins_V"; views without such a state are skipped.
                    var stateName = string.Format(pattertn, x);
                    var state = view.StateMachine?.FindStateById(stateName);
                    if (state != null)
                    {
                        state.EnterAction.Done += Close;
                        // stateName is captured separately for each view, so each log line names
                        // the state that was actually entered.
                        state.EnterAction.Done += () => OnCustomStateEnterActionDone(stateName);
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
            MachinesTestLogger.AddTestLog($"Start FS Popup: {stateName} state entered");
        }
    }
}
