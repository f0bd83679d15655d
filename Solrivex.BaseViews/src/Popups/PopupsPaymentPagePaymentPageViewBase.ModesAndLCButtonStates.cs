#region Using Statements

using Pulse.Events;
using Pulse.Scene;

using MetroLog;
#endregion

namespace Solrivex.BaseViews.Popups
{
    public partial class PopupsPaymentPagePaymentPageViewBase : Node
    {
        #region Methods

        /// <summary> BundleTooltipStates:purchase_3_2
        /// Default event for state purchase_3_2 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_3_2_Sync(bool marshal = true)
        {
            // With marshal true, the send is handed to the game context and this call blocks until
            // it has run. With marshal false it runs right here on the caller's thread, so pass
            // false only when the caller is already on that context.
            if (marshal)
            {
                // The log line is written before the event is handed over. A log entry therefore
                // shows the request, not that the state machine has handled it.
                Log.Info("Sending event BundleTooltipStates purchase_3_2");
                // The ParamEvent is built inside the lambda, so a fresh event object is made when
                // the marshalled call runs, not when this method is called.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_2")));
            }
            else
            {
                // No log line is written on the direct path. Only the marshalled path leaves a
                // trace of this send.
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_2"));
            }
        }


        /// <summary> BundleTooltipStates:purchase_3_3
        /// Default event for state purchase_3_3 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_3_3()
        {
            // This is the queued form. It returns as soon as the send is queued, so code after
            // this call may run before the state machine sees purchase_3_3.
            Log.Info("Sending event BundleTooltipStates purchase_3_3");
            // The event name string must match a state or event name that BundleTooltipStates
            // knows. Nothing here checks the string, so a typo compiles and only fails or is
            // ignored at run time.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_3")));
        }

        /// <summary> BundleTooltipStates:purchase_3_3
        /// Default event for state purchase_3_3 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_3_3_Sync(bool marshal = true)
        {
            // Same three-way split as the other _Sync methods: a blocking marshal by default, or a
            // direct send when marshal is false.
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_3_3");
                // Blocking here means the caller waits on the game context. Calling this from work
                // that the game context itself waits on can stall both sides.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_3")));
            }
            else
            {
                // Direct send, with no thread hop and no log line.
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_3"));
            }
        }


        /// <summary> BundleTooltipStates:purchase_3_0
        /// Default event for state purchase_3_0 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_3_0()
        {
            // Queued form: two queued sends from the same caller reach the state machine only in
            // whatever order the marshaller runs its queue.
            Log.Info("Sending event BundleTooltipStates purchase_3_0");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_0")));
        }

