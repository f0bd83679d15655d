/*
 * Forwards fixed event names to the state machines of several child nodes of this card view, so
 * callers drive each machine through one named method per target and event. Each send builds a
 * ParamEvent<string> whose payload is the event name and passes it to the target field's
 * StateMachine.SendEvent. Plain methods always hand the send to ContextMarshaller.MarshalAsync
 * together with the Game field. The _Sync methods use ContextMarshaller.Marshal by default, or
 * send straight away on the calling thread when marshal is false. The node fields and Game belong
 * to the wider partial class, and nothing here tracks or enforces an order between events.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public partial class ValdariacardViewBase : Node
    {
        /// <summary>
        /// With the default marshal = true the send goes through ContextMarshaller.Marshal with
        /// Game. Passing false skips the marshaller, so the state machine gets the event on
        /// whichever thread called this method.
        /// </summary>
        public void element_3_4_present_hit_number_big_Sync(bool marshal = true)
        {
            // Only this branch logs. The unmarshalled branch below sends without a log line, so
            // this event shows up in the log only when marshal is true.
            if (marshal)
            {
                Log.Info("Sending event element_3_4 present_hit_number_big");
                // The lambda reads _element_3_4 when the marshaller invokes it, not when it is
                // handed over. If the field is reassigned in between, the event reaches the state
                // machine of the node the field holds at that moment.
                ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
            }
            else
            {
                // SendEvent runs inside this call, so any exception it throws reaches the caller
                // directly instead of passing through the marshaller.
                _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
            }
        }
        /// <summary>
        /// Unlike the _Sync form, this method has no flag and always uses MarshalAsync. The log
        /// line is written before MarshalAsync is called, so it always comes before the send itself
        /// runs.
        /// </summary>
        public void element_3_4_anticipating_number_last()
        {
            Log.Info("Sending event element_3_4 anticipating_number_last");
            // The ParamEvent is built inside the lambda, so it is created only when, and if, the
            // marshaller invokes the lambda, not when this method is called.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
        }
        /// <summary>
        /// anticipating_number_last and anticipating_number_last_present are separate events. The
        /// machine receives the exact text passed, so one cannot stand in for the other even though
        /// one name is a prefix of the other.
        /// </summary>
        public void element_3_4_anticipating_number_last_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_4 anticipating_number_last");
                // Marshal gets the same Game argument that MarshalAsync gets in the plain method,
                // so both variants hand their work over with the same object. Only the marshaller
                // method differs between them.
                ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
            }
            else
            {
                // A call to element_3_4_anticipating_number_last_Sync(false) ends up here: it
                // writes no log entry, uses no marshaller, and sends on the current thread.
                _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
            }
        }
        /// <summary>
        /// The event text appears twice, in the log message and in the ParamEvent payload. Renaming
        /// an event means changing both strings here and in the _Sync counterpart, or the log will
        /// name a different event than the one sent.
        /// </summary>
        public void element_3_4_present_static_number()
        {
            Log.Info("Sending event element_3_4 present_static_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
        }
        /// <summary>
        /// marshal defaults to true, so a call with no argument takes the Marshal path. Only an
        /// explicit false selects the unmarshalled send.
        /// </summary>
        public void element_3_4_present_static_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_4 present_static_number");
                ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
            }
            else
            {
                _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
            }
        }
        /// <summary>
        /// anticipating_number differs from anticipating_number_last only by its suffix. Each name
        /// is sent as a separate event to the same _element_3_4 machine.
        /// </summary>
        public void element_3_4_anticipating_number()
        {
            Log.Info("Sending event element_3_4 anticipating_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
        }
        /// <summary>
        /// Routing matches the other _Sync methods: Marshal with a log line when marshal is true,
        /// and a silent send on the calling thread when it is false.
        /// </summary>
        public void element_3_4_anticipating_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_4 anticipating_number");
                ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
            }
            else
            {
                _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
            }
        }
        /// <summary>
        /// Each event name is fixed in code rather than passed in as an argument. Sending
        /// present_hit_number, present_hit_number_big or hit_static_number to this node therefore
        /// needs a separate method for each.
        /// </summary>
        public void element_3_4_present_hit_number()
        {
            Log.Info("Sending event element_3_4 present_hit_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
        }
        /// <summary>
        /// The method returns void, so the caller learns nothing from it about how the state
        /// machine handled the event. Any outcome has to be read from the machine itself.
        /// </summary>
        public void element_3_4_present_hit_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_4 present_hit_number");
                ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
            }
            else
            {
                _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
            }
        }
        /// <summary>
        /// Same target and routing as the other _element_3_4 methods. Only the literal
        /// present_number payload differs.
        /// </summary>
        public void element_3_4_present_number()
        {
            Log.Info("Sending event element_3_4 present_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
        }
        public void element_3_4_present_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_4 present_number");
                ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
            }
            else
            {
                _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
            }
        }
        /// <summary>
        /// Because every method hard-codes its string, adding another event for this node means
        /// adding a new plain and _Sync pair rather than reusing an existing method.
        /// </summary>
        public void element_3_4_anticipating_number_last_present()
        {
            Log.Info("Sending event element_3_4 anticipating_number_last_present");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
        }
        public void element_3_4_anticipating_number_last_present_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_4 anticipating_number_last_present");
                ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
            }
            else
            {
                _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
            }
        }
        /// <summary>
        /// Nothing in this class records which event was last sent. Calling hide_number twice sends
        /// two hide_number events, and any filtering of repeats is up to the state machine.
        /// </summary>
        public void element_3_4_hide_number()
        {
            Log.Info("Sending event element_3_4 hide_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
        }
        public void element_3_4_hide_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_4 hide_number");
                ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
            }
            else
            {
                _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
            }
        }
        /// <summary>
        /// hit_static_number and present_static_number are separate events on the same machine.
        /// This class leaves the choice between them entirely to the caller.
        /// </summary>
        public void element_3_4_hit_static_number()
        {
            Log.Info("Sending event element_3_4 hit_static_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
        }
        public void element_3_4_hit_static_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_4 hit_static_number");
                ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
            }
            else
            {
                _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
            }
        }
        /// <summary>
        /// default_number goes only to _element_3_4's own machine. It does not touch the colour
        /// machine on _element_3_4elementlColor, which has its own elementColor_default event
        /// further down.
        /// </summary>
        public void element_3_4_default_number()
        {
            Log.Info("Sending event element_3_4 default_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
        }
        /// <summary>
        /// As with every _Sync method, the marshal flag changes only how the single send is
        /// delivered. The event name and target stay the same in both branches.
        /// </summary>
        public void element_3_4_default_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_4 default_number");
                ContextMarshaller.Marshal(Game, () => _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
            }
            else
            {
                _element_3_4.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
            }
        }
        /// <summary>
        /// From here on the target is _element_3_4elementlColor, a separate field with its own
        /// StateMachine. Colour events and number events for the same cell therefore go to
        /// different machines, and sending one kind does not send the other.
        /// </summary>
        public void element_3_4elementlColor_elementColor_yellow()
        {
            Log.Info("Sending event element_3_4elementlColor elementColor_yellow");
            // The log text keeps the field's elementlColor spelling, so a log search by field name
            // matches these entries.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
        }
        /// <summary>
        /// For this colour field the only events sent are elementColor_yellow and
        /// elementColor_default. Each one is sent only when its own method is called; no other
        /// method here sends them as a side effect.
        /// </summary>
        public void element_3_4elementlColor_elementColor_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_4elementlColor elementColor_yellow");
                ContextMarshaller.Marshal(Game, () => _element_3_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
            }
            else
            {
                // This unmarshalled send to the colour machine writes no log line, just like the
                // unmarshalled number sends.
                _element_3_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
            }
        }
        /// <summary>
        /// elementColor_default is a separate string from the number machine's default_number. The
        /// two defaults are reset independently, and each must be sent to its own field.
        /// </summary>
        public void element_3_4elementlColor_elementColor_default()
        {
            Log.Info("Sending event element_3_4elementlColor elementColor_default");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
        }
        public void element_3_4elementlColor_elementColor_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_4elementlColor elementColor_default");
                ContextMarshaller.Marshal(Game, () => _element_3_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
            }
            else
            {
                _element_3_4elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
            }
        }
        /// <summary>
        /// The _element_3_3 methods start here. They use the same routing with _element_3_3 as the
        /// target, and their events include hit_bingo and hit_number as well as the number events
        /// used above.
        /// </summary>
        public void element_3_3_hit_bingo()
        {
            Log.Info("Sending event element_3_3 hit_bingo");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
        }
        /// <summary>
        /// Only the naming convention ties the method name to the field in the lambda; the compiler
        /// does not check that they match. When a block like this is added or copied, the field
        /// must be edited together with the name.
        /// </summary>
        public void element_3_3_hit_bingo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 hit_bingo");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
            }
        }
        /// <summary>
        /// Each method sends exactly one event per call. hit_number is not derived from, or sent
        /// together with, present_hit_number or hit_static_number.
        /// </summary>
        public void element_3_3_hit_number()
        {
            Log.Info("Sending event element_3_3 hit_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
        }
        public void element_3_3_hit_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 hit_number");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
            }
        }
        /// <summary>
        /// This sends the same payload as the _element_3_4 present_hit_number_big method, but to
        /// _element_3_3. Each node's machine receives only the events addressed to its own field.
        /// </summary>
        public void element_3_3_present_hit_number_big()
        {
            Log.Info("Sending event element_3_3 present_hit_number_big");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
        }
        public void element_3_3_present_hit_number_big_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 present_hit_number_big");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
            }
        }
        /// <summary>
        /// The method returns as soon as MarshalAsync returns. Its return type is void, so it gives
        /// the caller nothing to await or check.
        /// </summary>
        public void element_3_3_anticipating_number_last()
        {
            Log.Info("Sending event element_3_3 anticipating_number_last");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
        }
        public void element_3_3_anticipating_number_last_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 anticipating_number_last");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
            }
        }
        /// <summary>
        /// The log line and the payload use the same present_static_number text. Keep them in step
        /// if either one is edited.
        /// </summary>
        public void element_3_3_present_static_number()
        {
            Log.Info("Sending event element_3_3 present_static_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
        }
        public void element_3_3_present_static_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 present_static_number");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
            }
        }
        /// <summary>
        /// Sending anticipating_number here has no effect on _element_3_4 or _element_3_2. Each
        /// node's events are sent separately, even when several nodes get the same name.
        /// </summary>
        public void element_3_3_anticipating_number()
        {
            Log.Info("Sending event element_3_3 anticipating_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
        }
        public void element_3_3_anticipating_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 anticipating_number");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
            }
        }
        /// <summary>
        /// present_hit_number goes to _element_3_3's number machine, not to
        /// _element_3_3elementlColor. Changing the colour needs the separate colour methods.
        /// </summary>
        public void element_3_3_present_hit_number()
        {
            Log.Info("Sending event element_3_3 present_hit_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
        }
        public void element_3_3_present_hit_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 present_hit_number");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
            }
        }
        /// <summary>
        /// Built the same way as the other plain methods: log line first, then MarshalAsync with
        /// Game wrapping the single SendEvent call.
        /// </summary>
        public void element_3_3_present_number()
        {
            Log.Info("Sending event element_3_3 present_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
        }
        public void element_3_3_present_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 present_number");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
            }
        }
        /// <summary>
        /// The full name anticipating_number_last_present is sent as written. The two shorter
        /// anticipating events are not sent along with it.
        /// </summary>
        public void element_3_3_anticipating_number_last_present()
        {
            Log.Info("Sending event element_3_3 anticipating_number_last_present");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
        }
        public void element_3_3_anticipating_number_last_present_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 anticipating_number_last_present");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present"));
            }
        }
        /// <summary>
        /// hide_number for _element_3_3 has the same repeat behaviour as the _element_3_4 version:
        /// each call sends one more event, and nothing here suppresses repeats.
        /// </summary>
        public void element_3_3_hide_number()
        {
            Log.Info("Sending event element_3_3 hide_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
        }
        public void element_3_3_hide_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 hide_number");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hide_number"));
            }
        }
        /// <summary>
        /// hit_static_number is sent only to _element_3_3's machine. Other nodes need their own
        /// call.
        /// </summary>
        public void element_3_3_hit_static_number()
        {
            Log.Info("Sending event element_3_3 hit_static_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
        }
        public void element_3_3_hit_static_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 hit_static_number");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("hit_static_number"));
            }
        }
        /// <summary>
        /// default_number resets nothing by itself in this class. It only hands the event to the
        /// machine, and what the machine does with it is decided there.
        /// </summary>
        public void element_3_3_default_number()
        {
            Log.Info("Sending event element_3_3 default_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
        }
        public void element_3_3_default_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3 default_number");
                ContextMarshaller.Marshal(Game, () => _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("default_number")));
            }
            else
            {
                _element_3_3.StateMachine.SendEvent(new ParamEvent<string>("default_number"));
            }
        }
        /// <summary>
        /// _element_3_3elementlColor is this node's colour machine. Its two events are handled
        /// apart from the _element_3_3 number events above.
        /// </summary>
        public void element_3_3elementlColor_elementColor_yellow()
        {
            Log.Info("Sending event element_3_3elementlColor elementColor_yellow");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
        }
        /// <summary>
        /// With marshal true this logs and calls Marshal with Game. With false it sends on the
        /// calling thread with no log, just like the other colour methods.
        /// </summary>
        public void element_3_3elementlColor_elementColor_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3elementlColor elementColor_yellow");
                ContextMarshaller.Marshal(Game, () => _element_3_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow")));
            }
            else
            {
                _element_3_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_yellow"));
            }
        }
        /// <summary>
        /// elementColor_default and elementColor_yellow are the only events sent to this colour
        /// field. Switching between them means calling the matching method each time.
        /// </summary>
        public void element_3_3elementlColor_elementColor_default()
        {
            Log.Info("Sending event element_3_3elementlColor elementColor_default");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
        }
        public void element_3_3elementlColor_elementColor_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_3elementlColor elementColor_default");
                ContextMarshaller.Marshal(Game, () => _element_3_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default")));
            }
            else
            {
                _element_3_3elementlColor.StateMachine.SendEvent(new ParamEvent<string>("elementColor_default"));
            }
        }
        /// <summary>
        /// The _element_3_2 methods start here. They follow the same pattern as _element_3_3, with
        /// _element_3_2 read inside each lambda at the moment it runs.
        /// </summary>
        public void element_3_2_hit_bingo()
        {
            Log.Info("Sending event element_3_2 hit_bingo");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
        }
        /// <summary>
        /// An exception from the unmarshalled send goes straight to the caller. On the marshalled
        /// path it arises wherever Marshal invokes the lambda.
        /// </summary>
        public void element_3_2_hit_bingo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2 hit_bingo");
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo")));
            }
            else
            {
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hit_bingo"));
            }
        }
        /// <summary>
        /// hit_number for _element_3_2 uses its own fixed string and its own field, so it is
        /// independent of the hit_number sends to other nodes.
        /// </summary>
        public void element_3_2_hit_number()
        {
            Log.Info("Sending event element_3_2 hit_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
        }
        public void element_3_2_hit_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2 hit_number");
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number")));
            }
            else
            {
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("hit_number"));
            }
        }
        /// <summary>
        /// present_hit_number_big is sent here through MarshalAsync with a log line first. The
        /// _Sync form right below offers the Marshal path and the unmarshalled path.
        /// </summary>
        public void element_3_2_present_hit_number_big()
        {
            Log.Info("Sending event element_3_2 present_hit_number_big");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
        }
        public void element_3_2_present_hit_number_big_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2 present_hit_number_big");
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big")));
            }
            else
            {
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number_big"));
            }
        }
        /// <summary>
        /// anticipating_number_last goes to _element_3_2 only. The longer
        /// anticipating_number_last_present is its own method further down.
        /// </summary>
        public void element_3_2_anticipating_number_last()
        {
            Log.Info("Sending event element_3_2 anticipating_number_last");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
        }
        public void element_3_2_anticipating_number_last_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2 anticipating_number_last");
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last")));
            }
            else
            {
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last"));
            }
        }
        /// <summary>
        /// present_static_number for this node follows the same log, then MarshalAsync, order as
        /// every plain method, so the log line comes before the send.
        /// </summary>
        public void element_3_2_present_static_number()
        {
            Log.Info("Sending event element_3_2 present_static_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
        }
        public void element_3_2_present_static_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2 present_static_number");
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number")));
            }
            else
            {
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_static_number"));
            }
        }
        /// <summary>
        /// anticipating_number is a separate name from both longer anticipating events. The machine
        /// receives exactly this text.
        /// </summary>
        public void element_3_2_anticipating_number()
        {
            Log.Info("Sending event element_3_2 anticipating_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
        }
        public void element_3_2_anticipating_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2 anticipating_number");
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number")));
            }
            else
            {
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number"));
            }
        }
        /// <summary>
        /// present_hit_number for _element_3_2 creates a new ParamEvent each time the lambda runs,
        /// so no event object is shared between calls or nodes.
        /// </summary>
        public void element_3_2_present_hit_number()
        {
            Log.Info("Sending event element_3_2 present_hit_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
        }
        public void element_3_2_present_hit_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2 present_hit_number");
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number")));
            }
            else
            {
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_hit_number"));
            }
        }
        /// <summary>
        /// present_number is sent to _element_3_2 through MarshalAsync with Game, and the method
        /// returns without a result.
        /// </summary>
        public void element_3_2_present_number()
        {
            Log.Info("Sending event element_3_2 present_number");
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
        }
        public void element_3_2_present_number_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event element_3_2 present_number");
                ContextMarshaller.Marshal(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_number")));
            }
            else
            {
                _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("present_number"));
            }
        }
        /// <summary>
        /// Ends the _element_3_2 sends with anticipating_number_last_present, which is routed the
        /// same way as every other plain method here.
        /// </summary>
        public void element_3_2_anticipating_number_last_present()
        {
            Log.Info("Sending event element_3_2 anticipating_number_last_present");
            // Like every marshalled send, this passes Game as the first argument and a lambda that
            // reads the node field only when it is invoked.
            ContextMarshaller.MarshalAsync(Game, () => _element_3_2.StateMachine.SendEvent(new ParamEvent<string>("anticipating_number_last_present")));
        }
    }
}
