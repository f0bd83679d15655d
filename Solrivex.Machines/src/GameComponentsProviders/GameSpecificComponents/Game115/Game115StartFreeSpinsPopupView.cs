/*
 * Start-free-spins popup view: it binds scene states so that finishing them closes the popup,
 * fills the free-spin count text and sends 'default' on close. With a start button, only add
 * states close by themselves and the plain 'freespins' state waits for a click. With free-spin
 * modes, states are looked up per mode name. Log lines mark each state entry.
 */
using System;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using System.Linq;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    internal class Game115StartFreeSpinsPopupView : BaseSlotPopupView<Game115StartFreeSpinsPopupController>
    {
        private Node _view;
        public override string PopupId
        {
            get { return SlotPopups.StartFreeSpins; }
        }

        public Game115StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode)
            : base(parent, view)
        {
            _view = view;

            // In button mode, any 'btnStart' closes through OnBackToGameClicked, and 'freespins'
            // entry only logs, so the popup stays open until clicked.
            if (startWithButton)
            {
                foreach (var btn in view.FindAllById<AbstractButtonNode>("btnStart"))
                {
                    btn.Clicked += OnBackToGameClicked;
                }

                var fsStateEventBinder = view.StateMachine?.FindStateById("freespins");
                if (fsStateEventBinder != null)
                {
                    fsStateEventBinder.EnterAction.Done += OnFsStateEnterActionDone;
                }

                var faStateEventBinder = view.StateMachine?.FindStateById("freespins_add");
                if (faStateEventBinder != null)
                {
                    faStateEventBinder.EnterAction.Done += Close;
                    faStateEventBinder.EnterAction.Done += OnFsAddStateEnterActionDone;
                }
                else if (useFreeSpinMode)
                {
                    // Mode-specific add states are bound only when no plain 'freespins_add' state
                    // exists.
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                }
            }
            else
            {
                // Without a button, each matching state closes the popup when its entry action
                // finishes.
                if (useFreeSpinMode)
                {
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_{0}");
                }
                else
                {
                    if (view.StateMachine == null)
                        return;
                    var fsStateEventBinder = view.StateMachine.FindStateById("freespins");
                    if (fsStateEventBinder != null)
                    {
                        fsStateEventBinder.EnterAction.Done += Close;
                        fsStateEventBinder.EnterAction.Done += OnFsStateEnterActionDone;
                    }
                    var faStateEventBinder = view.StateMachine.FindStateById("freespins_add");
                    if (faStateEventBinder == null)
                        return;
                    // When both states share one EnterAction, it already has its handlers; binding
                    // again would run Close twice.
                    if (fsStateEventBinder != null && fsStateEventBinder.EnterAction == faStateEventBinder.EnterAction)
                        return;
                    faStateEventBinder.EnterAction.Done += Close;
                    faStateEventBinder.EnterAction.Done += OnFsStateEnterActionDone;
                }
            }
        }

        /// <summary>
        /// If the scene has a 'close' state, it is played first and a one-shot handler closes the
        /// popup when its entry action finishes. Without that state, the popup closes immediately.
        /// </summary>
        void OnBackToGameClicked()
        {
            AbstractState closeState;
            string stateName = "close";
            if (_view != null && _view.StateMachine != null && (closeState = _view.StateMachine.FindStateById(stateName)) != null)
            {
                Action action = null;

                action = () =>
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                };

                closeState.EnterAction.Done += action;
                _view.StateMachine.SendEvent(new ParamEvent<string>(stateName));
            }
            else
            {
                Close();
            }
        }
        
        public override void Close()
        {
            base.Close();

            // After the base close, 'default' is sent to the scene's state machine, if one exists.
            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
            // The count is written into every 'freespin_text' node, since the scene may hold
            // several.
            var textNodes = _view.FindAllById<BitmapTextNode>("freespin_text");
            foreach (var textNode in textNodes)
            {
                textNode.Text = counter.ToString();
            }
        }

        /// <summary>
        /// For each mode view name except 'freeRespin', the pattern is formatted, e.g.
        /// 'freespins_{0}' with M gives 'freespins_M'. If that state exists, Close and a log are
        /// bound to it. Nothing happens without a provider or views.
        /// </summary>
        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            var freeSpinsModeProvider = container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null && freeSpinsModeProvider.AllViews.Any())
            {
                freeSpinsModeProvider.AllViews.ForEach(x =>
                {
                        if (x == "freeRespin")
                            return;
                        var stateName = string.Format(pattertn, x);
                        var state = view.StateMachine?.FindStateById(stateName);
                        if (state != null)
                        {
                            state.EnterAction.Done += Close;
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
