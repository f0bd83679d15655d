/*
 * Each public method here sends one named string event, wrapped in a ParamEvent<string>, to the
 * StateMachine of one wheel-segment node held in a field of this partial class, such as
 * _seg_12_sector_4 or its separate sectroController node. Methods come in pairs. The plain method
 * logs and hands the send to ContextMarshaller.MarshalAsync with Game as the context. The _Sync
 * method uses ContextMarshaller.Marshal instead, or, when marshal is false, sends straight away on
 * the calling thread without logging. No state is kept between calls, and no order is enforced
 * here; the state machines decide which events they act on.
 */
using Solrivex.Features;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Utils;
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Sync counterpart for the increase_prize event on the seg_8 controller node. With the
        /// default marshal = true it logs and routes through ContextMarshaller.Marshal. With false
        /// it skips ContextMarshaller and the log and calls SendEvent directly.
        /// </summary>
        public void seg_8_sector_4sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            // This flag is the only thing that differs between the two paths. Callers that pass
            // false run the state machine on their own thread.
            if (marshal)
            {
                // Logging happens only on the marshalled path, so direct sends leave no "Sending
                // event" line in the log.
                Log.Info("Sending event seg_8_sector_4sectroController sectroController_increase_prize");
                // The lambda captures this, not the field's value. _seg_8_sector_4sectroController
                // is therefore read when the marshalled delegate runs, not when this method is
                // called.
                ContextMarshaller.Marshal(Game,() => _seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                // Direct send. The event string must be identical to the one in the marshalled
                // branch above, or the two paths would drive different transitions.
                _seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Asynchronous variant of the default event for the seg_8 controller. Whatever
        /// MarshalAsync returns is not used, so this method gives its caller no signal of when or
        /// whether the event was delivered.
        /// </summary>
        public void seg_8_sector_4sectroController_sectroController_default()
        {
            // The log line is written before marshalling. It records that the send was requested,
            // not that the state machine handled it.
            Log.Info("Sending event seg_8_sector_4sectroController sectroController_default");
            // The event name is a plain literal and is not checked here. Renaming an event in the
            // state machine means updating this string, its _Sync twin and both log texts.
            ContextMarshaller.MarshalAsync(Game,() => _seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Sync variant of sectroController_default for the seg_8 controller node, with the same
        /// marshal switch as the increase_prize method above.
        /// </summary>
        public void seg_8_sector_4sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_8_sector_4sectroController sectroController_default");
                // Marshal rather than MarshalAsync is what separates this path from the plain
                // method; the log text and event string are the same.
                ContextMarshaller.Marshal(Game,() => _seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                // Unmarshalled path: no log, and SendEvent runs on whatever thread called this
                // method.
                _seg_8_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// Start of the seg_12_sector_4 group. Counting the literals that follow, this node
        /// receives twelve events: sector_red, sector_yellow, sector_white and sector_black, plus a
        /// value_ and a valueAdd_ event for each of those four colours. Each event has a plain and
        /// a _Sync method.
        /// </summary>
        public void seg_12_sector_4_sector_red()
        {
            Log.Info("Sending event seg_12_sector_4 sector_red");
            // The log text is built by hand as field name without the underscore, a space, then
            // the event. Here that gives "seg_12_sector_4 sector_red", so it has to be kept in
            // step with the literal passed to ParamEvent.
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Sync form of sector_red for _seg_12_sector_4. Passing marshal: false sends directly and
        /// writes no log.
        /// </summary>
        public void seg_12_sector_4_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 sector_red");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                // Same event string as the marshalled branch; only the thread it runs on and the
                // missing log line differ.
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Sends sector_yellow to _seg_12_sector_4 through MarshalAsync; the pattern is identical
        /// to sector_red with only the literal changed.
        /// </summary>
        public void seg_12_sector_4_sector_yellow()
        {
            Log.Info("Sending event seg_12_sector_4 sector_yellow");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// Sync form of sector_yellow; the default argument true means a bare call still goes
        /// through ContextMarshaller.Marshal.
        /// </summary>
        public void seg_12_sector_4_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 sector_yellow");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// Queues sector_white for _seg_12_sector_4 via ContextMarshaller.MarshalAsync on Game.
        /// </summary>
        public void seg_12_sector_4_sector_white()
        {
            Log.Info("Sending event seg_12_sector_4 sector_white");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// Sync form of sector_white. Only the marshal = true branch logs.
        /// </summary>
        public void seg_12_sector_4_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 sector_white");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Queues sector_black for _seg_12_sector_4; this is the last of the four sector_ colour
        /// events for this node.
        /// </summary>
        public void seg_12_sector_4_sector_black()
        {
            Log.Info("Sending event seg_12_sector_4 sector_black");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Sync form of sector_black, following the same two-branch layout as every _Sync method in
        /// this class.
        /// </summary>
        public void seg_12_sector_4_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 sector_black");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// valueAdd_black is a separate literal from value_black further down. The state machine
        /// sees them as two distinct events even though they differ only by "Add".
        /// </summary>
        public void seg_12_sector_4_valueAdd_black()
        {
            Log.Info("Sending event seg_12_sector_4 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Sync form of valueAdd_black; with marshal false the event reaches _seg_12_sector_4
        /// immediately on the caller's thread.
        /// </summary>
        public void seg_12_sector_4_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 valueAdd_black");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Queues value_white for _seg_12_sector_4. The value_/valueAdd_ methods are not grouped by
        /// colour in this class, so search by full name when changing one.
        /// </summary>
        public void seg_12_sector_4_value_white()
        {
            Log.Info("Sending event seg_12_sector_4 value_white");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sync form of value_white.
        /// </summary>
        public void seg_12_sector_4_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 value_white");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Queues valueAdd_yellow for _seg_12_sector_4.
        /// </summary>
        public void seg_12_sector_4_valueAdd_yellow()
        {
            Log.Info("Sending event seg_12_sector_4 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// Sync form of valueAdd_yellow; the log in the marshalled branch names the node and event
        /// exactly as the plain method does.
        /// </summary>
        public void seg_12_sector_4_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 valueAdd_yellow");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Queues value_yellow for _seg_12_sector_4.
        /// </summary>
        public void seg_12_sector_4_value_yellow()
        {
            Log.Info("Sending event seg_12_sector_4 value_yellow");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Sync form of value_yellow.
        /// </summary>
        public void seg_12_sector_4_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 value_yellow");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Queues valueAdd_red for _seg_12_sector_4.
        /// </summary>
        public void seg_12_sector_4_valueAdd_red()
        {
            Log.Info("Sending event seg_12_sector_4 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// Sync form of valueAdd_red.
        /// </summary>
        public void seg_12_sector_4_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 valueAdd_red");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Queues value_red for _seg_12_sector_4.
        /// </summary>
        public void seg_12_sector_4_value_red()
        {
            Log.Info("Sending event seg_12_sector_4 value_red");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Sync form of value_red.
        /// </summary>
        public void seg_12_sector_4_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 value_red");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// Queues valueAdd_white for _seg_12_sector_4.
        /// </summary>
        public void seg_12_sector_4_valueAdd_white()
        {
            Log.Info("Sending event seg_12_sector_4 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// Sync form of valueAdd_white.
        /// </summary>
        public void seg_12_sector_4_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 valueAdd_white");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Queues value_black for _seg_12_sector_4, the counterpart of the valueAdd_black method
        /// earlier in this group.
        /// </summary>
        public void seg_12_sector_4_value_black()
        {
            Log.Info("Sending event seg_12_sector_4 value_black");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// Sync form of value_black, the last event pair for the seg_12 sector node itself.
        /// </summary>
        public void seg_12_sector_4_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4 value_black");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_12_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// From here the target is _seg_12_sector_4sectroController, a different field from
        /// _seg_12_sector_4. Controller events go to that node's own StateMachine, not to the
        /// sector node. Its log prefix "seg_12_sector_4sectroController" has no separator before
        /// sectroController, matching the field name.
        /// </summary>
        public void seg_12_sector_4sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_12_sector_4sectroController sectroController_increase_prize");
            // Sends sectroController_increase_prize to the controller node asynchronously through
            // Game's context.
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Sync form of the increase_prize controller event, with the usual marshal switch.
        /// </summary>
        public void seg_12_sector_4sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4sectroController sectroController_increase_prize");
                // Marshalled path: logs first, then passes the send to ContextMarshaller.Marshal.
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Queues sectroController_default for the seg_12 controller node. It is a separate event
        /// from increase_prize, not a reset performed by this class.
        /// </summary>
        public void seg_12_sector_4sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_12_sector_4sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game,() => _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Sync form of sectroController_default for the seg_12 controller.
        /// </summary>
        public void seg_12_sector_4sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_12_sector_4sectroController sectroController_default");
                ContextMarshaller.Marshal(Game,() => _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_12_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// Start of the seg_16_sector_4 group. It mirrors the seg_12 group event for event, with
        /// the same twelve literals in the same order, but targets _seg_16_sector_4. A change to an
        /// event name usually has to be repeated in every group.
        /// </summary>
        public void seg_16_sector_4_sector_red()
        {
            Log.Info("Sending event seg_16_sector_4 sector_red");
            // Queues sector_red for _seg_16_sector_4; the log reads "seg_16_sector_4 sector_red".
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Sync form of sector_red for seg_16; marshal false bypasses ContextMarshaller and the
        /// log.
        /// </summary>
        public void seg_16_sector_4_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 sector_red");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Queues sector_yellow for _seg_16_sector_4.
        /// </summary>
        public void seg_16_sector_4_sector_yellow()
        {
            Log.Info("Sending event seg_16_sector_4 sector_yellow");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// Sync form of sector_yellow for seg_16.
        /// </summary>
        public void seg_16_sector_4_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 sector_yellow");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// Queues sector_white for _seg_16_sector_4.
        /// </summary>
        public void seg_16_sector_4_sector_white()
        {
            Log.Info("Sending event seg_16_sector_4 sector_white");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }

        /// <summary>
        /// Sync form of sector_white for seg_16.
        /// </summary>
        public void seg_16_sector_4_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 sector_white");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }

        /// <summary>
        /// Queues sector_black for _seg_16_sector_4.
        /// </summary>
        public void seg_16_sector_4_sector_black()
        {
            Log.Info("Sending event seg_16_sector_4 sector_black");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }

        /// <summary>
        /// Sync form of sector_black for seg_16.
        /// </summary>
        public void seg_16_sector_4_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 sector_black");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }

        /// <summary>
        /// Queues valueAdd_black for _seg_16_sector_4, distinct from value_black below.
        /// </summary>
        public void seg_16_sector_4_valueAdd_black()
        {
            Log.Info("Sending event seg_16_sector_4 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }

        /// <summary>
        /// Sync form of valueAdd_black for seg_16.
        /// </summary>
        public void seg_16_sector_4_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 valueAdd_black");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }

        /// <summary>
        /// Queues value_white for _seg_16_sector_4.
        /// </summary>
        public void seg_16_sector_4_value_white()
        {
            Log.Info("Sending event seg_16_sector_4 value_white");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }

        /// <summary>
        /// Sync form of value_white for seg_16.
        /// </summary>
        public void seg_16_sector_4_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 value_white");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }

        /// <summary>
        /// Queues valueAdd_yellow for _seg_16_sector_4.
        /// </summary>
        public void seg_16_sector_4_valueAdd_yellow()
        {
            Log.Info("Sending event seg_16_sector_4 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }

        /// <summary>
        /// Sync form of valueAdd_yellow for seg_16.
        /// </summary>
        public void seg_16_sector_4_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 valueAdd_yellow");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }

        /// <summary>
        /// Queues value_yellow for _seg_16_sector_4.
        /// </summary>
        public void seg_16_sector_4_value_yellow()
        {
            Log.Info("Sending event seg_16_sector_4 value_yellow");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }

        /// <summary>
        /// Sync form of value_yellow for seg_16.
        /// </summary>
        public void seg_16_sector_4_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 value_yellow");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }

        /// <summary>
        /// Queues valueAdd_red for _seg_16_sector_4.
        /// </summary>
        public void seg_16_sector_4_valueAdd_red()
        {
            Log.Info("Sending event seg_16_sector_4 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }

        /// <summary>
        /// Sync form of valueAdd_red for seg_16.
        /// </summary>
        public void seg_16_sector_4_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 valueAdd_red");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }

        /// <summary>
        /// Queues value_red for _seg_16_sector_4.
        /// </summary>
        public void seg_16_sector_4_value_red()
        {
            Log.Info("Sending event seg_16_sector_4 value_red");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }

        /// <summary>
        /// Sync form of value_red for seg_16.
        /// </summary>
        public void seg_16_sector_4_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 value_red");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }

        /// <summary>
        /// Queues valueAdd_white for _seg_16_sector_4.
        /// </summary>
        public void seg_16_sector_4_valueAdd_white()
        {
            Log.Info("Sending event seg_16_sector_4 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }

        /// <summary>
        /// Sync form of valueAdd_white for seg_16.
        /// </summary>
        public void seg_16_sector_4_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 valueAdd_white");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }

        /// <summary>
        /// Queues value_black for _seg_16_sector_4.
        /// </summary>
        public void seg_16_sector_4_value_black()
        {
            Log.Info("Sending event seg_16_sector_4 value_black");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }

        /// <summary>
        /// Sync form of value_black for seg_16.
        /// </summary>
        public void seg_16_sector_4_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4 value_black");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
            }
            else
            {
                _seg_16_sector_4.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }

        /// <summary>
        /// Targets _seg_16_sector_4sectroController, the controller node paired with the seg_16
        /// sector, and sends sectroController_increase_prize through MarshalAsync.
        /// </summary>
        public void seg_16_sector_4sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_16_sector_4sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }

        /// <summary>
        /// Sync form of the seg_16 controller increase_prize event.
        /// </summary>
        public void seg_16_sector_4sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
            }
            else
            {
                _seg_16_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }

        /// <summary>
        /// Queues sectroController_default for the seg_16 controller node.
        /// </summary>
        public void seg_16_sector_4sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_16_sector_4sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game,() => _seg_16_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }

        /// <summary>
        /// Sync form of sectroController_default for the seg_16 controller.
        /// </summary>
        public void seg_16_sector_4sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_16_sector_4sectroController sectroController_default");
                ContextMarshaller.Marshal(Game,() => _seg_16_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
            }
            else
            {
                _seg_16_sector_4sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }

        /// <summary>
        /// Start of the seg_20_sector_4 methods. They use the same event literals as the earlier
        /// groups but send to the _seg_20_sector_4 field.
        /// </summary>
        public void seg_20_sector_4_sector_red()
        {
            Log.Info("Sending event seg_20_sector_4 sector_red");
            ContextMarshaller.MarshalAsync(Game,() => _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
        }

        /// <summary>
        /// Sync form of sector_red for seg_20, with the same marshal switch and logging rule.
        /// </summary>
        public void seg_20_sector_4_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 sector_red");
                ContextMarshaller.Marshal(Game,() => _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
            }
            else
            {
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }

        /// <summary>
        /// Queues sector_yellow for _seg_20_sector_4.
        /// </summary>
        public void seg_20_sector_4_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_4 sector_yellow");
            ContextMarshaller.MarshalAsync(Game,() => _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
        }

        /// <summary>
        /// Sync form of sector_yellow for seg_20.
        /// </summary>
        public void seg_20_sector_4_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_4 sector_yellow");
                ContextMarshaller.Marshal(Game,() => _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
            }
            else
            {
                _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }

        /// <summary>
        /// Queues sector_white for _seg_20_sector_4 through ContextMarshaller.MarshalAsync on Game,
        /// logging the request first.
        /// </summary>
        public void seg_20_sector_4_sector_white()
        {
            Log.Info("Sending event seg_20_sector_4 sector_white");
            ContextMarshaller.MarshalAsync(Game,() => _seg_20_sector_4.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
        }
    }
}
