/*
 * The game 133 free spins start popup view. Its constructor decides how the popup closes by
 * hooking Close to the enter actions of its scene state machine or to start buttons. With
 * startWithButton, the "freespins" popup waits for a "btnStart" click while the add variant still
 * closes by itself. Without it, each matching popup state closes the popup when its enter action
 * is done. Close then sends "default", so the next showing begins from that state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game133
{
    class Game133StartFreeSpinsPopupView : BaseSlotPopupView<Game133StartFreeSpinsController>
    {
        public override string PopupId { get { return SlotPopups.StartFreeSpins; } }

        Node _view;
        
        public Game133StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode) : base(parent, view)
        {
            _view = view;
            if (startWithButton)
            {
                var buttons = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var button in buttons)
                {
                    button.Clicked += OnBackToGameClicked;
                }

                // Here the start state only logs, so the popup stays open until a button is
                // clicked.
                var fsState = view.StateMachine?.FindStateById("freespins");
                if (fsState != null)
                {
                    fsState.EnterAction.Done += OnFsStateEnterActionDone;
                }
                var fsAddState = view.StateMachine?.FindStateById("freespins_add");
                if (fsAddState != null)
                {
                    fsAddState.EnterAction.Done += Close;
                    fsAddState.EnterAction.Done += OnFsAddStateEnterActionDone;
                }
                else
                {
                    // With no plain add state, the add states for each mode are hooked instead,
                    // one per mode view.
                    if(useFreeSpinMode)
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
                    // A view without a state machine gets no auto-close hooks.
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

                    // When both states share one EnterAction object, hooking it again would run
                    // Close twice per entry, so that is skipped.
                    if (fsState == null || fsState.EnterAction != fsAddState.EnterAction)
                    {
                        fsAddState.EnterAction.Done += Close;
                        fsAddState.EnterAction.Done += OnFsStateEnterActionDone;
                    }
                }
            }
        }

        private void OnBackToGameClicked()
        {
            // If a "close" state exists, its animation plays first. A one-shot handler unhooks
            // itself and closes the popup when that state's enter action finishes. Otherwise the
            // popup closes at once.
            var closeState = _view?.StateMachine?.FindStateById("close");
            if (closeState != null)
            {
                void Action()
                {
                    closeState.EnterAction.Done -= Action;
                    Close();
                };

                closeState.EnterAction.Done += Action;
                _view.StateMachine.SendEvent(new ParamEvent<string>("close"));
            }
            else
            {
                Close();
            }
        }

        public override void Close()
        {
            base.Close();
            // Sent after base.Close so the view returns to "default" for the next showing.
            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
            // Every node with id "freespin_text" gets the same number.
            List<BitmapTextNode> numbers = _view.FindAllById<BitmapTextNode>("freespin_text");
            
            foreach (BitmapTextNode textNode in numbers)
            {
                textNode.Text = counter.ToString();
            }
            
        }
        
        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            var freespinModeProvider = container.GetService<IFreeSpinsModeProvider>();
            
            if (freespinModeProvider != null && freespinModeProvider.AllViews.Any())
            {
                // Each entry of AllViews fills the pattern, so "freespins_{0}" becomes
                // "freespins_" plus the entry. Entries without a matching state are skipped. Each
                // hooked state closes the popup and logs its own name, which the lambda captures
                // per entry.
                freespinModeProvider.AllViews.ForEach(x =>
                {
                    string stateName = string.Format(pattertn, x);
                    var fsAddState = view.StateMachine?.FindStateById(stateName);
                    if (fsAddState != null)
                    {
                        fsAddState.EnterAction.Done += Close;
                        fsAddState.EnterAction.Done += () => OnCustomStateEnterActionDone(stateName);
                    }
                });
            }
        }

        /// <summary>
        /// Hooks that only log which popup state was entered.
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
            MachinesTestLogger.AddTestLog("Start FS Popup: "+stateName+" state entered");
        }
    }
}
