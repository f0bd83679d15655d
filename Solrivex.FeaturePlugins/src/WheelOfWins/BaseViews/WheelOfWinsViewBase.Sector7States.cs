/*
 * Forwards named string events to the state machines of several sector objects held in fields of
 * this view: _seg_8_sector_7sectroController, _seg_12_sector_7, _seg_12_sector_7sectroController,
 * _seg_16_sector_7, _seg_16_sector_7sectroController and _seg_20_sector_7. Most event and target
 * pairs come as two methods: a plain one that logs and passes the send to
 * ContextMarshaller.MarshalAsync with Game, and a _Sync one that uses ContextMarshaller.Marshal by
 * default or, with marshal set to false, sends straight from the caller's thread. No method keeps
 * state of its own. Every send wraps a fresh ParamEvent<string> built from a hard-coded literal,
 * so the event string is the only thing that tells one call from another. All methods return void,
 * so a caller never learns whether a state machine acted on an event.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

using System;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        /// <summary>
        /// Sends "sectroController_increase_prize" to _seg_8_sector_7sectroController. The optional
        /// flag picks the route: leaving it out gives marshal true and the Marshal path with Game.
        /// For example, seg_8_sector_7sectroController_sectroController_increase_prize_Sync(false)
        /// skips the marshaller and the log and calls SendEvent at once on the calling thread.
        /// </summary>
        public void seg_8_sector_7sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            // Only the marshalled branch writes a log line. A direct send leaves no trace in the
            // log, so it is easy to miss when reading logs.
            if (marshal)
            {
                // The logged target and event text are separate literals from the string sent
                // below. When renaming an event, change both, because nothing in the code keeps
                // them the same.
                Log.Info("Sending event seg_8_sector_7sectroController sectroController_increase_prize", null);
                // The lambda captures this and reads _seg_8_sector_7sectroController when it runs,
                // not when this method is called. If the field is reassigned in between, the event
                // goes to the new object, and if it is null the NullReferenceException is thrown
                // inside the marshalled call rather than here.
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
                _seg_8_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
        }
        /// <summary>
        /// Sends "sectroController_default" to _seg_8_sector_7sectroController through
        /// MarshalAsync. Unlike the _Sync variant, it always logs, because there is no branch that
        /// skips the marshaller.
        /// </summary>
        public void seg_8_sector_7sectroController_sectroController_default()
        {
            // Logs before the hand-off, so the line shows that the send was requested, not that
            // the state machine handled it.
            Log.Info("Sending event seg_8_sector_7sectroController sectroController_default", null);
            // MarshalAsync gets only the Game context and a lambda. Any failure inside SendEvent
            // is raised wherever ContextMarshaller runs that lambda, never from this void method.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// The _Sync counterpart for "sectroController_default" on _seg_8_sector_7sectroController.
        /// It has the same two routes and the same marshal-true default as the increase_prize
        /// version above.
        /// </summary>
        public void seg_8_sector_7sectroController_sectroController_default_Sync(bool marshal = true)
        {
            // With marshal false, the null check that the lambda would defer happens right away: a
            // null _seg_8_sector_7sectroController throws here, to the caller.
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_7sectroController sectroController_default", null);
                // The ParamEvent is built inside the lambda, so it exists only once the marshalled
                // call runs.
                ContextMarshaller.Marshal(Game, () => _seg_8_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
                _seg_8_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
        }
        /// <summary>
        /// This is the first method for _seg_12_sector_7, which is a different field from
        /// _seg_12_sector_7sectroController. The colour and value events below go to this object's
        /// state machine, and the controller events go to the other one.
        /// </summary>
        public void seg_12_sector_7_sector_red()
        {
            Log.Info("Sending event seg_12_sector_7 sector_red", null);
            // Each call creates its own ParamEvent carrying "sector_red". Calling this method
            // twice queues two separate events, with no merging of duplicates.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// Sends the same "sector_red" event as the method above. The marshal flag only chooses the
        /// route: through ContextMarshaller.Marshal with logging, or a silent direct SendEvent on
        /// the caller's thread.
        /// </summary>
        public void seg_12_sector_7_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 sector_red", null);
                // Marshal gets the same Game context that the plain variant passes to
                // MarshalAsync. Both routes therefore use one marshalling context and differ only
                // in which ContextMarshaller method receives the lambda.
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
        }
        /// <summary>
        /// Sends "sector_yellow" to _seg_12_sector_7 asynchronously and logs. It is built the same
        /// way as sector_red, with only the literal changed.
        /// </summary>
        public void seg_12_sector_7_sector_yellow()
        {
            Log.Info("Sending event seg_12_sector_7 sector_yellow", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        /// <summary>
        /// This is the _Sync form of sector_yellow. Passing false removes both the marshalling and
        /// the log line for this send.
        /// </summary>
        public void seg_12_sector_7_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 sector_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
        }
        /// <summary>
        /// Sends "sector_white" to _seg_12_sector_7. The string is a literal, so the state machine
        /// must recognise that exact text, including its case.
        /// </summary>
        public void seg_12_sector_7_sector_white()
        {
            Log.Info("Sending event seg_12_sector_7 sector_white", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        /// <summary>
        /// This is the _Sync form of sector_white. With the default argument it goes through
        /// ContextMarshaller.Marshal after logging.
        /// </summary>
        public void seg_12_sector_7_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 sector_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
        }
        /// <summary>
        /// Sends "sector_black" to _seg_12_sector_7 through MarshalAsync. This is the fourth colour
        /// of the sector_ family for this target, after red, yellow and white.
        /// </summary>
        public void seg_12_sector_7_sector_black()
        {
            Log.Info("Sending event seg_12_sector_7 sector_black", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        /// <summary>
        /// This is the _Sync form of sector_black, with the same optional direct path for callers
        /// that pass false.
        /// </summary>
        public void seg_12_sector_7_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 sector_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
        }
        /// <summary>
        /// Sends "valueAdd_black", which is a different string from "value_black" further down. The
        /// state machine receives them as two separate events, so swapping one method for the other
        /// changes which event arrives.
        /// </summary>
        public void seg_12_sector_7_valueAdd_black()
        {
            Log.Info("Sending event seg_12_sector_7 valueAdd_black", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        /// <summary>
        /// This is the _Sync form of valueAdd_black for _seg_12_sector_7. Logging happens only on
        /// the marshalled branch.
        /// </summary>
        public void seg_12_sector_7_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 valueAdd_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
        }
        /// <summary>
        /// Sends "value_white" to _seg_12_sector_7 asynchronously, as the companion of
        /// valueAdd_white further down.
        /// </summary>
        public void seg_12_sector_7_value_white()
        {
            Log.Info("Sending event seg_12_sector_7 value_white", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        /// <summary>
        /// This is the _Sync form of value_white. With marshal true the call goes through Marshal
        /// with Game, and with false it calls SendEvent directly.
        /// </summary>
        public void seg_12_sector_7_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 value_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
        }
        /// <summary>
        /// Sends "valueAdd_yellow" to _seg_12_sector_7 through MarshalAsync and logs first.
        /// </summary>
        public void seg_12_sector_7_valueAdd_yellow()
        {
            Log.Info("Sending event seg_12_sector_7 valueAdd_yellow", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        /// <summary>
        /// This is the _Sync form of valueAdd_yellow.
        /// </summary>
        public void seg_12_sector_7_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 valueAdd_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
        }
        /// <summary>
        /// Sends "value_yellow" to _seg_12_sector_7. It differs from valueAdd_yellow only in the
        /// event literal and the matching log text.
        /// </summary>
        public void seg_12_sector_7_value_yellow()
        {
            Log.Info("Sending event seg_12_sector_7 value_yellow", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        /// <summary>
        /// This is the _Sync form of value_yellow. Leaving the argument out gives the marshalled,
        /// logged route.
        /// </summary>
        public void seg_12_sector_7_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 value_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
        }
        /// <summary>
        /// Sends "valueAdd_red" to _seg_12_sector_7 asynchronously.
        /// </summary>
        public void seg_12_sector_7_valueAdd_red()
        {
            Log.Info("Sending event seg_12_sector_7 valueAdd_red", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        /// <summary>
        /// This is the _Sync form of valueAdd_red. A direct call with false reaches the state
        /// machine without passing through ContextMarshaller.
        /// </summary>
        public void seg_12_sector_7_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 valueAdd_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
        }
        /// <summary>
        /// Sends "value_red" to _seg_12_sector_7 through MarshalAsync.
        /// </summary>
        public void seg_12_sector_7_value_red()
        {
            Log.Info("Sending event seg_12_sector_7 value_red", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        /// <summary>
        /// This is the _Sync form of value_red. For example, seg_12_sector_7_value_red_Sync(false)
        /// sends "value_red" to _seg_12_sector_7 at once and writes no log line, while
        /// seg_12_sector_7_value_red_Sync() logs first and passes the send to Marshal.
        /// </summary>
        public void seg_12_sector_7_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 value_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
        }
        /// <summary>
        /// Sends "valueAdd_white" to _seg_12_sector_7 asynchronously and logs.
        /// </summary>
        public void seg_12_sector_7_valueAdd_white()
        {
            Log.Info("Sending event seg_12_sector_7 valueAdd_white", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        /// <summary>
        /// This is the _Sync form of valueAdd_white.
        /// </summary>
        public void seg_12_sector_7_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 valueAdd_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
        }
        /// <summary>
        /// Sends "value_black" to _seg_12_sector_7. It is the last value event for this target and
        /// pairs with valueAdd_black above.
        /// </summary>
        public void seg_12_sector_7_value_black()
        {
            Log.Info("Sending event seg_12_sector_7 value_black", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        /// <summary>
        /// This is the _Sync form of value_black, with the same marshal-or-direct choice as the
        /// other _Sync methods.
        /// </summary>
        public void seg_12_sector_7_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7 value_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
                _seg_12_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
        }
        /// <summary>
        /// This is the first method aimed at _seg_12_sector_7sectroController. It sends
        /// "sectroController_increase_prize" to that controller's state machine, not to
        /// _seg_12_sector_7, even though the names share a prefix.
        /// </summary>
        public void seg_12_sector_7sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_12_sector_7sectroController sectroController_increase_prize", null);
            // As elsewhere, the field is read inside the lambda, so the target is whatever
            // _seg_12_sector_7sectroController holds when ContextMarshaller runs the call.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// This is the _Sync form of increase_prize for _seg_12_sector_7sectroController. With
        /// false, a null controller field throws straight to the caller.
        /// </summary>
        public void seg_12_sector_7sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7sectroController sectroController_increase_prize", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
                _seg_12_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
        }
        /// <summary>
        /// Sends "sectroController_default" to _seg_12_sector_7sectroController through
        /// MarshalAsync and always logs.
        /// </summary>
        public void seg_12_sector_7sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_12_sector_7sectroController sectroController_default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// This is the _Sync form of sectroController_default for the seg_12 controller.
        /// </summary>
        public void seg_12_sector_7sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_7sectroController sectroController_default", null);
                ContextMarshaller.Marshal(Game, () => _seg_12_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
                _seg_12_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
        }
        /// <summary>
        /// The seg_16 group starts here. It repeats the seg_12 event set: four sector_ colours,
        /// value_ and valueAdd_ events, and two controller events. The only difference is that
        /// every send reads _seg_16_sector_7 or _seg_16_sector_7sectroController.
        /// </summary>
        public void seg_16_sector_7_sector_red()
        {
            Log.Info("Sending event seg_16_sector_7 sector_red", null);
            // Creates a new "sector_red" event aimed at _seg_16_sector_7. Sending it here does not
            // affect _seg_12_sector_7, because each field has its own state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// This is the _Sync form of sector_red for _seg_16_sector_7.
        /// </summary>
        public void seg_16_sector_7_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 sector_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
        }
        /// <summary>
        /// Sends "sector_yellow" to _seg_16_sector_7 asynchronously.
        /// </summary>
        public void seg_16_sector_7_sector_yellow()
        {
            Log.Info("Sending event seg_16_sector_7 sector_yellow", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        public void seg_16_sector_7_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 sector_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
        }
        /// <summary>
        /// Sends "sector_white" to _seg_16_sector_7 through MarshalAsync.
        /// </summary>
        public void seg_16_sector_7_sector_white()
        {
            Log.Info("Sending event seg_16_sector_7 sector_white", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
        public void seg_16_sector_7_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 sector_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
        }
        /// <summary>
        /// Sends "sector_black" to _seg_16_sector_7, logging before the hand-off.
        /// </summary>
        public void seg_16_sector_7_sector_black()
        {
            Log.Info("Sending event seg_16_sector_7 sector_black", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        public void seg_16_sector_7_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 sector_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
        }
        /// <summary>
        /// Sends "valueAdd_black" to _seg_16_sector_7. It is a separate event from "value_black"
        /// further down.
        /// </summary>
        public void seg_16_sector_7_valueAdd_black()
        {
            Log.Info("Sending event seg_16_sector_7 valueAdd_black", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        public void seg_16_sector_7_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 valueAdd_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
        }
        /// <summary>
        /// Sends "value_white" to _seg_16_sector_7 asynchronously.
        /// </summary>
        public void seg_16_sector_7_value_white()
        {
            Log.Info("Sending event seg_16_sector_7 value_white", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        public void seg_16_sector_7_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 value_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
        }
        /// <summary>
        /// Sends "valueAdd_yellow" to _seg_16_sector_7.
        /// </summary>
        public void seg_16_sector_7_valueAdd_yellow()
        {
            Log.Info("Sending event seg_16_sector_7 valueAdd_yellow", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        public void seg_16_sector_7_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 valueAdd_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
        }
        /// <summary>
        /// Sends "value_yellow" to _seg_16_sector_7 through MarshalAsync.
        /// </summary>
        public void seg_16_sector_7_value_yellow()
        {
            Log.Info("Sending event seg_16_sector_7 value_yellow", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        public void seg_16_sector_7_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 value_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
        }
        /// <summary>
        /// Sends "valueAdd_red" to _seg_16_sector_7.
        /// </summary>
        public void seg_16_sector_7_valueAdd_red()
        {
            Log.Info("Sending event seg_16_sector_7 valueAdd_red", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        public void seg_16_sector_7_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 valueAdd_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
        }
        /// <summary>
        /// Sends "value_red" to _seg_16_sector_7 asynchronously and logs.
        /// </summary>
        public void seg_16_sector_7_value_red()
        {
            Log.Info("Sending event seg_16_sector_7 value_red", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        public void seg_16_sector_7_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 value_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
        }
        /// <summary>
        /// Sends "valueAdd_white" to _seg_16_sector_7.
        /// </summary>
        public void seg_16_sector_7_valueAdd_white()
        {
            Log.Info("Sending event seg_16_sector_7 valueAdd_white", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        public void seg_16_sector_7_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 valueAdd_white", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
        }
        /// <summary>
        /// Sends "value_black" to _seg_16_sector_7, which ends the colour and value set for this
        /// target.
        /// </summary>
        public void seg_16_sector_7_value_black()
        {
            Log.Info("Sending event seg_16_sector_7 value_black", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        public void seg_16_sector_7_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7 value_black", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
                _seg_16_sector_7.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
        }
        /// <summary>
        /// Sends "sectroController_increase_prize" to _seg_16_sector_7sectroController. It has the
        /// same shape as the seg_8 and seg_12 controller methods, and only the field differs.
        /// </summary>
        public void seg_16_sector_7sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_16_sector_7sectroController sectroController_increase_prize", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// This is the _Sync form of increase_prize for the seg_16 controller. With false, it
        /// writes no log line.
        /// </summary>
        public void seg_16_sector_7sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7sectroController sectroController_increase_prize", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
                _seg_16_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
        }
        /// <summary>
        /// Sends "sectroController_default" to _seg_16_sector_7sectroController through
        /// MarshalAsync.
        /// </summary>
        public void seg_16_sector_7sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_16_sector_7sectroController sectroController_default", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// This is the _Sync form of sectroController_default for the seg_16 controller.
        /// </summary>
        public void seg_16_sector_7sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_7sectroController sectroController_default", null);
                ContextMarshaller.Marshal(Game, () => _seg_16_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
                _seg_16_sector_7sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
        }
        /// <summary>
        /// The seg_20 group starts here and targets _seg_20_sector_7 with the same sector_ event
        /// strings that the seg_12 and seg_16 targets receive.
        /// </summary>
        public void seg_20_sector_7_sector_red()
        {
            Log.Info("Sending event seg_20_sector_7 sector_red", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// This is the _Sync form of sector_red for _seg_20_sector_7. The default argument routes
        /// it through Marshal with logging.
        /// </summary>
        public void seg_20_sector_7_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_7 sector_red", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
                _seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
        }
        /// <summary>
        /// Sends "sector_yellow" to _seg_20_sector_7 asynchronously.
        /// </summary>
        public void seg_20_sector_7_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_7 sector_yellow", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }
        /// <summary>
        /// This is the _Sync form of sector_yellow for _seg_20_sector_7.
        /// </summary>
        public void seg_20_sector_7_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_7 sector_yellow", null);
                ContextMarshaller.Marshal(Game, () => _seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
                _seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
        }
        /// <summary>
        /// Sends "sector_white" to _seg_20_sector_7 through MarshalAsync. Like every plain variant,
        /// it logs unconditionally and returns without waiting for a result it could report.
        /// </summary>
        public void seg_20_sector_7_sector_white()
        {
            Log.Info("Sending event seg_20_sector_7 sector_white", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_7.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
    }
}
