/*
 * Drives the start free spins popup's scene. It wires view states and start buttons to closing,
 * fills the freespin_text counters (optionally rolling them up from zero) and logs state entries
 * for tests. Closing has two routes: a start button, which raises CloseClicked and first plays an
 * optional close state, or the end of a state's enter action. Every close sends default to the
 * view's state machine, so the next display starts from its base state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents
{
    public class ExtendedStartFreeSpinsPopupView : BaseSlotPopupView<ExtendedStartFreeSpinsController>
    {
        private Node _view;
        private ActionActivator _activator;
        public override string PopupId
        {
            get { return SlotPopups.StartFreeSpins; }
        }

        /// <summary>
        /// Initialized with an empty handler so it can be raised without a null check.
        /// </summary>
        public event Action CloseClicked = () => { };

        public ExtendedStartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode)
            : base(parent, view)
        {
            _view = view;
            _activator = new ActionActivator(_viewContainer.Game);
            // With a start button, the freespins state only logs and the popup waits for the
            // button, while freespins_add closes on its own when its enter action finishes.
            if (startWithButton)
            {
                var backToGameButtons = view.FindAllById<AbstractButtonNode>("btnStart");
                foreach (var backToGameButton in backToGameButtons)
                {
                    backToGameButton.Clicked += OnBackToGameClicked;
                }
                var fs = view.StateMachine?.FindStateById("freespins");
                if (fs != null)
                {
                    fs.EnterAction.Done += OnFsStateEnterActionDone;
                }
                var fsAdd = view.StateMachine?.FindStateById("freespins_add");
                if (fsAdd != null)
                {
                    fsAdd.EnterAction.Done += Close;
                    fsAdd.EnterAction.Done += OnFsAddStateEnterActionDone;
                }
                else
                {
                    // With no plain freespins_add state, mode-specific add states named like
                    // freespins_add_{mode} close the popup instead.
                    if (useFreeSpinMode)
                    {
                        SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                    }
                }
            }
            else
            {
                // Without a button, both the start and the add states close the popup once their
                // enter actions finish, using mode-specific names in free spin mode.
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
                    var fs = view.StateMachine.FindStateById("freespins");
                    if (fs != null)
                    {
                        fs.EnterAction.Done += Close;
                        fs.EnterAction.Done += OnFsStateEnterActionDone;
                    }
                    var fsAdd = view.StateMachine.FindStateById("freespins_add");
                    if (fsAdd == null)
                    {
                        return;
                    }

                    // When both ids share one enter action, it was already subscribed above;
                    // subscribing again would close the popup twice.
                    if (fs == null || fs.EnterAction != fsAdd.EnterAction)
                    {
                        fsAdd.EnterAction.Done += Close;
                        fsAdd.EnterAction.Done += OnFsStateEnterActionDone;
                    }
                }
            }
        }

        private void OnBackToGameClicked()
        {
            AbstractState closeState;
            CloseClicked();
            string closeTrigger = "close";
            // If a close state exists, the popup closes only after its enter action finishes; the
            // handler removes itself, so a later entry into that state does not close the popup
            // again.
            if (_view != null && _view.StateMachine != null && (closeState = _view.StateMachine.FindStateById(closeTrigger)) != null)
            {
                Action action = null;
                action = () =>
                    {
                        closeState.EnterAction.Done -= action;
                        Close();
                    };
                closeState.EnterAction.Done += action;
                _view.StateMachine.SendEvent(new ParamEvent<string>(closeTrigger));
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

        public void SetFreeSpinsCounter(int counter, bool withAnim = false)
        {
            if(withAnim)
            {
                SetFreeSpinsCounterWithAnim("freespin_text", counter);
            }
            else
            {
                SetTextById("freespin_text", counter);
            }
        }

        private void SetTextById(string name, int value)
        {
            List<BitmapTextNode> texts = _view.FindAllById<BitmapTextNode>(name);
            if (texts != null)
            {
                foreach (var text in texts)
                {
                    text.Text = value.ToString();
                }
            }
        }

        private void SetFreeSpinsCounterWithAnim(string name, int value)
        {
            var texts = _view.FindAllById<BitmapTextNode>(name);
            // Counters reset to 0 and then roll up to the target, for example from 0 to 10, over a
            // Duration of 2000.
            texts.ForEach(t => t.Text = 0.ToString());
            int duration = 2000;
            // Rounds the normalized time to three decimals before interpolation.
            Func<float, float> timeFunction = t =>
            {
                return (float)Math.Round(t, 3);
            };

            var rollAction = new InterpolateIntervalAction<int>()
            {
                Duration = duration,
                StartValue = 0,
                EndValue = value,
                InterpolateFunction = MathHelper.LinearInterpolation
            };
            rollAction.WithTimeFunction(timeFunction);
            rollAction.ValueChange += v => texts.ForEach(t => t.Text = v.ToString());
            // A final step stops the activator once the roll has finished.
            _activator.Action = new SequenceIntervalAction(rollAction, new FuncIntervalAction(() =>
            {
                _activator.Stop();
            }));
            _activator.Start();
        }

        /// <summary>
        /// Formats pattern with each mode view name from the free spins mode provider; for example,
        /// freespins_{0} with view x becomes freespins_x. Each matching state then closes the popup
        /// and logs its name when its enter action finishes. Does nothing without a provider or
        /// views.
        /// </summary>
        protected void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattern)
        {
            var modeProvider = container.GetService<IFreeSpinsModeProvider>();
            if (modeProvider != null && modeProvider.AllViews.Any())
            {
                modeProvider.AllViews.ForEach(x =>
                {
                    var stateName = string.Format(pattern, x);
                    var state = view.StateMachine?.FindStateById(stateName);
                    if (state != null)
                    {
                        state.EnterAction.Done += Close;
                        state.EnterAction.Done += () => OnCustomStateEnterActionDone(stateName);
                    }
                });
            }
        }

        /// <summary>
        /// Test log hooks: they record which popup state was entered and do not affect closing.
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
