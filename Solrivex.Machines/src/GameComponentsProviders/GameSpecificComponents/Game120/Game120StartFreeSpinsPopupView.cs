/*
 * Builds the Game120 start-free-spins popup view and hooks its state machine so the popup closes
 * at the right moment. Depending on whether a start button is used and whether free spin modes are
 * on, the constructor attaches Close to the start buttons or to the enter actions of the
 * "freespins", "freespins_add" or per-mode states. Close also sends "default" to reset the scene,
 * and each hooked state writes a test log line when its enter action finishes.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.NetAPI;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game120
{
    internal class Game120StartFreeSpinsPopupView : BaseSlotPopupView<Game120StartFreeSpinsPopupController>
    {
        private Node _view;
        public override string PopupId { get { return SlotPopups.StartFreeSpins; } }

        public Game120StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode)
            : base(parent, view)
        {
            _view = view;
            // With a start button, "freespins" only logs and the popup waits for a click, while
            // "freespins_add" closes by itself once its enter action is done; per-mode add states
            // are hooked only when no plain "freespins_add" state exists.
            if (startWithButton)
            {
                var startButtons = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var abstractButtonNode in startButtons)
                {
                    abstractButtonNode.Clicked += OnBackToGameClicked;
                }
                var fs = view.StateMachine?.FindStateById("freespins");
                if (fs != null)
                {
                    fs.EnterAction.Done += OnFsStateEnterActionDone; 
                }
                var addFs = view.StateMachine?.FindStateById("freespins_add");
                if (addFs != null)
                {
                    addFs.EnterAction.Done += Close; 
                    addFs.EnterAction.Done += OnFsAddStateEnterActionDone; 
                }
                else
                {
                    if (useFreeSpinMode) SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                }
            }
            else
            {
                // Without a start button, every matched state closes the popup when its enter
                // action finishes.
                if (useFreeSpinMode)
                {
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_{0}");
                }
                else
                {
                    // With no state machine, no states are hooked.
                    if (view.StateMachine == null)
                    {
                        return;
                    }

                    var fs = view.StateMachine.FindStateById("freespins");
                    if (fs == null)
                    {
                        
                    }
                    else
                    {
                        fs.EnterAction.Done += Close;
                        fs.EnterAction.Done += OnFsStateEnterActionDone;
                    }

                    var newFs = view.StateMachine.FindStateById("freespins_add");
                    if (newFs == null)
                    {
                        
                    }
                    else
                    {
                        // When "freespins" and "freespins_add" share one enter action, its
                        // handlers are already attached, and attaching them again would run Close
                        // and the log twice.
                        if (fs == null || fs.EnterAction != newFs.EnterAction)
                        {
                            newFs.EnterAction.Done += Close;
                            newFs.EnterAction.Done += OnFsStateEnterActionDone; 
                        }
                    }
                }
            }
        }

        private void OnBackToGameClicked()
        {
            AbstractState closeState;
            const string close = "close";
            // The assignment inside the condition keeps the found "close" state for the handler
            // below.
            if (_view != null && _view.StateMachine != null && (closeState = _view.StateMachine.FindStateById(close)) != null)
            {
                // The handler removes itself before closing, so later entries to "close" do not
                // close again; "close" is sent only after the handler is attached, so the state's
                // enter action runs to its end before the popup closes.
                Action action = null; 
                action = delegate
                {
                    closeState.EnterAction.Done -= action;
                    Close();
                };
                closeState.EnterAction.Done += action;
                _view.StateMachine.SendEvent(new ParamEvent<string>(close));
            }
            else
            {
                Close();
            }
        }

        public override void Close()
        {
            base.Close();
            // Returning to "default" after closing lets the next showing start from the same
            // state.
            _view.StateMachine?.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
            var bitmapTextNodes = _view.FindAllById<BitmapTextNode>("freespin_text");
            foreach (var bitmapTextNode in bitmapTextNodes)
            {
                bitmapTextNode.Text = counter.ToString();
            }
        }

        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            var freeSpinsModeProvider = container.GetService<IFreeSpinsModeProvider>();
            if (freeSpinsModeProvider != null && freeSpinsModeProvider.AllViews.Any())
            {
                // Each mode view name fills the pattern; for example, "freespins_add_{0}" with a
                // view "red" gives "freespins_add_red". Names without a matching state are
                // skipped, and nothing is hooked when the service is missing or has no views.
                freeSpinsModeProvider.AllViews.ForEach(x =>
                {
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
            MachinesTestLogger.AddTestLog(string.Format("Start FS Popup: {0} state entered", stateName)); ;
        }
    }
}
