/*
 * Pushes fixed string events into the state machines of the seg_8, seg_12 and seg_16 sector_1
 * nodes and their sectroController nodes, as members of the partial WheelOfWinsViewBase. Each
 * event has up to two forms: a plain method that logs and hands the send to
 * ContextMarshaller.MarshalAsync with this.Game, and a _Sync method that by default logs and hands
 * it to ContextMarshaller.Marshal, or with marshal set to false calls SendEvent directly on the
 * calling thread without logging. No state is kept here; the only shared inputs are the Game
 * property and the node fields that the lambdas read when they run.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    using MetroLog;
    using Pulse.Events;
    public partial class WheelOfWinsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// With marshal left at true, this logs and routes the send through
        /// ContextMarshaller.Marshal with this.Game; with false, it skips both the log and the
        /// marshaller and calls SendEvent on the current thread. Every _Sync method below has this
        /// same three-step shape, so a change to the routing has to be repeated in each one.
        /// </summary>
        public void seg_8_sector_1_valueAdd_red_Sync(bool marshal = true)
        {
            // Comparing to true is the same as testing marshal itself; because the default is
            // true, a call with no argument takes the marshalled branch.
            if((marshal == true))
            {
                // The log text is a separate literal from the event string, so renaming the event
                // means editing both, or the log will name an event that was never sent.
                Log.Info("Sending event seg_8_sector_1 valueAdd_red");
                // The lambda reads this._seg_8_sector_1 and builds the ParamEvent only when the
                // marshaller runs it, not when this method is called, so a node assigned to the
                // field in between is the one that receives the event.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                // Without this return the direct send below would also run, and the state machine
                // would receive valueAdd_red twice for one call.
                return;
            }
            // Direct branch: no log line is written, so sends made with marshal false leave no
            // trace in the log, and the string here must match the one in the marshalled branch so
            // both branches deliver the same event.
            this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
        }
        /// <summary>
        /// The log line is written on the caller's thread before the send is handed over, so it
        /// records the request rather than the moment MarshalAsync delivers the event.
        /// </summary>
        public void seg_8_sector_1_value_red()
        {
            Log.Info("Sending event seg_8_sector_1 value_red");
            // Any value MarshalAsync returns is discarded and the method is void, so the caller
            // has nothing to wait on and cannot see from here whether SendEvent succeeded.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        /// <summary>
        /// Same target and event as seg_8_sector_1_value_red, but the caller chooses between
        /// Marshal and a direct send through the marshal flag.
        /// </summary>
        public void seg_8_sector_1_value_red_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_8_sector_1 value_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                return;
            }
            // If _seg_8_sector_1 is null, this direct branch throws NullReferenceException
            // straight into the caller, because nothing here checks the field first.
            this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
        }
        /// <summary>
        /// Sends valueAdd_white; on this asynchronous path a null field only fails once the lambda
        /// runs inside MarshalAsync, not in this method.
        /// </summary>
        public void seg_8_sector_1_valueAdd_white()
        {
            Log.Info("Sending event seg_8_sector_1 valueAdd_white");
            // this.Game is evaluated as the argument at call time, while the node field is read
            // later inside the lambda, so the two can come from different moments.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        /// <summary>
        /// The default marshal of true makes the plain call seg_8_sector_1_valueAdd_white_Sync()
        /// equivalent to logging and then calling Marshal with the lambda.
        /// </summary>
        public void seg_8_sector_1_valueAdd_white_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_8_sector_1 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                return;
            }
            this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
        }
        /// <summary>
        /// value_black is a plain string; nothing here checks it against the events the state
        /// machine knows, so a misspelling compiles and reaches SendEvent unchanged.
        /// </summary>
        public void seg_8_sector_1_value_black()
        {
            Log.Info("Sending event seg_8_sector_1 value_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        /// <summary>
        /// Use marshal false only from code that is already allowed to call SendEvent on
        /// _seg_8_sector_1 directly, since this branch bypasses ContextMarshaller entirely.
        /// </summary>
        public void seg_8_sector_1_value_black_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_8_sector_1 value_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                return;
            }
            this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
        }
        /// <summary>
        /// The sector_ family (red, yellow, white, black) uses the same four colours for each of
        /// the seg_8, seg_12 and seg_16 nodes in this file; only the field the lambda reads
        /// differs.
        /// </summary>
        public void seg_8_sector_1_sector_red()
        {
            Log.Info("Sending event seg_8_sector_1 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// Each call builds a new ParamEvent&lt;string&gt;, so no event object is shared between
        /// sends or between the two branches.
        /// </summary>
        public void seg_8_sector_1_sector_red_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_8_sector_1 sector_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                return;
            }
            this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
        }
        /// <summary>
        /// Sends sector_yellow to the sector node, not to its sectroController, so the controller's
        /// state machine is not touched by this call.
        /// </summary>
        public void seg_8_sector_1_sector_yellow()
        {
            Log.Info("Sending event seg_8_sector_1 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_8_sector_1_sector_yellow_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_8_sector_1 sector_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                return;
            }
            this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
        }
        /// <summary>
        /// Logging happens before marshalling, so a failure inside the marshalled send still leaves
        /// the "Sending event" line in the log.
        /// </summary>
        public void seg_8_sector_1_sector_white()
        {
            Log.Info("Sending event seg_8_sector_1 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_8_sector_1_sector_white_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_8_sector_1 sector_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                return;
            }
            this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
        }
        /// <summary>
        /// Sends sector_black asynchronously; two quick calls to different sector_ methods hand two
        /// separate lambdas to MarshalAsync, and their relative delivery depends on that
        /// marshaller.
        /// </summary>
        public void seg_8_sector_1_sector_black()
        {
            Log.Info("Sending event seg_8_sector_1 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        public void seg_8_sector_1_sector_black_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_8_sector_1 sector_black");
                // Marshalled sector_black for seg_8; the log and the event literal must stay in
                // step as with every other method here.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                return;
            }
            this._seg_8_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
        }
        /// <summary>
        /// Targets _seg_8_sector_1sectroController, a separate node from _seg_8_sector_1, so this
        /// event reaches only that node's state machine; its name carries the sectroController_
        /// prefix, which the sector events do not.
        /// </summary>
        public void seg_8_sector_1sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_8_sector_1sectroController sectroController_increase_prize");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// Synchronous form of the increase_prize send; marshal false sends straight to the
        /// controller with no log line.
        /// </summary>
        public void seg_8_sector_1sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_8_sector_1sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                return;
            }
            // A null _seg_8_sector_1sectroController makes this direct send throw in the caller,
            // independent of the state of _seg_8_sector_1.
            this._seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
        }
        /// <summary>
        /// Sends sectroController_default to the controller; with the increase_prize send it forms
        /// the only pair of events this file sends to each controller node.
        /// </summary>
        public void seg_8_sector_1sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_8_sector_1sectroController sectroController_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// Marshalled or direct send of sectroController_default, chosen by marshal exactly as for
        /// the sector events.
        /// </summary>
        public void seg_8_sector_1sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_8_sector_1sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                return;
            }
            this._seg_8_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
        }
        /// <summary>
        /// Same layout as the seg_8 group but aimed at _seg_12_sector_1; the strings match those
        /// sent to seg_8, so which node reacts depends only on the field the lambda reads.
        /// </summary>
        public void seg_12_sector_1_sector_red()
        {
            Log.Info("Sending event seg_12_sector_1 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// For example, seg_12_sector_1_sector_red_Sync(false) writes no log and calls
        /// _seg_12_sector_1.StateMachine.SendEvent with "sector_red" before returning, while
        /// seg_12_sector_1_sector_red_Sync() logs "Sending event seg_12_sector_1 sector_red" and
        /// passes that same call to Marshal.
        /// </summary>
        public void seg_12_sector_1_sector_red_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 sector_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                return;
            }
            // Reached only when marshal is false, because the marshalled branch returns above.
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
        }
        public void seg_12_sector_1_sector_yellow()
        {
            Log.Info("Sending event seg_12_sector_1 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_12_sector_1_sector_yellow_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 sector_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                return;
            }
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
        }
        public void seg_12_sector_1_sector_white()
        {
            Log.Info("Sending event seg_12_sector_1 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_12_sector_1_sector_white_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 sector_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                return;
            }
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
        }
        /// <summary>
        /// Asynchronous sector_black for seg_12; nothing is returned, so a caller that needs the
        /// event applied before continuing has to use the _Sync form.
        /// </summary>
        public void seg_12_sector_1_sector_black()
        {
            Log.Info("Sending event seg_12_sector_1 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        public void seg_12_sector_1_sector_black_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 sector_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                return;
            }
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
        }
        /// <summary>
        /// The value events come in pairs per colour, valueAdd_ and value_, and each pair is sent
        /// as two distinct strings; this method sends only valueAdd_black.
        /// </summary>
        public void seg_12_sector_1_valueAdd_black()
        {
            Log.Info("Sending event seg_12_sector_1 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        /// <summary>
        /// Logs and marshals valueAdd_black, or sends it directly with marshal false.
        /// </summary>
        public void seg_12_sector_1_valueAdd_black_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                return;
            }
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
        }
        /// <summary>
        /// value_white is a different string from valueAdd_white, so these are separate events to
        /// the state machine and a caller has to pick the one it means.
        /// </summary>
        public void seg_12_sector_1_value_white()
        {
            Log.Info("Sending event seg_12_sector_1 value_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        public void seg_12_sector_1_value_white_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 value_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                return;
            }
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
        }
        /// <summary>
        /// Sends valueAdd_yellow through MarshalAsync after logging on the caller's thread.
        /// </summary>
        public void seg_12_sector_1_valueAdd_yellow()
        {
            Log.Info("Sending event seg_12_sector_1 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        public void seg_12_sector_1_valueAdd_yellow_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                return;
            }
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
        }
        /// <summary>
        /// value_yellow for seg_12; the lambda captures this, so the node is looked up on the view
        /// instance when the lambda runs.
        /// </summary>
        public void seg_12_sector_1_value_yellow()
        {
            Log.Info("Sending event seg_12_sector_1 value_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        public void seg_12_sector_1_value_yellow_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 value_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                return;
            }
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
        }
        /// <summary>
        /// valueAdd_red for seg_12 uses the same string as the seg_8 method, so copying one of
        /// these methods for a new node means changing the field name in both the lambda and the
        /// direct branch.
        /// </summary>
        public void seg_12_sector_1_valueAdd_red()
        {
            Log.Info("Sending event seg_12_sector_1 valueAdd_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        public void seg_12_sector_1_valueAdd_red_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                return;
            }
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
        }
        /// <summary>
        /// Asynchronous value_red; the ParamEvent is created inside the lambda, so building it
        /// costs nothing until the marshaller runs it.
        /// </summary>
        public void seg_12_sector_1_value_red()
        {
            Log.Info("Sending event seg_12_sector_1 value_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        public void seg_12_sector_1_value_red_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 value_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                return;
            }
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
        }
        /// <summary>
        /// valueAdd_white for seg_12; callers wanting it applied in order with a later _Sync call
        /// should use the _Sync form for both.
        /// </summary>
        public void seg_12_sector_1_valueAdd_white()
        {
            Log.Info("Sending event seg_12_sector_1 valueAdd_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        public void seg_12_sector_1_valueAdd_white_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                return;
            }
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
        }
        /// <summary>
        /// Sends value_black to _seg_12_sector_1 only; the sectroController node of seg_12 gets
        /// nothing from this call.
        /// </summary>
        public void seg_12_sector_1_value_black()
        {
            Log.Info("Sending event seg_12_sector_1 value_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        public void seg_12_sector_1_value_black_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1 value_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                return;
            }
            this._seg_12_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
        }
        /// <summary>
        /// Controller of seg_12: _seg_12_sector_1sectroController receives the same
        /// sectroController_increase_prize string as the seg_8 controller does.
        /// </summary>
        public void seg_12_sector_1sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_12_sector_1sectroController sectroController_increase_prize");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        public void seg_12_sector_1sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                return;
            }
            this._seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
        }
        /// <summary>
        /// Sends sectroController_default to the seg_12 controller through MarshalAsync.
        /// </summary>
        public void seg_12_sector_1sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_12_sector_1sectroController sectroController_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// The marshal flag only picks the path; both branches send the identical
        /// sectroController_default string to the same field.
        /// </summary>
        public void seg_12_sector_1sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_12_sector_1sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                return;
            }
            // Direct, unlogged send of sectroController_default to the seg_12 controller.
            this._seg_12_sector_1sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
        }
        /// <summary>
        /// Group for _seg_16_sector_1, built in the same way as the seg_12 group: four sector_
        /// colours followed by the value events.
        /// </summary>
        public void seg_16_sector_1_sector_red()
        {
            Log.Info("Sending event seg_16_sector_1 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// Marshalled or direct sector_red for seg_16; as elsewhere, marshal false skips the log
        /// line.
        /// </summary>
        public void seg_16_sector_1_sector_red_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_16_sector_1 sector_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                return;
            }
            this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
        }
        public void seg_16_sector_1_sector_yellow()
        {
            Log.Info("Sending event seg_16_sector_1 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_16_sector_1_sector_yellow_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_16_sector_1 sector_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                return;
            }
            this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
        }
        public void seg_16_sector_1_sector_white()
        {
            Log.Info("Sending event seg_16_sector_1 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_16_sector_1_sector_white_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_16_sector_1 sector_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                return;
            }
            this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
        }
        public void seg_16_sector_1_sector_black()
        {
            Log.Info("Sending event seg_16_sector_1 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        /// <summary>
        /// sector_black for seg_16; a null field throws in the caller on the direct branch and
        /// inside the marshaller's run of the lambda otherwise.
        /// </summary>
        public void seg_16_sector_1_sector_black_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_16_sector_1 sector_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                return;
            }
            this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
        }
        /// <summary>
        /// valueAdd_black for seg_16, logged before being handed to MarshalAsync.
        /// </summary>
        public void seg_16_sector_1_valueAdd_black()
        {
            Log.Info("Sending event seg_16_sector_1 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        public void seg_16_sector_1_valueAdd_black_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_16_sector_1 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                return;
            }
            this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
        }
        public void seg_16_sector_1_value_white()
        {
            Log.Info("Sending event seg_16_sector_1 value_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        public void seg_16_sector_1_value_white_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_16_sector_1 value_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                return;
            }
            this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
        }
        /// <summary>
        /// valueAdd_yellow for seg_16; the string must stay identical to the one in the _Sync form
        /// below so both forms deliver the same event.
        /// </summary>
        public void seg_16_sector_1_valueAdd_yellow()
        {
            Log.Info("Sending event seg_16_sector_1 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        public void seg_16_sector_1_valueAdd_yellow_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_16_sector_1 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                return;
            }
            this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
        }
        /// <summary>
        /// value_yellow for seg_16, queued through MarshalAsync with this.Game taken at call time.
        /// </summary>
        public void seg_16_sector_1_value_yellow()
        {
            Log.Info("Sending event seg_16_sector_1 value_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        public void seg_16_sector_1_value_yellow_Sync(bool marshal = true)
        {
            if((marshal == true))
            {
                Log.Info("Sending event seg_16_sector_1 value_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                return;
            }
            this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
        }
        /// <summary>
        /// valueAdd_red for seg_16; like every plain form here it returns once the lambda has been
        /// handed to MarshalAsync, with no result for the caller.
        /// </summary>
        public void seg_16_sector_1_valueAdd_red()
        {
            Log.Info("Sending event seg_16_sector_1 valueAdd_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._seg_16_sector_1.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
    }
}
