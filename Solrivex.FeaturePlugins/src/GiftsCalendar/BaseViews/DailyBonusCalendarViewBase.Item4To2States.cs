/*
 * Sends named string events to the state machines held by this view's item fields, with one
 * trigger method per field-and-event pair. Each trigger wraps a literal event name in a new
 * ParamEvent<String> and calls SendEvent on the StateMachine of one field, such as
 * _item_3boxStates or _item_4boxStatesbadgeStates. The parameterless form logs the request and
 * hands the send to ContextMarshaller.MarshalAsync with Game. The _Sync form takes a marshal flag:
 * when it is true, the method logs and routes through ContextMarshaller.Marshal with Game; when it
 * is false, it sends inline and writes no log. The methods share no state beyond the node fields
 * they read.
 */
namespace Solrivex.FeaturePlugins.GiftsCalendar.BaseViews
{
    using MetroLog;
    using Pulse;
    using Pulse.Scene;
    using System;
    public partial class DailyBonusCalendarViewBase : Node
    {
        #region Triggers
        /// <summary>
        /// Sends day_3 to the state machine of _item_4boxStatesbadgeStates. marshal defaults to
        /// true, so a bare call logs and goes through ContextMarshaller.Marshal. For example,
        /// item_4boxStatesbadgeStates_day_3_Sync(false) skips both the log and the marshaller and
        /// calls SendEvent directly.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_3_Sync(bool marshal = true)
        {
            // Only this flag picks the route. Nothing here checks which thread or context the
            // caller is on, so a false argument is taken at its word.
            if (marshal)
            {
                // The log line is written before the send is handed off, so it records that the
                // event was requested, not that the state machine has taken the transition.
                Log.Info("Sending event item_4boxStatesbadgeStates day_3");
                 // The lambda reads _item_4boxStatesbadgeStates when it runs, not when it is
                 // created. Whatever node the field holds at that moment receives the event, and
                 // the ParamEvent is also built only then.
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_3")));
            }
            else
            {
                // Unmarshalled path: there is no log entry and no ContextMarshaller hop, so
                // SendEvent runs on the caller's thread before this method returns.
                _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_3"));
            }            
        }
        /// <summary>
        /// Queued form for day_6. Whatever MarshalAsync returns is discarded, so this method gives
        /// the caller no handle to wait on or to learn how the send turned out.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_6()
        {
            Log.Info("Sending event item_4boxStatesbadgeStates day_6");
            // The event name is a plain string literal that must match what the badge state
            // machine listens for, and the compiler cannot catch a mismatch. The same literal also
            // appears in the log text and in the _Sync twin, so a rename has to change all three.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_6")));
        }
        /// <summary>
        /// Twin of item_4boxStatesbadgeStates_day_6. Both branches build the same ParamEvent and
        /// differ only in routing and logging.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4boxStatesbadgeStates day_6");
                 // This call uses Marshal instead of MarshalAsync, with the same Game context.
                 // That choice of method is the only difference from the parameterless form.
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_6")));
            }
            else
            {
                // Inline send with no log. A problem in the state machine here reaches this caller
                // directly, not through ContextMarshaller.
                _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_6"));
            }            
        }
        /// <summary>
        /// Queues day_7 for the fourth item's badge. It has the same shape as the other badge
        /// triggers, and only the literal changes.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_7()
        {
            Log.Info("Sending event item_4boxStatesbadgeStates day_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_7")));
        }
        /// <summary>
        /// day_7 twin. Called with no argument it logs "Sending event item_4boxStatesbadgeStates
        /// day_7" and marshals; that text is what to search for in logs.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4boxStatesbadgeStates day_7");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_7")));
            }
            else
            {
                // Runs only when marshal is false. In that case the send happens inline and leaves
                // no trace in the log.
                _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_7"));
            }            
        }
        /// <summary>
        /// Queues day_4 for _item_4boxStatesbadgeStates through MarshalAsync with Game.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_4()
        {
            Log.Info("Sending event item_4boxStatesbadgeStates day_4");
            // A fresh ParamEvent is allocated for every call. No event instance is cached or
            // shared between triggers.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_4")));
        }
        /// <summary>
        /// day_4 twin. With marshal true, SendEvent runs inside the lambda given to Marshal; with
        /// false, it runs right here.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4boxStatesbadgeStates day_4");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_4")));
            }
            else
            {
                // Direct send. It reads the field now, not later, because no lambda is involved on
                // this path.
                _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_4"));
            }            
        }
        /// <summary>
        /// Queues day_5 for the fourth item's badge state machine.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_5()
        {
            Log.Info("Sending event item_4boxStatesbadgeStates day_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_5")));
        }
        /// <summary>
        /// day_5 twin. The default argument means that dropping the parameter from a call site
        /// keeps the marshalled behaviour.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4boxStatesbadgeStates day_5");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_5")));
            }
            else
            {
                // Inline, unlogged day_5 send.
                _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_5"));
            }            
        }
        /// <summary>
        /// Queues day_1 for _item_4boxStatesbadgeStates. Nothing in this method ties the day events
        /// to each other or to a calendar date; the string alone selects the event.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_1()
        {
            Log.Info("Sending event item_4boxStatesbadgeStates day_1");
            // Same log-then-MarshalAsync sequence as the other queued triggers. The log text joins
            // the field name and the event with a space.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_1")));
        }
        /// <summary>
        /// day_1 twin with the usual marshal flag.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4boxStatesbadgeStates day_1");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_1")));
            }
            else
            {
                // Direct day_1 send on the caller's thread.
                _item_4boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_1"));
            }            
        }
        /// <summary>
        /// Queues holder_3 to a separate state machine, _item_4boxStatesitemHoldersStates, not the
        /// badge one. Holder and day events therefore go to different machines on the same item.
        /// </summary>
        public void item_4boxStatesitemHoldersStates_holder_3()
        {
            Log.Info("Sending event item_4boxStatesitemHoldersStates holder_3");
            // The lambda captures this and reads _item_4boxStatesitemHoldersStates when it
            // executes, so the field must still hold a node at that point.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_3")));
        }
        /// <summary>
        /// holder_3 twin. Passing marshal true logs and marshals, while false sends inline without
        /// logging.
        /// </summary>
        public void item_4boxStatesitemHoldersStates_holder_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4boxStatesitemHoldersStates holder_3");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_3")));
            }
            else
            {
                // Inline holder_3 send.
                _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_3"));
            }            
        }
        /// <summary>
        /// Queues holder_2 for the fourth item's holder state machine.
        /// </summary>
        public void item_4boxStatesitemHoldersStates_holder_2()
        {
            Log.Info("Sending event item_4boxStatesitemHoldersStates holder_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_2")));
        }
        /// <summary>
        /// holder_2 twin.
        /// </summary>
        public void item_4boxStatesitemHoldersStates_holder_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4boxStatesitemHoldersStates holder_2");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_2")));
            }
            else
            {
                _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_2"));
            }            
        }
        /// <summary>
        /// Queues holder_4 through MarshalAsync with Game.
        /// </summary>
        public void item_4boxStatesitemHoldersStates_holder_4()
        {
            Log.Info("Sending event item_4boxStatesitemHoldersStates holder_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_4")));
        }
        /// <summary>
        /// holder_4 twin. The if and else branches pass an identical event, so the flag cannot
        /// change which transition is requested.
        /// </summary>
        public void item_4boxStatesitemHoldersStates_holder_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4boxStatesitemHoldersStates holder_4");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_4")));
            }
            else
            {
                _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_4"));
            }            
        }
        /// <summary>
        /// Queues holder_1 for _item_4boxStatesitemHoldersStates.
        /// </summary>
        public void item_4boxStatesitemHoldersStates_holder_1()
        {
            Log.Info("Sending event item_4boxStatesitemHoldersStates holder_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_1")));
        }
        /// <summary>
        /// holder_1 twin.
        /// </summary>
        public void item_4boxStatesitemHoldersStates_holder_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_4boxStatesitemHoldersStates holder_1");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_1")));
            }
            else
            {
                // Inline holder_1 send with no log.
                _item_4boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_1"));
            }            
        }
        /// <summary>
        /// Queues dis to the state machine of _item_3 itself, not to one of its box, badge or
        /// holder machines.
        /// </summary>
        public void item_3_dis()
        {
            Log.Info("Sending event item_3 dis");
            // Same pattern as the box triggers, written here without spaces around the lambda
            // arrow; the behaviour is identical.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis")));
        }
        /// <summary>
        /// dis twin. For example, item_3_dis_Sync() logs "Sending event item_3 dis" and marshals,
        /// while item_3_dis_Sync(false) calls SendEvent at once with no log.
        /// </summary>
        public void item_3_dis_Sync(bool marshal = true)
        {
            // Callers that already run in the context Game's marshaller targets can pass false to
            // skip the hop. The method itself does not verify this.
            if (marshal)
            {
                Log.Info("Sending event item_3 dis");
                 Pulse.ContextMarshaller.Marshal(Game, ()=> _item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis")));
            }
            else
            {
                // Inline dis send on _item_3.
                _item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis"));
            }            
        }
        /// <summary>
        /// Queues up to _item_3's own state machine.
        /// </summary>
        public void item_3_up()
        {
            Log.Info("Sending event item_3 up");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up")));
        }
        /// <summary>
        /// up twin with the marshal flag.
        /// </summary>
        public void item_3_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3 up");
                 Pulse.ContextMarshaller.Marshal(Game, ()=> _item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up")));
            }
            else
            {
                // Direct up send.
                _item_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up"));
            }            
        }
        /// <summary>
        /// Queues box_idle for _item_3boxStates, which is a separate machine from _item_3's own.
        /// </summary>
        public void item_3boxStates_box_idle()
        {
            Log.Info("Sending event item_3boxStates box_idle");
            // Logging comes first and the send is handed to MarshalAsync second, so the log shows
            // the request even when the send has not run yet.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_idle")));
        }
        /// <summary>
        /// box_idle twin.
        /// </summary>
        public void item_3boxStates_box_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStates box_idle");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_idle")));
            }
            else
            {
                _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_idle"));
            }            
        }
        /// <summary>
        /// Queues box_open for the third item's box state machine.
        /// </summary>
        public void item_3boxStates_box_open()
        {
            Log.Info("Sending event item_3boxStates box_open");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_open")));
        }
        /// <summary>
        /// box_open twin. The marshalled and inline branches build the same event.
        /// </summary>
        public void item_3boxStates_box_open_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStates box_open");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_open")));
            }
            else
            {
                _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_open"));
            }            
        }
        /// <summary>
        /// Queues box_add_mark for _item_3boxStates.
        /// </summary>
        public void item_3boxStates_box_add_mark()
        {
            Log.Info("Sending event item_3boxStates box_add_mark");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_add_mark")));
        }
        /// <summary>
        /// box_add_mark twin. Passing false sends the event before the method returns.
        /// </summary>
        public void item_3boxStates_box_add_mark_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStates box_add_mark");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_add_mark")));
            }
            else
            {
                _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_add_mark"));
            }            
        }
        /// <summary>
        /// Queues box_static for the third item's box.
        /// </summary>
        public void item_3boxStates_box_static()
        {
            Log.Info("Sending event item_3boxStates box_static");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_static")));
        }
        /// <summary>
        /// box_static twin.
        /// </summary>
        public void item_3boxStates_box_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStates box_static");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_static")));
            }
            else
            {
                _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_static"));
            }            
        }
        /// <summary>
        /// Queues box_default for _item_3boxStates.
        /// </summary>
        public void item_3boxStates_box_default()
        {
            Log.Info("Sending event item_3boxStates box_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_default")));
        }
        /// <summary>
        /// box_default twin with the marshal flag.
        /// </summary>
        public void item_3boxStates_box_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStates box_default");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_default")));
            }
            else
            {
                // Inline box_default send with no log.
                _item_3boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_default"));
            }            
        }
        /// <summary>
        /// Queues day_hide for the third item's badge machine. Its name has the same day_ prefix as
        /// the numbered badge events, but it is not numbered.
        /// </summary>
        public void item_3boxStatesbadgeStates_day_hide()
        {
            Log.Info("Sending event item_3boxStatesbadgeStates day_hide");
            // Same log-then-MarshalAsync sequence, sending to _item_3boxStatesbadgeStates.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_hide")));
        }
        /// <summary>
        /// day_hide twin.
        /// </summary>
        public void item_3boxStatesbadgeStates_day_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesbadgeStates day_hide");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_hide")));
            }
            else
            {
                // Inline day_hide send.
                _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_hide"));
            }            
        }
        /// <summary>
        /// Queues day_2 for _item_3boxStatesbadgeStates.
        /// </summary>
        public void item_3boxStatesbadgeStates_day_2()
        {
            Log.Info("Sending event item_3boxStatesbadgeStates day_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_2")));
        }
        public void item_3boxStatesbadgeStates_day_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesbadgeStates day_2");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_2")));
            }
            else
            {
                _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_2"));
            }            
        }
        /// <summary>
        /// Queues day_3 for the third item's badge.
        /// </summary>
        public void item_3boxStatesbadgeStates_day_3()
        {
            Log.Info("Sending event item_3boxStatesbadgeStates day_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_3")));
        }
        public void item_3boxStatesbadgeStates_day_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesbadgeStates day_3");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_3")));
            }
            else
            {
                _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_3"));
            }            
        }
        /// <summary>
        /// Queues day_6 for the third item's badge.
        /// </summary>
        public void item_3boxStatesbadgeStates_day_6()
        {
            Log.Info("Sending event item_3boxStatesbadgeStates day_6");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_6")));
        }
        public void item_3boxStatesbadgeStates_day_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesbadgeStates day_6");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_6")));
            }
            else
            {
                _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_6"));
            }            
        }
        /// <summary>
        /// Queues day_7 for the third item's badge.
        /// </summary>
        public void item_3boxStatesbadgeStates_day_7()
        {
            Log.Info("Sending event item_3boxStatesbadgeStates day_7");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_7")));
        }
        public void item_3boxStatesbadgeStates_day_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesbadgeStates day_7");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_7")));
            }
            else
            {
                _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_7"));
            }            
        }
        /// <summary>
        /// Queues day_4 for the third item's badge.
        /// </summary>
        public void item_3boxStatesbadgeStates_day_4()
        {
            Log.Info("Sending event item_3boxStatesbadgeStates day_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_4")));
        }
        public void item_3boxStatesbadgeStates_day_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesbadgeStates day_4");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_4")));
            }
            else
            {
                _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_4"));
            }            
        }
        /// <summary>
        /// Queues day_5 for the third item's badge.
        /// </summary>
        public void item_3boxStatesbadgeStates_day_5()
        {
            Log.Info("Sending event item_3boxStatesbadgeStates day_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_5")));
        }
        public void item_3boxStatesbadgeStates_day_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesbadgeStates day_5");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_5")));
            }
            else
            {
                _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_5"));
            }            
        }
        /// <summary>
        /// Queues day_1 for the third item's badge.
        /// </summary>
        public void item_3boxStatesbadgeStates_day_1()
        {
            Log.Info("Sending event item_3boxStatesbadgeStates day_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_1")));
        }
        /// <summary>
        /// day_1 twin. Nothing in this code orders one queued send against a later inline one, so
        /// mixing the two forms can apply events in a different order from the calls.
        /// </summary>
        public void item_3boxStatesbadgeStates_day_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesbadgeStates day_1");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_1")));
            }
            else
            {
                _item_3boxStatesbadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("day_1"));
            }            
        }
        /// <summary>
        /// Queues holder_3 for _item_3boxStatesitemHoldersStates.
        /// </summary>
        public void item_3boxStatesitemHoldersStates_holder_3()
        {
            Log.Info("Sending event item_3boxStatesitemHoldersStates holder_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_3")));
        }
        /// <summary>
        /// holder_3 twin for the third item's holders.
        /// </summary>
        public void item_3boxStatesitemHoldersStates_holder_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesitemHoldersStates holder_3");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_3")));
            }
            else
            {
                _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_3"));
            }            
        }
        /// <summary>
        /// Queues holder_2 for the third item's holder machine.
        /// </summary>
        public void item_3boxStatesitemHoldersStates_holder_2()
        {
            Log.Info("Sending event item_3boxStatesitemHoldersStates holder_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_2")));
        }
        public void item_3boxStatesitemHoldersStates_holder_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesitemHoldersStates holder_2");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_2")));
            }
            else
            {
                _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_2"));
            }            
        }
        /// <summary>
        /// Queues holder_4 for the third item's holder machine.
        /// </summary>
        public void item_3boxStatesitemHoldersStates_holder_4()
        {
            Log.Info("Sending event item_3boxStatesitemHoldersStates holder_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_4")));
        }
        public void item_3boxStatesitemHoldersStates_holder_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesitemHoldersStates holder_4");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_4")));
            }
            else
            {
                _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_4"));
            }            
        }
        /// <summary>
        /// Queues holder_1 for the third item's holder machine.
        /// </summary>
        public void item_3boxStatesitemHoldersStates_holder_1()
        {
            Log.Info("Sending event item_3boxStatesitemHoldersStates holder_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_1")));
        }
        public void item_3boxStatesitemHoldersStates_holder_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_3boxStatesitemHoldersStates holder_1");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_1")));
            }
            else
            {
                // Inline holder_1 send with no log.
                _item_3boxStatesitemHoldersStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("holder_1"));
            }            
        }
        /// <summary>
        /// Queues dis to _item_2's own state machine. This mirrors item_3_dis on a different field.
        /// </summary>
        public void item_2_dis()
        {
            Log.Info("Sending event item_2 dis");
            // The lambda reads _item_2 only when the marshaller runs it.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis")));
        }
        /// <summary>
        /// dis twin for _item_2.
        /// </summary>
        public void item_2_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2 dis");
                 Pulse.ContextMarshaller.Marshal(Game, ()=> _item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis")));
            }
            else
            {
                // Inline dis send on _item_2.
                _item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis"));
            }            
        }
        /// <summary>
        /// Queues up for _item_2.
        /// </summary>
        public void item_2_up()
        {
            Log.Info("Sending event item_2 up");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up")));
        }
        /// <summary>
        /// up twin for _item_2. The default argument of true keeps bare calls marshalled and
        /// logged.
        /// </summary>
        public void item_2_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2 up");
                 Pulse.ContextMarshaller.Marshal(Game, ()=> _item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up")));
            }
            else
            {
                _item_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up"));
            }            
        }
        /// <summary>
        /// Queues box_idle for _item_2boxStates.
        /// </summary>
        public void item_2boxStates_box_idle()
        {
            Log.Info("Sending event item_2boxStates box_idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_idle")));
        }
        /// <summary>
        /// box_idle twin for the second item's box.
        /// </summary>
        public void item_2boxStates_box_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStates box_idle");
                 Pulse.ContextMarshaller.Marshal(Game, () => _item_2boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_idle")));
            }
            else
            {
                // Direct box_idle send with no log.
                _item_2boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_idle"));
            }            
        }
        /// <summary>
        /// Queues box_open for _item_2boxStates.
        /// </summary>
        public void item_2boxStates_box_open()
        {
            Log.Info("Sending event item_2boxStates box_open");
            // The log text "Sending event item_2boxStates box_open" identifies this send among the
            // many similar box triggers.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _item_2boxStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("box_open")));
        }
        #endregion
    }
}
