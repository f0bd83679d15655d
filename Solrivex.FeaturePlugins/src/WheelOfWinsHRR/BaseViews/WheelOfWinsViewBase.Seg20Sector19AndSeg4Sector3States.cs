#region auto-generated

/////////////////////////////////////////////////////////////////////
// This file is auto-generated. Any changes made to this 
// file will be permenantly lost when it is regenerated.
/////////////////////////////////////////////////////////////////////

#endregion auto-generated

using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        #region transition wheelSegments -> _wheelSegments
        /// <summary>
        /// Sends named string events to the state machines of child scene nodes held in fields, one
        /// region per target node: _wheelSegments, the two sector nodes _seg_20_sector_19 and
        /// _seg_4_sector_3, their two controller nodes, and _seg_20_sector_18. Each event has one
        /// or two entry points. The plain method logs and hands a lambda to
        /// ContextMarshaller.MarshalAsync with Game. The _Sync method by default logs and hands the
        /// same lambda to ContextMarshaller.Marshal, and with marshal set to false it calls
        /// SendEvent directly on the calling thread and logs nothing. The string wrapped in each
        /// ParamEvent&lt;string&gt; is the event name, and the two sector nodes accept the same
        /// twelve names. The only state these methods use is Game, the target node fields and the
        /// Log instance.
        /// </summary>
        public void wheelSegments_wheelSegments_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelSegments wheelSegments_4");
                ContextMarshaller.Marshal(Game, () => { _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_4")); });
            }
            else
            {
                _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_4"));
            }
        }
        /// <summary>
        /// Fire-and-forget form of the wheelSegments_12 event. It writes the log entry on the
        /// caller's side before handing the send over, so the log records the request and not the
        /// resulting transition.
        /// </summary>
        public void wheelSegments_wheelSegments_12()
        {
            Log.Info("Sending event wheelSegments wheelSegments_12");
            // The lambda reads _wheelSegments when it runs, not when it is built. A node assigned
            // to the field in between receives the event, and a null field at that moment throws
            // inside the marshalled call rather than here.
            ContextMarshaller.MarshalAsync(Game, () => { _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_12")); });
        }
        /// <summary>
        /// Counterpart of wheelSegments_12 that takes a flag. With the default marshal=true it goes
        /// through ContextMarshaller.Marshal instead of MarshalAsync. Passing false skips
        /// ContextMarshaller entirely and sends on the calling thread.
        /// </summary>
        public void wheelSegments_wheelSegments_12_Sync(bool marshal = true)
        {
            // The single flag decides both the route the event takes and whether anything is
            // logged.
            if (marshal)
            {
                // Only the marshalled branch logs, so a direct send leaves no "Sending event" line
                // behind.
                Log.Info("Sending event wheelSegments wheelSegments_12");
                // This uses the same target and event string as the asynchronous wheelSegments_12
                // method; only the ContextMarshaller entry point differs.
                ContextMarshaller.Marshal(Game, () => { _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_12")); });
            }
            else
            {
                // Direct path: SendEvent runs on the calling thread before this method returns,
                // with no log entry and no hand-off involving Game.
                _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_12"));
            }
        }
        /// <summary>
        /// Sends the event string "wheelSegments_16". Each call builds a new ParamEvent, so two
        /// quick calls hand over two separate events rather than one merged event.
        /// </summary>
        public void wheelSegments_wheelSegments_16()
        {
            Log.Info("Sending event wheelSegments wheelSegments_16");
            // Game is the context argument for every ContextMarshaller call in this class. Its
            // value is read here, when the call is made, while the field inside the lambda is read
            // later, when the lambda executes.
            ContextMarshaller.MarshalAsync(Game, () => { _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_16")); });
        }
        /// <summary>
        /// Flag-driven sender for wheelSegments_16. Callers that omit the argument get the
        /// marshalled, logged path; only an explicit false gives the direct, silent send.
        /// </summary>
        public void wheelSegments_wheelSegments_16_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelSegments wheelSegments_16");
                ContextMarshaller.Marshal(Game, () => { _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_16")); });
            }
            else
            {
                _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_16"));
            }
        }
        /// <summary>
        /// Sends "wheelSegments_8". The method name and the string literal are independent, so
        /// renaming the method does not change the event that is sent, and changing the literal
        /// does not change the method name.
        /// </summary>
        public void wheelSegments_wheelSegments_8()
        {
            Log.Info("Sending event wheelSegments wheelSegments_8");
            ContextMarshaller.MarshalAsync(Game, () => { _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_8")); });
        }
        /// <summary>
        /// Flag-driven form of wheelSegments_8, following the same three-way pattern: log and
        /// Marshal when true, or a bare SendEvent when false.
        /// </summary>
        public void wheelSegments_wheelSegments_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event wheelSegments wheelSegments_8");
                ContextMarshaller.Marshal(Game, () => { _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_8")); });
            }
            else
            {
                _wheelSegments.StateMachine.SendEvent(new ParamEvent<string>("wheelSegments_8"));
            }
        }
        #endregion transition wheelSegments -> _wheelSegments

        #region transition seg_20_sector_19 -> _seg_20_sector_19
        /// <summary>
        /// First of the twelve event senders for _seg_20_sector_19. The string "sector_red" is also
        /// sent by seg_4_sector_3_sector_red, so the field, not the string, decides which sector
        /// node reacts.
        /// </summary>
        public void seg_20_sector_19_sector_red()
        {
            Log.Info("Sending event seg_20_sector_19 sector_red");
            // This uses the asynchronous route only. A caller that needs the alternative route, or
            // no marshalling at all, uses the _Sync method below.
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); });
        }
        /// <summary>
        /// With marshal=false, "sector_red" reaches _seg_20_sector_19 immediately on the caller's
        /// thread and produces no log entry.
        /// </summary>
        public void seg_20_sector_19_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 sector_red");
                // Marshal receives the same Game context as MarshalAsync above, so both routes
                // target the same context and differ only in the ContextMarshaller method used.
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); });
            }
            else
            {
                // An unmarshalled send dereferences _seg_20_sector_19 right here, so a null field
                // throws in the caller's frame instead of inside ContextMarshaller.
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Sends "sector_yellow" to _seg_20_sector_19, one of the four sector_ colour events
        /// together with red, white and black.
        /// </summary>
        public void seg_20_sector_19_sector_yellow()
        {
            Log.Info("Sending event seg_20_sector_19 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")); });
        }
        /// <summary>
        /// Flag-driven form of sector_yellow. The logged text names the node region and the event,
        /// which matches the string passed to ParamEvent.
        /// </summary>
        public void seg_20_sector_19_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 sector_yellow");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")); });
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Sends "sector_white" asynchronously. The log message and the event string are separate
        /// literals, so editing one leaves the other unchanged.
        /// </summary>
        public void seg_20_sector_19_sector_white()
        {
            Log.Info("Sending event seg_20_sector_19 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_white")); });
        }
        /// <summary>
        /// Flag-driven form of sector_white, with the usual split between a logged marshalled send
        /// and a silent direct send.
        /// </summary>
        public void seg_20_sector_19_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 sector_white");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_white")); });
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Sends "sector_black", the last of the four sector_ colour events for this node.
        /// </summary>
        public void seg_20_sector_19_sector_black()
        {
            Log.Info("Sending event seg_20_sector_19 sector_black");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_black")); });
        }
        /// <summary>
        /// Flag-driven form of sector_black. Each branch creates its own ParamEvent, so no event
        /// object is shared between calls.
        /// </summary>
        public void seg_20_sector_19_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 sector_black");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_black")); });
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// Sends "valueAdd_black". The valueAdd_ events form a family distinct from the value_
        /// events and the sector_ events, and each colour has one method of each family.
        /// </summary>
        public void seg_20_sector_19_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_19 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")); });
        }
        /// <summary>
        /// Flag-driven form of valueAdd_black for _seg_20_sector_19.
        /// </summary>
        public void seg_20_sector_19_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")); });
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// Sends "value_white". The string has no "Add" and so is a different event from
        /// "valueAdd_white" further below.
        /// </summary>
        public void seg_20_sector_19_value_white()
        {
            Log.Info("Sending event seg_20_sector_19 value_white");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_white")); });
        }
        /// <summary>
        /// Flag-driven form of value_white. Mixing the two routes is possible: an asynchronous call
        /// followed by a direct call both go to the same state machine.
        /// </summary>
        public void seg_20_sector_19_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 value_white");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_white")); });
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Sends "valueAdd_yellow" to _seg_20_sector_19 through MarshalAsync.
        /// </summary>
        public void seg_20_sector_19_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_19 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); });
        }
        /// <summary>
        /// Flag-driven form of valueAdd_yellow. The log line is inside the if, so marshal=false
        /// stays silent here as well.
        /// </summary>
        public void seg_20_sector_19_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); });
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Sends "value_yellow" asynchronously to _seg_20_sector_19.
        /// </summary>
        public void seg_20_sector_19_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_19 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); });
        }
        /// <summary>
        /// Flag-driven form of value_yellow.
        /// </summary>
        public void seg_20_sector_19_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 value_yellow");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); });
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Sends "valueAdd_red" asynchronously to _seg_20_sector_19.
        /// </summary>
        public void seg_20_sector_19_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_19 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")); });
        }
        /// <summary>
        /// Flag-driven form of valueAdd_red, following the same Marshal-or-direct pattern.
        /// </summary>
        public void seg_20_sector_19_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")); });
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Sends "value_red" asynchronously to _seg_20_sector_19.
        /// </summary>
        public void seg_20_sector_19_value_red()
        {
            Log.Info("Sending event seg_20_sector_19 value_red");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_red")); });
        }
        /// <summary>
        /// Flag-driven form of value_red.
        /// </summary>
        public void seg_20_sector_19_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 value_red");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_red")); });
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Sends "valueAdd_white" asynchronously to _seg_20_sector_19.
        /// </summary>
        public void seg_20_sector_19_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_19 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")); });
        }
        /// <summary>
        /// Flag-driven form of valueAdd_white.
        /// </summary>
        public void seg_20_sector_19_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")); });
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Sends "value_black", the twelfth event for _seg_20_sector_19. The seg_4_sector_3 region
        /// below repeats the same twelve names against its own field.
        /// </summary>
        public void seg_20_sector_19_value_black()
        {
            Log.Info("Sending event seg_20_sector_19 value_black");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_black")); });
        }
        /// <summary>
        /// Flag-driven form of value_black, the last sender for this node.
        /// </summary>
        public void seg_20_sector_19_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19 value_black");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_black")); });
            }
            else
            {
                _seg_20_sector_19.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        #endregion transition seg_20_sector_19 -> _seg_20_sector_19

        #region transition seg_20_sector_19sectroController -> _seg_20_sector_19sectroController
        /// <summary>
        /// Sends "sectroController_increase_prize" to _seg_20_sector_19sectroController, a node
        /// held in a separate field from _seg_20_sector_19. An event sent to one of them is never
        /// forwarded to the other by this code.
        /// </summary>
        public void seg_20_sector_19sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_19sectroController sectroController_increase_prize");
            // The event name carries the sectroController_ prefix exactly as spelled, and the same
            // literal is used for the seg_4 controller.
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")); });
        }
        /// <summary>
        /// Flag-driven form of increase_prize for the seg_20_sector_19 controller.
        /// </summary>
        public void seg_20_sector_19sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19sectroController sectroController_increase_prize");
                // Marshalled branch: this logs the request and passes the lambda to
                // ContextMarshaller.Marshal together with Game.
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")); });
            }
            else
            {
                // Direct branch: this sends on the calling thread with no log entry.
                _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Sends "sectroController_default" to the seg_20_sector_19 controller. This is the only
        /// other event this controller node receives from this class.
        /// </summary>
        public void seg_20_sector_19sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_19sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")); });
        }
        /// <summary>
        /// Flag-driven form of sectroController_default. Sending it through one route and
        /// increase_prize through the other gives no ordering guarantee from this code between the
        /// two events.
        /// </summary>
        public void seg_20_sector_19sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_19sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => { _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")); });
            }
            else
            {
                _seg_20_sector_19sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        #endregion transition seg_20_sector_19sectroController -> _seg_20_sector_19sectroController

        #region transition seg_4_sector_3 -> _seg_4_sector_3
        /// <summary>
        /// Region for _seg_4_sector_3. Its twelve methods mirror the seg_20_sector_19 region name
        /// for name, and only the target field and the log prefix change.
        /// </summary>
        public void seg_4_sector_3_sector_red()
        {
            Log.Info("Sending event seg_4_sector_3 sector_red");
            // The same "sector_red" string as for seg_20_sector_19. This lambda dereferences
            // _seg_4_sector_3, so only that node's state machine receives the event.
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); });
        }
        /// <summary>
        /// Flag-driven form of sector_red for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_sector_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 sector_red");
                // Marshalled send that logs the "seg_4_sector_3" prefix, which tells the two
                // sector nodes apart in the log.
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); });
            }
            else
            {
                // Direct send: it throws immediately in the caller if _seg_4_sector_3 is null.
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Sends "sector_yellow" asynchronously to _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_sector_yellow()
        {
            Log.Info("Sending event seg_4_sector_3 sector_yellow");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")); });
        }
        /// <summary>
        /// Flag-driven form of sector_yellow for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_sector_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 sector_yellow");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")); });
            }
            else
            {
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Sends "sector_white" asynchronously to _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_sector_white()
        {
            Log.Info("Sending event seg_4_sector_3 sector_white");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white")); });
        }
        /// <summary>
        /// Flag-driven form of sector_white for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 sector_white");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white")); });
            }
            else
            {
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Sends "sector_black" asynchronously to _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_sector_black()
        {
            Log.Info("Sending event seg_4_sector_3 sector_black");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black")); });
        }
        /// <summary>
        /// Flag-driven form of sector_black for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 sector_black");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black")); });
            }
            else
            {
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// Sends "valueAdd_black" asynchronously to _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_valueAdd_black()
        {
            Log.Info("Sending event seg_4_sector_3 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")); });
        }
        /// <summary>
        /// Flag-driven form of valueAdd_black for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")); });
            }
            else
            {
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// Sends "value_white" asynchronously to _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_value_white()
        {
            Log.Info("Sending event seg_4_sector_3 value_white");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white")); });
        }
        /// <summary>
        /// Flag-driven form of value_white for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 value_white");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white")); });
            }
            else
            {
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Sends "valueAdd_yellow" asynchronously to _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_valueAdd_yellow()
        {
            Log.Info("Sending event seg_4_sector_3 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); });
        }
        /// <summary>
        /// Flag-driven form of valueAdd_yellow for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")); });
            }
            else
            {
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Sends "value_yellow" asynchronously to _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_value_yellow()
        {
            Log.Info("Sending event seg_4_sector_3 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); });
        }
        /// <summary>
        /// Flag-driven form of value_yellow for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 value_yellow");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")); });
            }
            else
            {
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Sends "valueAdd_red" asynchronously to _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_valueAdd_red()
        {
            Log.Info("Sending event seg_4_sector_3 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")); });
        }
        /// <summary>
        /// Flag-driven form of valueAdd_red for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")); });
            }
            else
            {
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Sends "value_red" asynchronously to _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_value_red()
        {
            Log.Info("Sending event seg_4_sector_3 value_red");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red")); });
        }
        /// <summary>
        /// Flag-driven form of value_red for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 value_red");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red")); });
            }
            else
            {
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Sends "valueAdd_white" asynchronously to _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_valueAdd_white()
        {
            Log.Info("Sending event seg_4_sector_3 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")); });
        }
        /// <summary>
        /// Flag-driven form of valueAdd_white for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")); });
            }
            else
            {
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Sends "value_black" asynchronously, the last of the twelve senders for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_value_black()
        {
            Log.Info("Sending event seg_4_sector_3 value_black");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black")); });
        }
        /// <summary>
        /// Flag-driven form of value_black for _seg_4_sector_3.
        /// </summary>
        public void seg_4_sector_3_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3 value_black");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black")); });
            }
            else
            {
                _seg_4_sector_3.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
            }
        }
        #endregion transition seg_4_sector_3 -> _seg_4_sector_3

        #region transition seg_4_sector_3sectroController -> _seg_4_sector_3sectroController
        /// <summary>
        /// Sends "sectroController_increase_prize" to _seg_4_sector_3sectroController. This is the
        /// same event string used for the seg_20_sector_19 controller, routed to a different node
        /// by the field.
        /// </summary>
        public void seg_4_sector_3sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_4_sector_3sectroController sectroController_increase_prize");
            // The lambda reads _seg_4_sector_3sectroController when it executes, as every
            // asynchronous sender here does.
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")); });
        }
        /// <summary>
        /// Flag-driven form of increase_prize for the seg_4_sector_3 controller.
        /// </summary>
        public void seg_4_sector_3sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3sectroController sectroController_increase_prize");
                // Logged, marshalled route through ContextMarshaller.Marshal with Game.
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")); });
            }
            else
            {
                // Unlogged direct send on the calling thread.
                _seg_4_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Sends "sectroController_default" asynchronously to the seg_4_sector_3 controller.
        /// </summary>
        public void seg_4_sector_3sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_4_sector_3sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => { _seg_4_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")); });
        }
        /// <summary>
        /// Flag-driven form of sectroController_default for the seg_4_sector_3 controller, the
        /// final method of that pair.
        /// </summary>
        public void seg_4_sector_3sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_4_sector_3sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => { _seg_4_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")); });
            }
            else
            {
                _seg_4_sector_3sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
            }
        }
        #endregion transition seg_4_sector_3sectroController -> _seg_4_sector_3sectroController

        #region transition seg_20_sector_18 -> _seg_20_sector_18
        /// <summary>
        /// Targets _seg_20_sector_18 with the same "sector_red" string used for the other sector
        /// nodes. This method takes no flag and always goes through MarshalAsync, so it offers no
        /// direct-send option.
        /// </summary>
        public void seg_20_sector_18_sector_red()
        {
            Log.Info("Sending event seg_20_sector_18 sector_red");
            // The send is built and queued exactly like the other asynchronous methods; only the
            // dereferenced field differs.
            ContextMarshaller.MarshalAsync(Game, () => { _seg_20_sector_18.StateMachine.SendEvent(new ParamEvent<string>("sector_red")); });
        }
        #endregion transition seg_20_sector_18 -> _seg_20_sector_18
    }
} // Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
