/*
 * Holds the start free spins popup node and decides which view-state completions close it. With
 * startWithButton the btnStart buttons close it, entering "freespins" only logs, and entering
 * "freespins_add" closes automatically. Without a button, entering any start or add state closes
 * the popup, using mode-suffixed state ids when free-spin modes are on. Close also returns the
 * view's state machine to "default".
 */
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using ReelEngine.Utils;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    internal class Game117StartFreeSpinsPopupView : BaseSlotPopupView<Game117StartFreeSpinsPopupController>
    {
        private Node _view;

        public override string PopupId {
            get {
                return SlotPopups.StartFreeSpins;
            }
        }

        public Game117StartFreeSpinsPopupView(Node parent, Node view, bool startWithButton, ServiceContainer container, bool useFreeSpinMode) : base(parent, view)
        {
            _view = view;

            // In button mode, "freespins" waits for a click, while the add states still close by
            // themselves.
            if (startWithButton)
            {
                var btnStart = _view.FindAllById<AbstractButtonNode>("btnStart");

                foreach (var button in btnStart)
                {
                    button.Clicked += OnBackToGameClicked;
                }

                var fsStartState = _view.StateMachine?.FindStateById("freespins");
                if(fsStartState != null)
                {
                    fsStartState.EnterAction.Done += OnFsStateEnterActionDone;
                }

                var fsAddStartState = _view.StateMachine?.FindStateById("freespins_add");
                if (fsAddStartState != null)
                {
                    fsAddStartState.EnterAction.Done += Close;
                    fsAddStartState.EnterAction.Done += OnFsAddStateEnterActionDone;
                }
                else
                {
                    // Mode-suffixed add states are wired only when the plain "freespins_add" state
                    // is missing.
                    if (useFreeSpinMode)
                    {
                        SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                    }
                }
            }
            else
            {
                if(useFreeSpinMode)
                {
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_add_{0}");
                    SubscribeCloseEventWithFreeSpinMode(container, view, "freespins_{0}");
                }
                else
                {
                    // Without a state machine no close handlers are wired, so the popup closes
                    // only through explicit Close calls.
                    if(view.StateMachine == null)
                    {
                        return;
                    }

                    var fsStartState = view.StateMachine.FindStateById("freespins");
                    if(fsStartState != null)
                    {
                        fsStartState.EnterAction.Done += Close;
                        fsStartState.EnterAction.Done += OnFsStateEnterActionDone;
                    }

                    var fsAddStartState = view.StateMachine.FindStateById("freespins_add");
                    if (fsAddStartState == null)
                    {
                        return;
                    }

                    // When both ids share one EnterAction object, the handlers added above already
                    // cover "freespins_add", and adding them again would run Close twice.
                    if(fsStartState != null && fsStartState.EnterAction == fsAddStartState.EnterAction)
                    {
                        return;
                    }

                    fsAddStartState.EnterAction.Done += Close;
                    fsAddStartState.EnterAction.Done += OnFsStateEnterActionDone;
                } 
            }
        }

        /// <summary>
        /// Plays the "close" state first when the view has one and closes after its enter action
        /// finishes; otherwise it closes at once.
        /// </summary>
        private void OnBackToGameClicked()
        {
            AbstractState closeState;
            var closeStateName = "close";

            if (_view != null
                && _view.StateMachine != null
                && (closeState = _view.StateMachine.FindStateById(closeStateName)) != null)
            {
                System.Action closeEnterDone = null;
                // The handler removes itself first, so a later entry into "close" does not close
                // the popup again.
                closeEnterDone = () =>
                 {
                     closeState.EnterAction.Done -= closeEnterDone;

                     Close();
                 };

                closeState.EnterAction.Done += closeEnterDone;

                _view.StateMachine.SendEvent(new ParamEvent<string>(closeStateName));
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Sending "default" after the base close leaves the view's state machine ready for the
        /// next display.
        /// </summary>
        public override void Close()
		{
            base.Close();
            _view.StateMachine?.SendEvent (new ParamEvent<string> ("default"));
		}

		/// <summary>
		/// Every node with id "freespin_text" gets the same count.
		/// </summary>
		public void SetFreeSpinsCounter(int counter)
		{
			var textElements = _view.FindAllById<BitmapTextNode>("freespin_text");
			foreach (var freespinText in textElements)
			{
				freespinText.Text = counter.ToString();
			}
		}

        /// <summary>
        /// Builds state ids by formatting the pattern with each entry of AllViews, for example
        /// "freespins_add_{0}" with 1 gives "freespins_add_1", and wires Close and a log to each id
        /// that exists. With no provider, or an empty AllViews, nothing is wired.
        /// </summary>
        private void SubscribeCloseEventWithFreeSpinMode(ServiceContainer container, Node view, string pattertn)
        {
            //here we need to get stateid - depends on the freemode, triggered for "freespins_add_{mode_num}" and then close
            IFreeSpinsModeProvider modeProvider = container.GetService<IFreeSpinsModeProvider>();
            if(modeProvider != null && modeProvider.AllViews.Any())
            {
                modeProvider.AllViews.ForEach(x =>
                { 
                    string stateName = string.Format(pattertn, x);
                    var fsStartState = view.StateMachine?.FindStateById(stateName);
                    if (fsStartState != null)
                    {
                        fsStartState.EnterAction.Done += Close;
                        fsStartState.EnterAction.Done += () => this.OnCustomStateEnterActionDone(stateName);
                    }
                });
            } 
        }

        /// <summary>
        /// These handlers only write test-log lines recording which state was entered.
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
            MachinesTestLogger.AddTestLog("Start FS Popup: " + stateName + " state entered");
        }
    }
}