        /// <summary> BundleTooltipStates:purchase_3_0
        /// Default event for state purchase_3_0 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_3_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_3_0");
                // The blocking form, used when the caller needs the tooltip state to have changed
                // before it goes on.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_0")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_0"));
            }
        }


        /// <summary> BundleTooltipStates:purchase_3_1
        /// Default event for state purchase_3_1 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_3_1()
        {
            // The purchase_X_Y and bundle_X_Y names are passed through as-is. Their numbering has
            // meaning only inside the BundleTooltipStates machine.
            Log.Info("Sending event BundleTooltipStates purchase_3_1");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_1")));
        }

        /// <summary> BundleTooltipStates:purchase_3_1
        /// Default event for state purchase_3_1 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_3_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_3_1");
                // Every BundleTooltipStates method targets the same _bundleTooltipStates field, so
                // that field must be set before any of them is called. The marshalled lambdas read
                // it when they run, not when they are queued.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_1")));
            }
            else
            {
                // Direct send on the caller's thread.
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_3_1"));
            }
        }


        /// <summary> BundleTooltipStates:bundle_3_1
        /// Default event for state bundle_3_1 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_3_1()
        {
            // The bundle_ events go to the same BundleTooltipStates machine as the purchase_
            // events. Only the string differs.
            Log.Info("Sending event BundleTooltipStates bundle_3_1");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_1")));
        }

        /// <summary> BundleTooltipStates:bundle_3_1
        /// Default event for state bundle_3_1 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_3_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_3_1");
                // Blocking marshal through Game. This.Game must be available when the call is
                // made.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_1")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_1"));
            }
        }


        /// <summary> BundleTooltipStates:bundle_3_3
        /// Default event for state bundle_3_3 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_3_3()
        {
            // Queued send of bundle_3_3. The method returns before delivery.
            Log.Info("Sending event BundleTooltipStates bundle_3_3");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_3")));
        }

        /// <summary> BundleTooltipStates:bundle_3_3
        /// Default event for state bundle_3_3 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_3_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_3_3");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_3")));
            }
            else
            {
                // Direct send, with no log line.
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_3"));
            }
        }


        /// <summary> BundleTooltipStates:bundle_3_2
        /// Default event for state bundle_3_2 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_3_2()
        {
            Log.Info("Sending event BundleTooltipStates bundle_3_2");
            // Queued send of bundle_3_2.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_2")));
        }

        /// <summary> BundleTooltipStates:bundle_3_2
        /// Default event for state bundle_3_2 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_3_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_3_2");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_2")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_3_2"));
            }
        }


        /// <summary> BundleTooltipStates:bundle_2_1
        /// Default event for state bundle_2_1 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_2_1()
        {
            Log.Info("Sending event BundleTooltipStates bundle_2_1");
            // Queued send of bundle_2_1.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_1")));
        }

        /// <summary> BundleTooltipStates:bundle_2_1
        /// Default event for state bundle_2_1 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_2_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_2_1");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_1")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_1"));
            }
        }


        /// <summary> BundleTooltipStates:bundle_2_2
        /// Default event for state bundle_2_2 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_2_2()
        {
            Log.Info("Sending event BundleTooltipStates bundle_2_2");
            // Queued send of bundle_2_2.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_2")));
        }

        /// <summary> BundleTooltipStates:bundle_2_2
        /// Default event for state bundle_2_2 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_2_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_2_2");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_2")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_2"));
            }
        }


        /// <summary> BundleTooltipStates:bundle_2_3
        /// Default event for state bundle_2_3 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_2_3()
        {
            Log.Info("Sending event BundleTooltipStates bundle_2_3");
            // Queued send of bundle_2_3.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_3")));
        }

        /// <summary> BundleTooltipStates:bundle_2_3
        /// Default event for state bundle_2_3 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_bundle_2_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates bundle_2_3");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_3")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("bundle_2_3"));
            }
        }


        /// <summary> BundleTooltipStates:purchase_1_0
        /// Default event for state purchase_1_0 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_1_0()
        {
            Log.Info("Sending event BundleTooltipStates purchase_1_0");
            // Queued send of purchase_1_0.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_1_0")));
        }

        /// <summary> BundleTooltipStates:purchase_1_0
        /// Default event for state purchase_1_0 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_1_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_1_0");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_1_0")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_1_0"));
            }
        }


        /// <summary> BundleTooltipStates:purchase_4_1
        /// Default event for state purchase_4_1 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_4_1()
        {
            Log.Info("Sending event BundleTooltipStates purchase_4_1");
            // Queued send of purchase_4_1.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_1")));
        }

        /// <summary> BundleTooltipStates:purchase_4_1
        /// Default event for state purchase_4_1 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_4_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_4_1");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_1")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_1"));
            }
        }


        /// <summary> BundleTooltipStates:purchase_4_0
        /// Default event for state purchase_4_0 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_4_0()
        {
            Log.Info("Sending event BundleTooltipStates purchase_4_0");
            // Queued send of purchase_4_0.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_0")));
        }

        /// <summary> BundleTooltipStates:purchase_4_0
        /// Default event for state purchase_4_0 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_4_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_4_0");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_0")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_0"));
            }
        }


        /// <summary> BundleTooltipStates:purchase_4_3
        /// Default event for state purchase_4_3 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_4_3()
        {
            Log.Info("Sending event BundleTooltipStates purchase_4_3");
            // Queued send of purchase_4_3.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_3")));
        }

        /// <summary> BundleTooltipStates:purchase_4_3
        /// Default event for state purchase_4_3 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_4_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_4_3");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_3")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_3"));
            }
        }


        /// <summary> BundleTooltipStates:purchase_4_2
        /// Default event for state purchase_4_2 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_4_2()
        {
            Log.Info("Sending event BundleTooltipStates purchase_4_2");
            // Queued send of purchase_4_2.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_2")));
        }

        /// <summary> BundleTooltipStates:purchase_4_2
        /// Default event for state purchase_4_2 on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_purchase_4_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates purchase_4_2");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_2")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("purchase_4_2"));
            }
        }


        /// <summary> BundleTooltipStates:hide
        /// Default event for state hide on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_hide()
        {
            Log.Info("Sending event BundleTooltipStates hide");
            // The string "hide" is also used by CloseTooltipBtn, sceneHolderStates, LCBtn and
            // lcTooltip. Which element reacts depends only on the field the event is sent to, here
            // _bundleTooltipStates.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary> BundleTooltipStates:hide
        /// Default event for state hide on BundleTooltipStates sent to Marshaller
        /// </summary>
        public void BundleTooltipStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BundleTooltipStates hide");
                // Blocking hide, so the tooltip has received hide before the caller continues.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                this._bundleTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        /// <summary> CloseTooltipBtn:hide
        /// Custom event for state hide on CloseTooltipBtn sent to Marshaller
        /// </summary>
        public void CloseTooltipBtn_hide()
        {
            Log.Info("Sending event CloseTooltipBtn hide");
            // Sent to _closeTooltipBtn, not to the tooltip itself. Hiding the button and hiding
            // the tooltip are separate events on separate machines.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary> CloseTooltipBtn:hide
        /// Custom event for state hide on CloseTooltipBtn sent to Marshaller
        /// </summary>
        public void CloseTooltipBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseTooltipBtn hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        /// <summary> CloseTooltipBtn:up
        /// Custom event for state up on CloseTooltipBtn sent to Marshaller
        /// </summary>
        public void CloseTooltipBtn_up()
        {
            Log.Info("Sending event CloseTooltipBtn up");
            // Queued "up" for the close button's own state machine.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary> CloseTooltipBtn:up
        /// Custom event for state up on CloseTooltipBtn sent to Marshaller
        /// </summary>
        public void CloseTooltipBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseTooltipBtn up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }


        /// <summary> CloseTooltipBtn:click_sound_play
        /// Custom event for state click_sound_play on CloseTooltipBtn sent to Marshaller
        /// </summary>
        public void CloseTooltipBtn_click_sound_play()
        {
            Log.Info("Sending event CloseTooltipBtn click_sound_play");
            // click_sound_play and click_sound_default are separate events. Sending one does not
            // send the other, so a caller that wants both must call both.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary> CloseTooltipBtn:click_sound_play
        /// Custom event for state click_sound_play on CloseTooltipBtn sent to Marshaller
        /// </summary>
        public void CloseTooltipBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseTooltipBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }


        /// <summary> CloseTooltipBtn:click_sound_default
        /// Default event for state click_sound_default on CloseTooltipBtn sent to Marshaller
        /// </summary>
        public void CloseTooltipBtn_click_sound_default()
        {
            Log.Info("Sending event CloseTooltipBtn click_sound_default");
            // Queued click_sound_default on the close button.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary> CloseTooltipBtn:click_sound_default
        /// Default event for state click_sound_default on CloseTooltipBtn sent to Marshaller
        /// </summary>
        public void CloseTooltipBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseTooltipBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                this._closeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }


        /// <summary> sceneHolderStates:hide
        /// Custom event for state hide on sceneHolderStates sent to Marshaller
        /// </summary>
        public void sceneHolderStates_hide()
        {
            Log.Info("Sending event sceneHolderStates hide");
            // sceneHolderStates is named in lower camel case, and the method names follow the
            // element names exactly. Renaming a method does not rename the element or its events.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._sceneHolderStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary> sceneHolderStates:hide
        /// Custom event for state hide on sceneHolderStates sent to Marshaller
        /// </summary>
        public void sceneHolderStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sceneHolderStates hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._sceneHolderStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                this._sceneHolderStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        /// <summary> sceneHolderStates:show
        /// Custom event for state show on sceneHolderStates sent to Marshaller
        /// </summary>
        public void sceneHolderStates_show()
        {
            Log.Info("Sending event sceneHolderStates show");
            // Queued show on the scene holder. It returns before the holder has changed state.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._sceneHolderStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary> sceneHolderStates:show
        /// Custom event for state show on sceneHolderStates sent to Marshaller
        /// </summary>
        public void sceneHolderStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sceneHolderStates show");
                // The blocking form of show, used when later steps rely on the holder already
                // being shown.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._sceneHolderStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                this._sceneHolderStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }


        /// <summary> Modes:boosters
        /// Custom event for state boosters on Modes sent to Marshaller
        /// </summary>
        public void Modes_boosters()
        {
            Log.Info("Sending event Modes boosters");
            // Modes takes boosters, general_b and general as separate event names. general and
            // general_b are different strings and reach the machine as different events.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("boosters")));
        }

        /// <summary> Modes:boosters
        /// Custom event for state boosters on Modes sent to Marshaller
        /// </summary>
        public void Modes_boosters_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes boosters");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("boosters")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("boosters"));
            }
        }


        /// <summary> Modes:general_b
        /// Default event for state general_b on Modes sent to Marshaller
        /// </summary>
        public void Modes_general_b()
        {
            Log.Info("Sending event Modes general_b");
            // Queued general_b on Modes.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("general_b")));
        }

        /// <summary> Modes:general_b
        /// Default event for state general_b on Modes sent to Marshaller
        /// </summary>
        public void Modes_general_b_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes general_b");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("general_b")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("general_b"));
            }
        }


        /// <summary> Modes:general
        /// Custom event for state general on Modes sent to Marshaller
        /// </summary>
        public void Modes_general()
        {
            Log.Info("Sending event Modes general");
            // Queued general on Modes.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("general")));
        }

        /// <summary> Modes:general
        /// Custom event for state general on Modes sent to Marshaller
        /// </summary>
        public void Modes_general_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes general");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("general")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("general"));
            }
        }


        /// <summary> LCBtn:hide
        /// Custom event for state hide on LCBtn sent to Marshaller
        /// </summary>
        public void LCBtn_hide()
        {
            Log.Info("Sending event LCBtn hide");
            // Sent to _lCBtn. The element is named LCBtn, and the field keeps that casing after
            // its leading underscore.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary> LCBtn:hide
        /// Custom event for state hide on LCBtn sent to Marshaller
        /// </summary>
        public void LCBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LCBtn hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        /// <summary> LCBtn:up
        /// Custom event for state up on LCBtn sent to Marshaller
        /// </summary>
        public void LCBtn_up()
        {
            Log.Info("Sending event LCBtn up");
            // Queued "up" on LCBtn.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary> LCBtn:up
        /// Custom event for state up on LCBtn sent to Marshaller
        /// </summary>
        public void LCBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LCBtn up");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }


        /// <summary> LCBtn:click_sound_play
        /// Custom event for state click_sound_play on LCBtn sent to Marshaller
        /// </summary>
        public void LCBtn_click_sound_play()
        {
            Log.Info("Sending event LCBtn click_sound_play");
            // Queued click_sound_play on LCBtn.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary> LCBtn:click_sound_play
        /// Custom event for state click_sound_play on LCBtn sent to Marshaller
        /// </summary>
        public void LCBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LCBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }


        /// <summary> LCBtn:click_sound_default
        /// Default event for state click_sound_default on LCBtn sent to Marshaller
        /// </summary>
        public void LCBtn_click_sound_default()
        {
            Log.Info("Sending event LCBtn click_sound_default");
            // Queued click_sound_default on LCBtn.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary> LCBtn:click_sound_default
        /// Default event for state click_sound_default on LCBtn sent to Marshaller
        /// </summary>
        public void LCBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LCBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                this._lCBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }


        /// <summary> lcTooltip:hide
        /// Custom event for state hide on lcTooltip sent to Marshaller
        /// </summary>
        public void lcTooltip_hide()
        {
            Log.Info("Sending event lcTooltip hide");
            // lcTooltip is a separate machine from LCBtn. Hiding one does not hide the other.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._lcTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary> lcTooltip:hide
        /// Custom event for state hide on lcTooltip sent to Marshaller
        /// </summary>
        public void lcTooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lcTooltip hide");
                // Blocking hide on lcTooltip.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._lcTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                this._lcTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        /// <summary> lcTooltip:show
        /// Custom event for state show on lcTooltip sent to Marshaller
        /// </summary>
        public void lcTooltip_show()
        {
            // lcTooltip show has only this queued form. There is no _Sync or direct variant for
            // it, so a caller that needs it applied before going on has no blocking form to use.
            Log.Info("Sending event lcTooltip show");
            // Queued show on lcTooltip. It returns before delivery.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._lcTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        #endregion

    }
}
