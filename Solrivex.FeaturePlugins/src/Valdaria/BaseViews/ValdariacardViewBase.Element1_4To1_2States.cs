/*
 * Wraps named state-machine events for three card elements in one-call methods, each building a
 * ParamEvent<string> whose payload is the event name and sending it to the StateMachine of a field
 * of this partial class. _element_1_4 and _element_1_3 each pair a main machine, which takes
 * number and bingo events, with a separate colour machine (_element_1_4elementlColor,
 * _element_1_3elementlColor) that takes only elementColor_yellow and elementColor_default.
 * _element_1_2 here takes only main-machine events. Methods without a suffix log and hand the send
 * to ContextMarshaller.MarshalAsync with Game. Their _Sync twins do the same through
 * ContextMarshaller.Marshal by default, or with marshal false call SendEvent at once with no log.
 * No method keeps state of its own, so the order of events, and so of states, is set entirely by
 * the callers.
 */
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public partial class ValdariacardViewBase : Node
    {
        /// <summary>
        /// Sync form of hit_bingo for _element_1_4; callers leave marshal at its default of true to
        /// route through the Game context, while code already running where the state machine may
        /// be touched can pass false to call SendEvent directly.
        /// </summary>
        public void element_1_4_hit_bingo_Sync(bool marshal = true)
        {
  
            // The flag picks one of two paths: true logs and hands a lambda to
            // ContextMarshaller.Marshal, false skips both, so a direct send leaves no "Sending
            // event" line in the log.
            if (marshal)
            {
                // The text is the target name and the event name joined by a space, identical to
                // what the async twin writes, so the log alone does not show which path sent the
                // event.
                Log.Info("Sending event element_1_4 hit_bingo");
                // The lambda captures this, not the element, so _element_1_4 is read when the
                // marshaller runs the lambda rather than when this method is called; if the field
                // is replaced in between, the new element gets the event.
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
        }

        /// <summary>
        /// Async form of hit_number for _element_1_4: it always logs and always goes through
        /// ContextMarshaller.MarshalAsync, with no flag to bypass it, and since the method returns
        /// void the caller cannot wait on or observe the send.
        /// </summary>
        public void element_1_4_hit_number()
        {
  
                // Logged before the hand-off, so the line is written even if the marshalled send
                // later throws.
                Log.Info("Sending event element_1_4 hit_number");
                // The ParamEvent<string> is built inside the lambda, so a new event object is
                // created each time the marshaller runs it, not when this method is called.
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
        }

        /// <summary>
        /// Same flag contract as element_1_4_hit_bingo_Sync, for hit_number; this and
        /// element_1_4_hit_number reach the same machine with the same event string and differ only
        /// in which ContextMarshaller method is used and in the bypass option.
        /// </summary>
        public void element_1_4_hit_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                // Only the marshalled branch logs; see the flag check above.
                Log.Info("Sending event element_1_4 hit_number");
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
        }

        /// <summary>
        /// Async sender of present_hit_number_big to _element_1_4's main machine; the event name is
        /// a plain string literal, so a misspelling here still compiles and reaches SendEvent
        /// unchanged.
        /// </summary>
        public void element_1_4_present_hit_number_big()
        {
  
                Log.Info("Sending event element_1_4 present_hit_number_big");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
        }

        /// <summary>
        /// Sync twin of present_hit_number_big; with marshal false the event goes straight to
        /// _element_1_4.StateMachine on the calling thread.
        /// </summary>
        public void element_1_4_present_hit_number_big_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                // Same log text as the async form above.
                Log.Info("Sending event element_1_4 present_hit_number_big");
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
        }

        /// <summary>
        /// Async sender of anticipating_number_last to _element_1_4; note this string differs from
        /// anticipating_number and anticipating_number_last_present, which have their own methods,
        /// so picking the wrong method sends a different event.
        /// </summary>
        public void element_1_4_anticipating_number_last()
        {
  
                Log.Info("Sending event element_1_4 anticipating_number_last");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
        }

        /// <summary>
        /// Sync twin of anticipating_number_last with the usual marshal flag.
        /// </summary>
        public void element_1_4_anticipating_number_last_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                // Written only when marshal is true.
                Log.Info("Sending event element_1_4 anticipating_number_last");
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
        }

        /// <summary>
        /// Async sender of present_static_number to _element_1_4's main machine, through
        /// MarshalAsync with Game.
        /// </summary>
        public void element_1_4_present_static_number()
        {
  
                Log.Info("Sending event element_1_4 present_static_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
        }

        /// <summary>
        /// Sync twin of present_static_number; for example element_1_4_present_static_number_Sync()
        /// takes the default true, logs "Sending event element_1_4 present_static_number" and
        /// passes the lambda to Marshal, while element_1_4_present_static_number_Sync(false) only
        /// calls SendEvent.
        /// </summary>
        public void element_1_4_present_static_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_4 present_static_number");
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
        }

        /// <summary>
        /// Async sender of anticipating_number to _element_1_4.
        /// </summary>
        public void element_1_4_anticipating_number()
        {
  
                Log.Info("Sending event element_1_4 anticipating_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
        }

        /// <summary>
        /// Sync twin of anticipating_number; the direct branch below is the only place in each pair
        /// where SendEvent runs without going through ContextMarshaller.
        /// </summary>
        public void element_1_4_anticipating_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_4 anticipating_number");
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
        }

        /// <summary>
        /// Async sender of present_hit_number; distinct from present_hit_number_big above, which is
        /// a separate event string sent to the same machine.
        /// </summary>
        public void element_1_4_present_hit_number()
        {
  
                Log.Info("Sending event element_1_4 present_hit_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
        }

        /// <summary>
        /// Sync twin of present_hit_number with the same marshal contract.
        /// </summary>
        public void element_1_4_present_hit_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_4 present_hit_number");
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
        }

        /// <summary>
        /// Async sender of present_number to _element_1_4's main machine.
        /// </summary>
        public void element_1_4_present_number()
        {
  
                Log.Info("Sending event element_1_4 present_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
        }

        /// <summary>
        /// Sync twin of present_number.
        /// </summary>
        public void element_1_4_present_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_4 present_number");
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
        }

        /// <summary>
        /// Async sender of anticipating_number_last_present, the longest of the three anticipating
        /// event strings for _element_1_4.
        /// </summary>
        public void element_1_4_anticipating_number_last_present()
        {
  
                Log.Info("Sending event element_1_4 anticipating_number_last_present");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
        }

        /// <summary>
        /// Sync twin of anticipating_number_last_present.
        /// </summary>
        public void element_1_4_anticipating_number_last_present_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_4 anticipating_number_last_present");
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
        }

        /// <summary>
        /// Async sender of hide_number to _element_1_4; like every sender here it does not check
        /// the machine's current state, so whether the event is acted on is left to the state
        /// machine.
        /// </summary>
        public void element_1_4_hide_number()
        {
  
                Log.Info("Sending event element_1_4 hide_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
        }

        /// <summary>
        /// Sync twin of hide_number.
        /// </summary>
        public void element_1_4_hide_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_4 hide_number");
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
        }

        /// <summary>
        /// Async sender of hit_static_number, separate from hit_number and hit_bingo.
        /// </summary>
        public void element_1_4_hit_static_number()
        {
  
                Log.Info("Sending event element_1_4 hit_static_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
        }

        /// <summary>
        /// Sync twin of hit_static_number.
        /// </summary>
        public void element_1_4_hit_static_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_4 hit_static_number");
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
        }

        /// <summary>
        /// Async sender of default_number to _element_1_4's main machine.
        /// </summary>
        public void element_1_4_default_number()
        {
  
                Log.Info("Sending event element_1_4 default_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
        }

        /// <summary>
        /// Sync twin of default_number.
        /// </summary>
        public void element_1_4_default_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_4 default_number");
                ContextMarshaller.Marshal(Game, () => _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
            }
            else
                _element_1_4.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
        }

        /// <summary>
        /// Goes to the StateMachine of _element_1_4elementlColor rather than _element_1_4, so
        /// colour events and number events are sent to two different machines and neither method
        /// touches the other's field.
        /// </summary>
        public void element_1_4elementlColor_elementColor_yellow()
        {
  
                // The logged target is the colour field name, so colour sends can be told apart
                // from main-machine sends in the log.
                Log.Info("Sending event element_1_4elementlColor elementColor_yellow");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
        }

        /// <summary>
        /// Sync twin of elementColor_yellow; with marshal false it calls the colour machine's
        /// SendEvent directly and writes no log line.
        /// </summary>
        public void element_1_4elementlColor_elementColor_yellow_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_4elementlColor elementColor_yellow");
                ContextMarshaller.Marshal(Game, () => _element_1_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
            }
            else
                _element_1_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
        }

        /// <summary>
        /// Async sender of elementColor_default to the _element_1_4 colour machine; paired with
        /// elementColor_yellow, these are the only two colour events in this file.
        /// </summary>
        public void element_1_4elementlColor_elementColor_default()
        {
  
                Log.Info("Sending event element_1_4elementlColor elementColor_default");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
        }

        /// <summary>
        /// Sync twin of elementColor_default.
        /// </summary>
        public void element_1_4elementlColor_elementColor_default_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_4elementlColor elementColor_default");
                ContextMarshaller.Marshal(Game, () => _element_1_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
            }
            else
                _element_1_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
        }

        /// <summary>
        /// Start of the _element_1_3 block, which repeats the _element_1_4 set event for event
        /// against _element_1_3 and _element_1_3elementlColor; only the field read inside each
        /// lambda and the name in the log text change.
        /// </summary>
        public void element_1_3_hit_bingo()
        {
  
                // The log text names element_1_3, so the element is visible in the log even though
                // the event strings match _element_1_4's.
                Log.Info("Sending event element_1_3 hit_bingo");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
        }

        /// <summary>
        /// Sync twin of hit_bingo for _element_1_3, same marshal contract.
        /// </summary>
        public void element_1_3_hit_bingo_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 hit_bingo");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
        }

        /// <summary>
        /// Async sender of hit_number to _element_1_3.
        /// </summary>
        public void element_1_3_hit_number()
        {
  
                Log.Info("Sending event element_1_3 hit_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
        }

        /// <summary>
        /// Sync twin of hit_number for _element_1_3.
        /// </summary>
        public void element_1_3_hit_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 hit_number");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
        }

        /// <summary>
        /// Async sender of present_hit_number_big to _element_1_3.
        /// </summary>
        public void element_1_3_present_hit_number_big()
        {
  
                Log.Info("Sending event element_1_3 present_hit_number_big");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
        }

        /// <summary>
        /// Sync twin of present_hit_number_big for _element_1_3.
        /// </summary>
        public void element_1_3_present_hit_number_big_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 present_hit_number_big");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
        }

        /// <summary>
        /// Async sender of anticipating_number_last to _element_1_3.
        /// </summary>
        public void element_1_3_anticipating_number_last()
        {
  
                Log.Info("Sending event element_1_3 anticipating_number_last");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
        }

        /// <summary>
        /// Sync twin of anticipating_number_last for _element_1_3.
        /// </summary>
        public void element_1_3_anticipating_number_last_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 anticipating_number_last");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
        }

        /// <summary>
        /// Async sender of present_static_number to _element_1_3.
        /// </summary>
        public void element_1_3_present_static_number()
        {
  
                Log.Info("Sending event element_1_3 present_static_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
        }

        /// <summary>
        /// Sync twin of present_static_number for _element_1_3.
        /// </summary>
        public void element_1_3_present_static_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 present_static_number");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
        }

        /// <summary>
        /// Async sender of anticipating_number to _element_1_3.
        /// </summary>
        public void element_1_3_anticipating_number()
        {
  
                Log.Info("Sending event element_1_3 anticipating_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
        }

        /// <summary>
        /// Sync twin of anticipating_number for _element_1_3.
        /// </summary>
        public void element_1_3_anticipating_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 anticipating_number");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
        }

        /// <summary>
        /// Async sender of present_hit_number to _element_1_3.
        /// </summary>
        public void element_1_3_present_hit_number()
        {
  
                Log.Info("Sending event element_1_3 present_hit_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
        }

        /// <summary>
        /// Sync twin of present_hit_number for _element_1_3.
        /// </summary>
        public void element_1_3_present_hit_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 present_hit_number");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
        }

        /// <summary>
        /// Async sender of present_number to _element_1_3.
        /// </summary>
        public void element_1_3_present_number()
        {
  
                Log.Info("Sending event element_1_3 present_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
        }

        /// <summary>
        /// Sync twin of present_number for _element_1_3; with marshal false the call runs SendEvent
        /// before returning, so any exception from the state machine reaches this caller.
        /// </summary>
        public void element_1_3_present_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 present_number");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
        }

        /// <summary>
        /// Async sender of anticipating_number_last_present to _element_1_3.
        /// </summary>
        public void element_1_3_anticipating_number_last_present()
        {
  
                Log.Info("Sending event element_1_3 anticipating_number_last_present");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
        }

        /// <summary>
        /// Sync twin of anticipating_number_last_present for _element_1_3.
        /// </summary>
        public void element_1_3_anticipating_number_last_present_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 anticipating_number_last_present");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
        }

        /// <summary>
        /// Async sender of hide_number to _element_1_3.
        /// </summary>
        public void element_1_3_hide_number()
        {
  
                Log.Info("Sending event element_1_3 hide_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
        }

        /// <summary>
        /// Sync twin of hide_number for _element_1_3.
        /// </summary>
        public void element_1_3_hide_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 hide_number");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
        }

        /// <summary>
        /// Async sender of hit_static_number to _element_1_3.
        /// </summary>
        public void element_1_3_hit_static_number()
        {
  
                Log.Info("Sending event element_1_3 hit_static_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
        }

        /// <summary>
        /// Sync twin of hit_static_number for _element_1_3.
        /// </summary>
        public void element_1_3_hit_static_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 hit_static_number");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
        }

        /// <summary>
        /// Async sender of default_number to _element_1_3.
        /// </summary>
        public void element_1_3_default_number()
        {
  
                Log.Info("Sending event element_1_3 default_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
        }

        /// <summary>
        /// Sync twin of default_number for _element_1_3.
        /// </summary>
        public void element_1_3_default_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3 default_number");
                ContextMarshaller.Marshal(Game, () => _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
            }
            else
                _element_1_3.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
        }

        /// <summary>
        /// Sends elementColor_yellow to _element_1_3elementlColor, the colour machine for
        /// _element_1_3, not its main machine.
        /// </summary>
        public void element_1_3elementlColor_elementColor_yellow()
        {
  
                Log.Info("Sending event element_1_3elementlColor elementColor_yellow");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
        }

        /// <summary>
        /// Sync twin of the _element_1_3 yellow colour event.
        /// </summary>
        public void element_1_3elementlColor_elementColor_yellow_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3elementlColor elementColor_yellow");
                ContextMarshaller.Marshal(Game, () => _element_1_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
            }
            else
                _element_1_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
        }

        /// <summary>
        /// Sends elementColor_default to the _element_1_3 colour machine.
        /// </summary>
        public void element_1_3elementlColor_elementColor_default()
        {
  
                Log.Info("Sending event element_1_3elementlColor elementColor_default");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
        }

        /// <summary>
        /// Sync twin of the _element_1_3 default colour event.
        /// </summary>
        public void element_1_3elementlColor_elementColor_default_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_3elementlColor elementColor_default");
                ContextMarshaller.Marshal(Game, () => _element_1_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
            }
            else
                _element_1_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
        }

        /// <summary>
        /// Start of the _element_1_2 block; these methods send to _element_1_2's main machine with
        /// the same event strings and marshal rules as the two elements above.
        /// </summary>
        public void element_1_2_hit_bingo()
        {
  
                Log.Info("Sending event element_1_2 hit_bingo");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
        }

        /// <summary>
        /// Sync twin of hit_bingo for _element_1_2.
        /// </summary>
        public void element_1_2_hit_bingo_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_2 hit_bingo");
                ContextMarshaller.Marshal(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
            }
            else
                _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
        }

        /// <summary>
        /// Async sender of hit_number to _element_1_2.
        /// </summary>
        public void element_1_2_hit_number()
        {
  
                Log.Info("Sending event element_1_2 hit_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
        }

        /// <summary>
        /// Sync twin of hit_number for _element_1_2.
        /// </summary>
        public void element_1_2_hit_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_2 hit_number");
                ContextMarshaller.Marshal(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
            }
            else
                _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
        }

        /// <summary>
        /// Async sender of present_hit_number_big to _element_1_2.
        /// </summary>
        public void element_1_2_present_hit_number_big()
        {
  
                Log.Info("Sending event element_1_2 present_hit_number_big");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
        }

        /// <summary>
        /// Sync twin of present_hit_number_big for _element_1_2.
        /// </summary>
        public void element_1_2_present_hit_number_big_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_2 present_hit_number_big");
                ContextMarshaller.Marshal(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
            }
            else
                _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
        }

        /// <summary>
        /// Async sender of anticipating_number_last to _element_1_2.
        /// </summary>
        public void element_1_2_anticipating_number_last()
        {
  
                Log.Info("Sending event element_1_2 anticipating_number_last");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
        }

        /// <summary>
        /// Sync twin of anticipating_number_last for _element_1_2.
        /// </summary>
        public void element_1_2_anticipating_number_last_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_2 anticipating_number_last");
                ContextMarshaller.Marshal(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
            }
            else
                _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
        }

        /// <summary>
        /// Async sender of present_static_number to _element_1_2.
        /// </summary>
        public void element_1_2_present_static_number()
        {
  
                Log.Info("Sending event element_1_2 present_static_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
        }

        /// <summary>
        /// Sync twin of present_static_number for _element_1_2.
        /// </summary>
        public void element_1_2_present_static_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_2 present_static_number");
                ContextMarshaller.Marshal(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
            }
            else
                _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
        }

        /// <summary>
        /// Async sender of anticipating_number to _element_1_2.
        /// </summary>
        public void element_1_2_anticipating_number()
        {
  
                Log.Info("Sending event element_1_2 anticipating_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
        }

        /// <summary>
        /// Sync twin of anticipating_number for _element_1_2.
        /// </summary>
        public void element_1_2_anticipating_number_Sync(bool marshal = true)
        {
  
            if (marshal)
            {
                Log.Info("Sending event element_1_2 anticipating_number");
                ContextMarshaller.Marshal(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
            }
            else
                _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
        }

        /// <summary>
        /// Async sender of present_hit_number to _element_1_2; like the other async senders it logs
        /// first and then passes the lambda to ContextMarshaller.MarshalAsync with Game.
        /// </summary>
        public void element_1_2_present_hit_number()
        {
  
                Log.Info("Sending event element_1_2 present_hit_number");
                ContextMarshaller.MarshalAsync(Game, () => _element_1_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
        }

    }
}
