/*
 * Sends named string events to the state machines of five members: _seg_16_sector_6,
 * _seg_20_sector_6, their sectroController counterparts, and _seg_8_sector_5. Most events have two
 * methods. The plain one logs and passes a delegate to ContextMarshaller.MarshalAsync with Game.
 * The _Sync one takes a marshal flag that defaults to true: when true it logs and uses
 * ContextMarshaller.Marshal, and when false it calls SendEvent at once on the calling thread
 * without logging. The target fields are read inside each delegate when it runs, and each event
 * name is a literal repeated in the log text and the ParamEvent.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
   using Pulse;
   using Pulse.Audio;
   using Pulse.Events;
   using Pulse.Platform;
   using Pulse.Scene;
   using MetroLog;
   using Autofac;
   using Solrivex.Common.Settings;
   using Newtonsoft.Json;

    public partial class WheelOfWinsViewBase : Node
    {
        /// <summary>
        /// Delivers sector_red to _seg_16_sector_6. With the default marshal = true it logs and
        /// goes through ContextMarshaller.Marshal; with false it skips both and sends immediately
        /// on the calling thread.
        /// </summary>
        public void seg_16_sector_6_sector_red_Sync(bool marshal = true)
        {
            // Only the marshalled branch writes a log line, so direct sends made with marshal =
            // false leave no entry in the log.
            if (marshal)
            {
                // Written on the calling thread before the send is handed to the marshaller, so it
                // records that the event was requested, not that the state machine handled it.
                Log.Info("Sending event seg_16_sector_6 sector_red");
                // The lambda reads _seg_16_sector_6 and builds the ParamEvent when the delegate
                // runs, not when this method is called. If the field is reassigned in between, the
                // new instance gets the event.
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // Calls SendEvent synchronously on the current thread with no ContextMarshaller
                // involved, so the caller alone decides which thread drives the state machine
                // here.
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// A fire-and-forget form for sector_yellow. It takes no flag and always routes through
        /// MarshalAsync, unlike the _Sync twin below, which can bypass marshalling.
        /// </summary>
        public void seg_16_sector_6_sector_yellow()
        {
            // The event name appears twice, here and in the ParamEvent on the next line. Renaming
            // the event means changing both literals, or the log will name a different event than
            // the one sent.
            Log.Info("Sending event seg_16_sector_6 sector_yellow");
            // Game is passed as the first argument on every marshalled call, both Marshal and
            // MarshalAsync, so all of these sends use the same context object.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));;
        }
        /// <summary>
        /// Calling it with no argument is the same as passing true, which takes the marshalled
        /// branch.
        /// </summary>
        public void seg_16_sector_6_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6 sector_yellow");
                // The only difference from the plain sector_yellow method on this branch is
                // Marshal in place of MarshalAsync.
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                // An unlogged direct send of sector_yellow to the same state machine the
                // marshalled branch targets.
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Sends sector_white to _seg_16_sector_6 through MarshalAsync and returns nothing, so
        /// callers get no signal about delivery.
        /// </summary>
        public void seg_16_sector_6_sector_white()
        {
            Log.Info("Sending event seg_16_sector_6 sector_white");
            // A new ParamEvent<string> is created each time the delegate runs, so repeated calls
            // never share an event object.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));;
        }
        /// <summary>
        /// Pass false to send immediately on the current thread instead of handing the call to
        /// ContextMarshaller; the default true keeps the marshalled path.
        /// </summary>
        public void seg_16_sector_6_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6 sector_white");
                // The marshalled branch for sector_white. It logs first, then hands the delegate
                // to Marshal with Game.
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                // The direct branch has no log line and no marshaller, and it evaluates the field
                // and the event on the spot.
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// sector_black completes the red, yellow, white and black set of sector_ events for
        /// _seg_16_sector_6. These methods differ only in the string literal they send.
        /// </summary>
        public void seg_16_sector_6_sector_black()
        {
            Log.Info("Sending event seg_16_sector_6 sector_black");
            // An asynchronous hand-off of sector_black. As with the other plain methods, any work
            // by the state machine happens inside the delegate, not in this method.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));;
        }
        /// <summary>
        /// The counterpart of seg_16_sector_6_sector_black: it uses Marshal when marshal is true
        /// and a direct SendEvent when it is false.
        /// </summary>
        public void seg_16_sector_6_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6 sector_black");
                // The lambda captures this, so _seg_16_sector_6 is looked up when Marshal runs the
                // delegate.
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// Starts the valueAdd_ and value_ events for _seg_16_sector_6. They go to the same state
        /// machine as the sector_ events and are told apart only by the string they carry.
        /// </summary>
        public void seg_16_sector_6_valueAdd_black()
        {
            Log.Info("Sending event seg_16_sector_6 valueAdd_black");
            // valueAdd_black and value_black are separate literals, so each reaches the state
            // machine as its own event.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));;
        }
        /// <summary>
        /// The marshal flag follows the same rule as the sector_ methods: true logs and marshals,
        /// false sends directly without logging.
        /// </summary>
        public void seg_16_sector_6_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                // Direct send of valueAdd_black with no log.
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// value_white, with no "Add", is a different string from valueAdd_white further down.
        /// Picking the wrong method name sends a different event.
        /// </summary>
        public void seg_16_sector_6_value_white()
        {
            Log.Info("Sending event seg_16_sector_6 value_white");
            // Queued through MarshalAsync with Game, like every plain method here.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));;
        }
        /// <summary>
        /// Without an argument this logs and marshals value_white. With false it sends on the
        /// current thread.
        /// </summary>
        public void seg_16_sector_6_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6 value_white");
                // Marshal, not MarshalAsync, is what separates this branch from
                // seg_16_sector_6_value_white.
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Sends valueAdd_yellow to _seg_16_sector_6. The valueAdd_ and value_ methods alternate
        /// colours in the order black, white, yellow, yellow, red, red, white, black.
        /// </summary>
        public void seg_16_sector_6_valueAdd_yellow()
        {
            Log.Info("Sending event seg_16_sector_6 valueAdd_yellow");
            // The string is passed unchanged as the ParamEvent's parameter; nothing here checks
            // that the state machine knows the event.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));;
        }
        /// <summary>
        /// This _Sync form shares its log text with the plain form, so the log alone does not show
        /// which one was used.
        /// </summary>
        public void seg_16_sector_6_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                // Direct send of valueAdd_yellow with no log.
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Sends value_yellow through MarshalAsync. The field is read inside the delegate, not
        /// here.
        /// </summary>
        public void seg_16_sector_6_value_yellow()
        {
            Log.Info("Sending event seg_16_sector_6 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));;
        }
        /// <summary>
        /// With marshal = true the log line is written before Marshal is called; with false nothing
        /// is logged.
        /// </summary>
        public void seg_16_sector_6_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6 value_yellow");
                // The marshalled value_yellow send to _seg_16_sector_6.
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Sends valueAdd_red to _seg_16_sector_6 through MarshalAsync, following the same
        /// log-then-hand-off order as the methods above.
        /// </summary>
        public void seg_16_sector_6_valueAdd_red()
        {
            Log.Info("Sending event seg_16_sector_6 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));;
        }
        /// <summary>
        /// The default argument means seg_16_sector_6_valueAdd_red_Sync() and
        /// seg_16_sector_6_valueAdd_red_Sync(true) behave identically.
        /// </summary>
        public void seg_16_sector_6_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                // Direct send of valueAdd_red, evaluated immediately on the calling thread.
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Sends value_red. Its twin valueAdd_red differs only by the "Add" in the literal.
        /// </summary>
        public void seg_16_sector_6_value_red()
        {
            Log.Info("Sending event seg_16_sector_6 value_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));;
        }
        /// <summary>
        /// Choose false only when the call must not go through ContextMarshaller; that branch also
        /// skips logging.
        /// </summary>
        public void seg_16_sector_6_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6 value_red");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Sends valueAdd_white to _seg_16_sector_6, the partner of value_white above.
        /// </summary>
        public void seg_16_sector_6_valueAdd_white()
        {
            Log.Info("Sending event seg_16_sector_6 valueAdd_white");
            // Like the other plain methods, it returns as soon as the delegate is handed to
            // MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));;
        }
        /// <summary>
        /// Either branch sends the same valueAdd_white string; only the route and the logging
        /// differ.
        /// </summary>
        public void seg_16_sector_6_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// value_black is the last of the value_ events for _seg_16_sector_6 before the
        /// controller's events.
        /// </summary>
        public void seg_16_sector_6_value_black()
        {
            Log.Info("Sending event seg_16_sector_6 value_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black")));;
        }
        /// <summary>
        /// Same flag behaviour: true logs and calls Marshal, false calls SendEvent directly.
        /// </summary>
        public void seg_16_sector_6_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6 value_black");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                this._seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Switches target to _seg_16_sector_6sectroController, a separate state machine from
        /// _seg_16_sector_6. Its event strings carry the sectroController_ prefix inside the
        /// literal itself.
        /// </summary>
        public void seg_16_sector_6sectroController_sectroController_increase_prize()
        {
            // The log text gives the target and the event as two words,
            // "seg_16_sector_6sectroController" and then "sectroController_increase_prize", while
            // the ParamEvent carries only the second.
            Log.Info("Sending event seg_16_sector_6sectroController sectroController_increase_prize");
            // The lambda captures _seg_16_sector_6sectroController, so sending here does not touch
            // _seg_16_sector_6's state machine.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));;
        }
        /// <summary>
        /// The marshal flag works as for the sector methods, but the target is the controller
        /// field.
        /// </summary>
        public void seg_16_sector_6sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // Direct, unlogged send of sectroController_increase_prize to the controller.
                this._seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// sectroController_default is the second of the two events shown for this controller. It
        /// is sent the same way as increase_prize.
        /// </summary>
        public void seg_16_sector_6sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_16_sector_6sectroController sectroController_default");
            // Queued through MarshalAsync with Game, like every plain method.
            ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));;
        }
        /// <summary>
        /// With true it logs and calls Marshal; with false it sends sectroController_default at
        /// once on the calling thread.
        /// </summary>
        public void seg_16_sector_6sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_6sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                this._seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// From here the same sector_, valueAdd_ and value_ events go to _seg_20_sector_6. Each
        /// method mirrors its seg_16 counterpart with only the target field and log prefix changed.
        /// </summary>
        public void seg_20_sector_6_sector_red()
        {
            Log.Info("Sending event seg_20_sector_6 sector_red");
            // Reads _seg_20_sector_6 inside the delegate. A call to
            // seg_16_sector_6_sector_red_Sync does not reach this state machine.
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));;
        }
        /// <summary>
        /// marshal defaults to true. False skips both the log line and ContextMarshaller.
        /// </summary>
        public void seg_20_sector_6_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 sector_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // Direct send of sector_red to _seg_20_sector_6.
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// sector_yellow for _seg_20_sector_6 through MarshalAsync.
        /// </summary>
        public void seg_20_sector_6_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_6 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));;
        }
        /// <summary>
        /// Same flag semantics as the other _Sync methods, applied to _seg_20_sector_6.
        /// </summary>
        public void seg_20_sector_6_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 sector_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// sector_white for _seg_20_sector_6. The log prefix "seg_20_sector_6" is what
        /// distinguishes it from the seg_16 entry in the log.
        /// </summary>
        public void seg_20_sector_6_sector_white()
        {
            Log.Info("Sending event seg_20_sector_6 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));;
        }
        /// <summary>
        /// Either branch ends in the same SendEvent call on _seg_20_sector_6.
        /// </summary>
        public void seg_20_sector_6_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 sector_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// sector_black completes the four sector_ colour events for _seg_20_sector_6.
        /// </summary>
        public void seg_20_sector_6_sector_black()
        {
            Log.Info("Sending event seg_20_sector_6 sector_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));;
        }
        /// <summary>
        /// When the flag is true the state machine is driven from inside Marshal; when false it is
        /// driven from the caller's own thread.
        /// </summary>
        public void seg_20_sector_6_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 sector_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// Begins the valueAdd_ and value_ events for _seg_20_sector_6, in the same order as for
        /// seg_16.
        /// </summary>
        public void seg_20_sector_6_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_6 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));;
        }
        /// <summary>
        /// The event strings are identical to the seg_16 ones, so only the target field tells the
        /// two apart.
        /// </summary>
        public void seg_20_sector_6_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// value_white for _seg_20_sector_6. Do not confuse it with valueAdd_white further down.
        /// </summary>
        public void seg_20_sector_6_value_white()
        {
            Log.Info("Sending event seg_20_sector_6 value_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));;
        }
        /// <summary>
        /// Default true marshals and logs; false sends immediately without logging.
        /// </summary>
        public void seg_20_sector_6_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 value_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// valueAdd_yellow for _seg_20_sector_6 through MarshalAsync.
        /// </summary>
        public void seg_20_sector_6_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_6 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));;
        }
        /// <summary>
        /// Both branches send the same valueAdd_yellow literal; only the routing and logging
        /// differ.
        /// </summary>
        public void seg_20_sector_6_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// value_yellow for _seg_20_sector_6, created fresh as a ParamEvent each time the delegate
        /// runs.
        /// </summary>
        public void seg_20_sector_6_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_6 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));;
        }
        /// <summary>
        /// Same rule as the other _Sync methods: an omitted flag means true.
        /// </summary>
        public void seg_20_sector_6_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 value_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// valueAdd_red for _seg_20_sector_6. It is logged before the hand-off.
        /// </summary>
        public void seg_20_sector_6_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_6 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));;
        }
        /// <summary>
        /// false sends valueAdd_red directly; true logs it and passes the send to Marshal.
        /// </summary>
        public void seg_20_sector_6_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// value_red for _seg_20_sector_6.
        /// </summary>
        public void seg_20_sector_6_value_red()
        {
            Log.Info("Sending event seg_20_sector_6 value_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));;
        }
        /// <summary>
        /// Either branch targets _seg_20_sector_6; the controller field is not touched.
        /// </summary>
        public void seg_20_sector_6_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 value_red");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// valueAdd_white for _seg_20_sector_6, the partner of value_white above.
        /// </summary>
        public void seg_20_sector_6_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_6 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));;
        }
        /// <summary>
        /// A direct send with marshal = false writes no log line, unlike every marshalled send.
        /// </summary>
        public void seg_20_sector_6_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// value_black is the last of the value events for _seg_20_sector_6 before its controller's
        /// events.
        /// </summary>
        public void seg_20_sector_6_value_black()
        {
            Log.Info("Sending event seg_20_sector_6 value_black");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black")));;
        }
        /// <summary>
        /// Same two-path behaviour, with Marshal on true and a direct SendEvent on false.
        /// </summary>
        public void seg_20_sector_6_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6 value_black");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                this._seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Targets _seg_20_sector_6sectroController, the seg_20 counterpart of the seg_16
        /// controller, with the same two event strings.
        /// </summary>
        public void seg_20_sector_6sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_6sectroController sectroController_increase_prize");
            // The delegate reads _seg_20_sector_6sectroController when it runs, so the event
            // follows whatever the field holds at that moment.
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));;
        }
        /// <summary>
        /// The marshal flag defaults to true; false sends increase_prize on the calling thread
        /// without logging.
        /// </summary>
        public void seg_20_sector_6sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                this._seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// sectroController_default for the seg_20 controller. It is paired with increase_prize
        /// above.
        /// </summary>
        public void seg_20_sector_6sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_6sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));;
        }
        /// <summary>
        /// Either branch sends sectroController_default to _seg_20_sector_6sectroController, logged
        /// only on the marshalled path.
        /// </summary>
        public void seg_20_sector_6sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_6sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                this._seg_20_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// Switches to _seg_8_sector_5. The methods that follow send it only valueAdd_ and value_
        /// events, starting with valueAdd_black.
        /// </summary>
        public void seg_8_sector_5_valueAdd_black()
        {
            Log.Info("Sending event seg_8_sector_5 valueAdd_black");
            // Captures _seg_8_sector_5 in the delegate, so the field is read when MarshalAsync
            // runs the delegate.
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));;
        }
        /// <summary>
        /// true logs and calls Marshal; false calls SendEvent on _seg_8_sector_5 directly with no
        /// log.
        /// </summary>
        public void seg_8_sector_5_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                this._seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// value_white for _seg_8_sector_5, distinct from any valueAdd_white string.
        /// </summary>
        public void seg_8_sector_5_value_white()
        {
            Log.Info("Sending event seg_8_sector_5 value_white");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white")));;
        }
        /// <summary>
        /// Omitting the argument takes the marshalled, logged branch.
        /// </summary>
        public void seg_8_sector_5_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 value_white");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                this._seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// valueAdd_yellow for _seg_8_sector_5 through MarshalAsync.
        /// </summary>
        public void seg_8_sector_5_valueAdd_yellow()
        {
            Log.Info("Sending event seg_8_sector_5 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));;
        }
        /// <summary>
        /// Same two paths as the other _Sync methods, aimed at _seg_8_sector_5.
        /// </summary>
        public void seg_8_sector_5_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                this._seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// value_yellow for _seg_8_sector_5. As with the others, the event literal must match the
        /// log text.
        /// </summary>
        public void seg_8_sector_5_value_yellow()
        {
            Log.Info("Sending event seg_8_sector_5 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));;
        }
        /// <summary>
        /// Use false only when the send should run immediately on the current thread; that path
        /// skips logging.
        /// </summary>
        public void seg_8_sector_5_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_5 value_yellow");
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                this._seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// valueAdd_red for _seg_8_sector_5, logged and then handed to MarshalAsync with Game like
        /// every plain method.
        /// </summary>
        public void seg_8_sector_5_valueAdd_red()
        {
            Log.Info("Sending event seg_8_sector_5 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_5.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));;
        }
    }
}
