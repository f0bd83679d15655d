/*
 * Lets the wheel view drive the state machines of its sector nodes (_seg_20_sector_14,
 * _seg_16_sector_13, _seg_20_sector_13) and of the two sectroController nodes by event name, with
 * one method per target and event. Each method builds a new ParamEvent<string> holding a fixed
 * event name and hands it to the target's StateMachine.SendEvent. The plain methods log and then
 * pass the send to Pulse.ContextMarshaller.MarshalAsync with Game as the context. The _Sync
 * methods take a marshal flag: true logs and goes through ContextMarshaller.Marshal with Game,
 * false calls SendEvent directly on the calling thread without logging. Event names are plain
 * string literals, so the compiler does not catch a misspelt name.
 */
using Solrivex.BaseViews;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using static Pulse.ContextMarshaller;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        /// <summary>
        /// Sends event 'sector_white' to '_seg_20_sector_14' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14_sector_white_Sync(bool marshal = true)
        {
            // The parameter defaults to true, so a call with no argument takes this logged,
            // marshalled branch; only an explicit false skips both the log and the Game context.
            if (marshal)
            {
                // The log line is written before the send is handed over, so it is already in the
                // log if the send later throws.
                Log.Info("Sending event seg_20_sector_14 sector_white");
                // The lambda captures this, not the field's value, so _seg_20_sector_14 is read
                // and the ParamEvent is built only when the delegate runs under Game's context.
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                // Direct path: SendEvent runs on whatever thread called this, with no log line,
                // and a null _seg_20_sector_14 throws NullReferenceException straight to the
                // caller.
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Sends event 'sector_black' to '_seg_20_sector_14' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14_sector_black()
        {
            // This is the same text that the _Sync variant logs, so the log alone does not show
            // which of the two entry points made the send.
            Log.Info("Sending event seg_20_sector_14 sector_black");
            // There is no flag here, so this entry point always goes through MarshalAsync; the
            // method returns void, so the caller gets nothing back to track when the event
            // arrives.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// The _Sync twin of seg_20_sector_14_sector_black; the marshal flag chooses between the
        /// logged, marshalled send and a direct, unlogged send.
        /// </summary>
        public void seg_20_sector_14_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_14 sector_black");
                // Apart from the flag, the only difference from the plain sector_black method is
                // the call to Marshal instead of MarshalAsync.
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                // Passing marshal: false is the only way shown to send sector_black without going
                // through Game; the event object is created here on the caller's thread.
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Sends event 'valueAdd_black' to '_seg_20_sector_14' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14_valueAdd_black()
        {
            // valueAdd_black and value_black are different strings, so they reach the state
            // machine as two separate events.
            Log.Info("Sending event seg_20_sector_14 valueAdd_black");
            // Each call creates a new ParamEvent, and nothing here filters repeats, so calling
            // twice sends valueAdd_black twice.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// The method name is the target field without its leading underscore, followed by the
        /// event string: seg_20_sector_14 + valueAdd_black gives _seg_20_sector_14 and
        /// "valueAdd_black".
        /// </summary>
        public void seg_20_sector_14_valueAdd_black_Sync(bool marshal = true)
        {
            // When true, Game is passed as the context to Marshal, the same context the plain
            // methods give to MarshalAsync.
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_14 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                // This branch writes no log entry, so a trace of sends built from "Sending event"
                // lines leaves out calls made with marshal false.
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Sends event 'value_white' to '_seg_20_sector_14' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14_value_white()
        {
            // The log text is the target name and the event name separated by a space, for example
            // "seg_20_sector_14 value_white".
            Log.Info("Sending event seg_20_sector_14 value_white");
            // The field is read inside the lambda, so if _seg_20_sector_14 is reassigned before
            // the delegate runs, the new node gets the event.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Both branches send the same literal "value_white"; only the thread it runs on and
        /// whether it is logged differ.
        /// </summary>
        public void seg_20_sector_14_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_14 value_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                // If the field is null, the exception is raised here in the caller's own call
                // stack, not inside the marshalled delegate.
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Sends event 'valueAdd_yellow' to '_seg_20_sector_14' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14_valueAdd_yellow()
        {
            // The yellow events follow the same valueAdd_ and value_ pattern as the black and
            // white ones; only the colour suffix of the string changes.
            Log.Info("Sending event seg_20_sector_14 valueAdd_yellow");
            // Void return with MarshalAsync means a caller that needs the event delivered before
            // continuing should use the _Sync variant instead.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// Default marshal = true makes seg_20_sector_14_valueAdd_yellow_Sync() behave like the
        /// plain method, except that it uses Marshal rather than MarshalAsync.
        /// </summary>
        public void seg_20_sector_14_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_14 valueAdd_yellow");
                // A new ParamEvent<string>("valueAdd_yellow") is built on each run of the lambda;
                // no event instance is shared between calls.
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Sends event 'value_yellow' to '_seg_20_sector_14' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14_value_yellow()
        {
            // The log call runs on the caller's thread, before the send is handed to Game.
            Log.Info("Sending event seg_20_sector_14 value_yellow");
            // Sends to this node from different methods are marshalled one by one; this code sets
            // no order among them beyond the order of the calls.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Choose false only when the caller is already where SendEvent may be called, since that
        /// branch does not pass through Game.
        /// </summary>
        public void seg_20_sector_14_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_14 value_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                // No log here, and SendEvent is called inline, so any exception from the state
                // machine reaches this caller directly.
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Sends event 'valueAdd_red' to '_seg_20_sector_14' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14_valueAdd_red()
        {
            // Red has the same two value events as black, white and yellow: valueAdd_red here and
            // value_red below.
            Log.Info("Sending event seg_20_sector_14 valueAdd_red");
            // The string is a literal inside the lambda; renaming the state machine's event
            // requires changing it here and in the matching _Sync method.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// The _Sync counterpart to seg_20_sector_14_valueAdd_red, with the same event string and
        /// the same target.
        /// </summary>
        public void seg_20_sector_14_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_14 valueAdd_red");
                // Game is the only context argument used; every marshalled send in this class
                // passes it.
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Sends event 'value_red' to '_seg_20_sector_14' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14_value_red()
        {
            // Logged before the MarshalAsync call, so the log shows the request even when the
            // event is delivered later.
            Log.Info("Sending event seg_20_sector_14 value_red");
            // The caller gets no result back, so success or failure of value_red cannot be seen
            // from this method.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// With marshal false, the event goes straight to _seg_20_sector_14.StateMachine on the
        /// caller's thread.
        /// </summary>
        public void seg_20_sector_14_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_14 value_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                // Like the other direct branches, this one leaves no log trace.
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// Sends event 'valueAdd_white' to '_seg_20_sector_14' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14_valueAdd_white()
        {
            // valueAdd_white is separate from sector_white and value_white; the three reach
            // _seg_20_sector_14 as different events.
            Log.Info("Sending event seg_20_sector_14 valueAdd_white");
            // The lambda reads the field at run time, not at the moment of the call.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// Calling with no argument logs and marshals; passing false sends inline and does not log.
        /// </summary>
        public void seg_20_sector_14_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_14 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                // A null target field throws NullReferenceException here, in the caller.
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Sends event 'value_black' to '_seg_20_sector_14' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14_value_black()
        {
            // Last event for the _seg_20_sector_14 node itself; the methods that follow target its
            // sectroController node.
            Log.Info("Sending event seg_20_sector_14 value_black");
            // Each call queues its own send of value_black through MarshalAsync with Game.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// The method name and log text both use seg_20_sector_14, but the field read is
        /// _seg_20_sector_14 with an underscore.
        /// </summary>
        public void seg_20_sector_14_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_14 value_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                // Inline send, no logging, on the current thread.
                _seg_20_sector_14.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Sends event 'sectroController_increase_prize' to '_seg_20_sector_14sectroController' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14sectroController_sectroController_increase_prize()
        {
            // Sent to the separate _seg_20_sector_14sectroController node, so prize events and the
            // sector's colour events drive two different state machines.
            Log.Info("Sending event seg_20_sector_14sectroController sectroController_increase_prize");
            // The sector node and its controller are marshalled separately; this code does not tie
            // a controller event to any sector event.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// The event string keeps the sectroController_ prefix, so the name passed to SendEvent is
        /// "sectroController_increase_prize", not "increase_prize".
        /// </summary>
        public void seg_20_sector_14sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_14sectroController sectroController_increase_prize");
                // Marshal with Game, as in the sector methods; only the target field and the
                // string differ.
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // With false, increase_prize reaches the controller inline and without a log line.
                _seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends event 'sectroController_default' to '_seg_20_sector_14sectroController' Yes StateMachine
        /// </summary>
        public void seg_20_sector_14sectroController_sectroController_default()
        {
            // sectroController_default is a separate event from increase_prize; nothing here
            // resets the controller automatically, so a caller must send it explicitly.
            Log.Info("Sending event seg_20_sector_14sectroController sectroController_default");
            // The controller field is read inside the lambda, when Game's context runs it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// _Sync twin of seg_20_sector_14sectroController_sectroController_default.
        /// </summary>
        public void seg_20_sector_14sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_14sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                // The direct branch throws to the caller if _seg_20_sector_14sectroController is
                // null.
                _seg_20_sector_14sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// Sends event 'sector_red' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_sector_red()
        {
            // The methods for the _seg_16_sector_13 node begin here; they follow the same pattern
            // as the _seg_20_sector_14 methods, with sector_red and sector_yellow also sent.
            Log.Info("Sending event seg_16_sector_13 sector_red");
            // A new ParamEvent("sector_red") is built when the delegate runs, not when this method
            // is called.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Default true: logged and sent through Marshal with Game; false: sent inline without a
        /// log.
        /// </summary>
        public void seg_16_sector_13_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 sector_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // No logging on the direct path, so this send does not appear in "Sending event"
                // traces.
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Sends event 'sector_yellow' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_sector_yellow()
        {
            // Logged before the send is handed over, using the target name seg_16_sector_13
            // without the underscore.
            Log.Info("Sending event seg_16_sector_13 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// The flag's only effect is the choice between Marshal plus logging and a plain inline
        /// SendEvent.
        /// </summary>
        public void seg_16_sector_13_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// Sends event 'sector_white' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_sector_white()
        {
            // Same event name as the _seg_20_sector_14 white method, but this sends it to
            // _seg_16_sector_13.
            Log.Info("Sending event seg_16_sector_13 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// Calling with no argument logs and marshals, the same as calling with true.
        /// </summary>
        public void seg_16_sector_13_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 sector_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Sends event 'sector_black' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_sector_black()
        {
            // The plain variant has no flag, so it always goes through MarshalAsync with Game.
            Log.Info("Sending event seg_16_sector_13 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// The inline branch is the only path whose exceptions reach this caller directly.
        /// </summary>
        public void seg_16_sector_13_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 sector_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Sends event 'valueAdd_black' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_valueAdd_black()
        {
            // Each call sends the event again; repeats are not collapsed here.
            Log.Info("Sending event seg_16_sector_13 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// For seg_16_sector_13_valueAdd_black_Sync(false), SendEvent runs on the caller's thread
        /// with "valueAdd_black".
        /// </summary>
        public void seg_16_sector_13_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Sends event 'value_white' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_value_white()
        {
            // value_white and valueAdd_white are separate events for this node as well.
            Log.Info("Sending event seg_16_sector_13 value_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// The _Sync twin of seg_16_sector_13_value_white.
        /// </summary>
        public void seg_16_sector_13_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 value_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Sends event 'valueAdd_yellow' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_valueAdd_yellow()
        {
            // Yellow valueAdd event for _seg_16_sector_13, logged before MarshalAsync.
            Log.Info("Sending event seg_16_sector_13 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// marshal false skips Game and the log; true uses Marshal with Game.
        /// </summary>
        public void seg_16_sector_13_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Sends event 'value_yellow' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_value_yellow()
        {
            // The method returns void, so the caller cannot tell when value_yellow is delivered.
            Log.Info("Sending event seg_16_sector_13 value_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Same target and event as seg_16_sector_13_value_yellow, with a choice of delivery path.
        /// </summary>
        public void seg_16_sector_13_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 value_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Sends event 'valueAdd_red' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_valueAdd_red()
        {
            // valueAdd_red for _seg_16_sector_13; the string literal must match the state
            // machine's event name exactly.
            Log.Info("Sending event seg_16_sector_13 valueAdd_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// Default true makes a call with no argument logged and marshalled.
        /// </summary>
        public void seg_16_sector_13_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Sends event 'value_red' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_value_red()
        {
            // The field is captured through this, so its current value is read when the lambda
            // runs.
            Log.Info("Sending event seg_16_sector_13 value_red");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// The inline branch throws to the caller if _seg_16_sector_13 is null.
        /// </summary>
        public void seg_16_sector_13_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 value_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// Sends event 'valueAdd_white' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_valueAdd_white()
        {
            // Logged, then handed to MarshalAsync with Game.
            Log.Info("Sending event seg_16_sector_13 valueAdd_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// _Sync twin of seg_16_sector_13_valueAdd_white.
        /// </summary>
        public void seg_16_sector_13_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Sends event 'value_black' to '_seg_16_sector_13' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13_value_black()
        {
            // Last event for the _seg_16_sector_13 node itself; its controller methods follow.
            Log.Info("Sending event seg_16_sector_13 value_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// With false, value_black is sent inline and not logged.
        /// </summary>
        public void seg_16_sector_13_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13 value_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_16_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Sends event 'sectroController_increase_prize' to '_seg_16_sector_13sectroController' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13sectroController_sectroController_increase_prize()
        {
            // Targets _seg_16_sector_13sectroController, a separate state machine from
            // _seg_16_sector_13.
            Log.Info("Sending event seg_16_sector_13sectroController sectroController_increase_prize");
            // This send is marshalled on its own; nothing here links it to the sector node's
            // events.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// The flag chooses between Marshal with logging and an inline, unlogged send.
        /// </summary>
        public void seg_16_sector_13sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // The inline path passes "sectroController_increase_prize" with its prefix, as the
                // marshalled paths do.
                _seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Sends event 'sectroController_default' to '_seg_16_sector_13sectroController' Yes StateMachine
        /// </summary>
        public void seg_16_sector_13sectroController_sectroController_default()
        {
            // The default event has to be sent explicitly; this code never triggers it after
            // increase_prize.
            Log.Info("Sending event seg_16_sector_13sectroController sectroController_default");
            // Game is the context here too; each marshalled send in this class passes it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// _Sync twin of seg_16_sector_13sectroController_sectroController_default.
        /// </summary>
        public void seg_16_sector_13sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_13sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                // If the controller field is null, this inline call throws to the caller.
                _seg_16_sector_13sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// Sends event 'sector_red' to '_seg_20_sector_13' Yes StateMachine
        /// </summary>
        public void seg_20_sector_13_sector_red()
        {
            // The methods for the _seg_20_sector_13 node begin here, starting with sector_red.
            Log.Info("Sending event seg_20_sector_13 sector_red");
            // A new event object is built inside the lambda on each call.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// A call with no argument logs and marshals through Marshal with Game.
        /// </summary>
        public void seg_20_sector_13_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_13 sector_red");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // Inline and unlogged, on the caller's thread.
                _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Sends event 'sector_yellow' to '_seg_20_sector_13' Yes StateMachine
        /// </summary>
        public void seg_20_sector_13_sector_yellow()
        {
            // The log text uses the target name without its underscore: "seg_20_sector_13
            // sector_yellow".
            Log.Info("Sending event seg_20_sector_13 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// marshal false is the only way to send sector_yellow to this node without going through
        /// Game.
        /// </summary>
        public void seg_20_sector_13_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_13 sector_yellow");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// Sends event 'sector_white' to '_seg_20_sector_13' Yes StateMachine
        /// </summary>
        public void seg_20_sector_13_sector_white()
        {
            // Same sector_white event as for the other two sector nodes, sent here to
            // _seg_20_sector_13.
            Log.Info("Sending event seg_20_sector_13 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// _Sync twin of seg_20_sector_13_sector_white.
        /// </summary>
        public void seg_20_sector_13_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_13 sector_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Sends event 'sector_black' to '_seg_20_sector_13' Yes StateMachine
        /// </summary>
        public void seg_20_sector_13_sector_black()
        {
            // Void and asynchronous through MarshalAsync; the caller gets no delivery result.
            Log.Info("Sending event seg_20_sector_13 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Default true: logged and marshalled; false: inline with no log.
        /// </summary>
        public void seg_20_sector_13_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_13 sector_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Sends event 'valueAdd_black' to '_seg_20_sector_13' Yes StateMachine
        /// </summary>
        public void seg_20_sector_13_valueAdd_black()
        {
            // valueAdd_black and value_black remain separate events for this node.
            Log.Info("Sending event seg_20_sector_13 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// The inline branch throws to the caller if _seg_20_sector_13 is null.
        /// </summary>
        public void seg_20_sector_13_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_13 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Sends event 'value_white' to '_seg_20_sector_13' Yes StateMachine
        /// </summary>
        public void seg_20_sector_13_value_white()
        {
            // Logged before the MarshalAsync hand-off.
            Log.Info("Sending event seg_20_sector_13 value_white");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// _Sync twin of seg_20_sector_13_value_white, with the same target and event string.
        /// </summary>
        public void seg_20_sector_13_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_13 value_white");
                Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Sends event 'valueAdd_yellow' to '_seg_20_sector_13' Yes StateMachine
        /// </summary>
        public void seg_20_sector_13_valueAdd_yellow()
        {
            // Yellow valueAdd event for _seg_20_sector_13, logged before the hand-off to Game.
            Log.Info("Sending event seg_20_sector_13 valueAdd_yellow");
            // Like every plain method, this one uses MarshalAsync with no flag, and the field is
            // read when the delegate runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_13.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        
    }
}
