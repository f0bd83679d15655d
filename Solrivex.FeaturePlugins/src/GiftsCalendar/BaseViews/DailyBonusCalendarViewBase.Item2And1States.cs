/*
 * Drives the calendar view's state machines by sending string-named events to them, with one
 * public method for each pairing of target and event. Each pairing comes in two forms. The plain
 * method logs the request and passes the send to ContextMarshaller.MarshalAsync with Game. The
 * _Sync method uses its marshal flag to choose between ContextMarshaller.Marshal with Game and a
 * direct SendEvent on the calling thread. The targets are the fields _item_2boxStates,
 * _item_2boxStatesbadgeStates, _item_2boxStatesitemHoldersStates, _item_1, _item_1boxStates,
 * _item_1boxStatesbadgeStates and _item_1boxStatesitemHoldersStates, each reached through its
 * StateMachine property. These methods keep no state of their own, so those fields must be set
 * before the send runs, or reading StateMachine throws.
 */
using MetroLog;
using Newtonsoft.Json;
using Solrivex.Common;
using Solrivex.Features;
using Solrivex.Machines;
using Solrivex.FeaturePlugins;
using Solrivex.BaseViews;
using Pulse.Events;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GiftsCalendar.BaseViews
{
    public partial class DailyBonusCalendarViewBase : Node
    {
        /// <summary>
        /// The marshal flag defaults to true, so calling this with no argument hands the box_open
        /// send to ContextMarshaller.Marshal along with Game. Passing false calls SendEvent on
        /// _item_2boxStates straight from the calling thread. The event name is a string literal,
        /// so it must match a name the state machine reacts to, and the compiler cannot catch a
        /// mismatch.
        /// </summary>
        public void item_2boxStates_box_open_Sync(bool marshal = true)
        {
            // Only this branch writes a log line. The direct branch is silent, so a log trace of
            // box_open sends misses every call made with marshal set to false.
            if (marshal)
            {
                Log.Info("Sending event item_2boxStates box_open");
                // The lambda captures this and reads _item_2boxStates only when it runs, and it
                // builds the ParamEvent at that point too. If the field were replaced between the
                // hand-over and the run, the newer object would get the event. The log line is
                // written before the hand-over, so it records the request, not the state machine's
                // handling of it.
                ContextMarshaller.Marshal(Game, () => _item_2boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open")));
            }
            else
            {
                // SendEvent runs on whatever thread called this method, with no hand-off. A null
                // _item_2boxStates or a null StateMachine throws NullReferenceException here,
                // straight into the caller.
                _item_2boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open"));
            }
        }
        /// <summary>
        /// This is the fire-and-forget form for box_add_mark. The method returns void after passing
        /// the send to MarshalAsync, so the caller gets nothing to wait on and cannot learn from
        /// this method when _item_2boxStates has seen the event.
        /// </summary>
        public void item_2boxStates_box_add_mark()
        {
            Log.Info("Sending event item_2boxStates box_add_mark");
            // The log line is written immediately, while the send waits for ContextMarshaller to
            // run the delegate. For example, calling box_add_mark and then box_static logs both
            // lines at once, in that order. The state machine, however, sees the events only when
            // the marshaller runs the two delegates.
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark")));
        }
        /// <summary>
        /// This follows the same three-way rule as the box_open variant: the default of true goes
        /// through Marshal with Game, and false calls SendEvent directly and writes no log.
        /// </summary>
        public void item_2boxStates_box_add_mark_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStates box_add_mark");
                ContextMarshaller.Marshal(Game, () => _item_2boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark")));
            }
            else
            {
                // This is the unmarshalled path, so a "Sending event item_2boxStates box_add_mark"
                // line in the log never comes from here.
                _item_2boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark"));
            }
        }
        /// <summary>
        /// This sends box_static to the same _item_2boxStates object as box_open, box_add_mark and
        /// box_default. Each of those names is just a different string given to one state machine,
        /// and its own transitions decide what each one changes.
        /// </summary>
        public void item_2boxStates_box_static()
        {
            Log.Info("Sending event item_2boxStates box_static");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static")));
        }
        /// <summary>
        /// With marshal true this blocks or returns according to ContextMarshaller.Marshal, not
        /// this code. With false, box_static reaches the state machine before this method returns.
        /// </summary>
        public void item_2boxStates_box_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStates box_static");
                ContextMarshaller.Marshal(Game, () => _item_2boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static")));
            }
            else
            {
                _item_2boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static"));
            }
        }
        /// <summary>
        /// This method and its _Sync twin both send box_default to _item_2boxStates. The number of
        /// "box_default" log lines equals the calls to this method plus the marshalled calls to the
        /// twin. Direct calls to the twin are not counted.
        /// </summary>
        public void item_2boxStates_box_default()
        {
            Log.Info("Sending event item_2boxStates box_default");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default")));
        }
        /// <summary>
        /// Each call creates its own ParamEvent, so repeated calls never share an event object
        /// between sends.
        /// </summary>
        public void item_2boxStates_box_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStates box_default");
                ContextMarshaller.Marshal(Game, () => _item_2boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default")));
            }
            else
            {
                _item_2boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default"));
            }
        }
        /// <summary>
        /// Badge events go to a separate field, _item_2boxStatesbadgeStates, so day_hide never
        /// passes through _item_2boxStates. Changing both the box and its badge takes two calls,
        /// one to each target.
        /// </summary>
        public void item_2boxStatesbadgeStates_day_hide()
        {
            Log.Info("Sending event item_2boxStatesbadgeStates day_hide");
            // The string names the event, and the log text names the target and event separately,
            // so the target name and event name can be searched independently in the log.
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide")));
        }
        /// <summary>
        /// Passing false here sends day_hide synchronously and writes no log. The default of true
        /// marshals with Game and logs first.
        /// </summary>
        public void item_2boxStatesbadgeStates_day_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesbadgeStates day_hide");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide")));
            }
            else
            {
                _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide"));
            }
        }
        /// <summary>
        /// The day is baked into the literal day_2 and is not computed from any value, so a caller
        /// holding a day number must pick the matching method. For example, a day index of 4 maps
        /// to item_2boxStatesbadgeStates_day_4, and no method here accepts the number itself.
        /// </summary>
        public void item_2boxStatesbadgeStates_day_2()
        {
            Log.Info("Sending event item_2boxStatesbadgeStates day_2");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2")));
        }
        /// <summary>
        /// This is the synchronous counterpart for day_2. Only the marshal flag changes how the
        /// send happens, while the target and event string stay fixed.
        /// </summary>
        public void item_2boxStatesbadgeStates_day_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesbadgeStates day_2");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2")));
            }
            else
            {
                _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2"));
            }
        }
        /// <summary>
        /// This sends day_3 to the badge state machine through MarshalAsync. Like every badge
        /// method, it touches only _item_2boxStatesbadgeStates.
        /// </summary>
        public void item_2boxStatesbadgeStates_day_3()
        {
            Log.Info("Sending event item_2boxStatesbadgeStates day_3");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3")));
        }
        public void item_2boxStatesbadgeStates_day_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesbadgeStates day_3");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3")));
            }
            else
            {
                _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3"));
            }
        }
        /// <summary>
        /// The day methods are declared in the order 2, 3, 6, 7, 4, 5, 1. The order has no effect,
        /// because each method sends only its own literal and reads no shared state.
        /// </summary>
        public void item_2boxStatesbadgeStates_day_6()
        {
            Log.Info("Sending event item_2boxStatesbadgeStates day_6");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6")));
        }
        public void item_2boxStatesbadgeStates_day_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesbadgeStates day_6");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6")));
            }
            else
            {
                _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6"));
            }
        }
        /// <summary>
        /// This sends day_7 to the badge state machine. Sending two day events in a row just
        /// delivers both strings in turn, and nothing in this code stops or merges them.
        /// </summary>
        public void item_2boxStatesbadgeStates_day_7()
        {
            Log.Info("Sending event item_2boxStatesbadgeStates day_7");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7")));
        }
        public void item_2boxStatesbadgeStates_day_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesbadgeStates day_7");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7")));
            }
            else
            {
                _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7"));
            }
        }
        /// <summary>
        /// This sends day_4 through MarshalAsync. The caller continues before the badge state
        /// machine has received it.
        /// </summary>
        public void item_2boxStatesbadgeStates_day_4()
        {
            Log.Info("Sending event item_2boxStatesbadgeStates day_4");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4")));
        }
        public void item_2boxStatesbadgeStates_day_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesbadgeStates day_4");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4")));
            }
            else
            {
                _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4"));
            }
        }
        /// <summary>
        /// This sends day_5. Apart from the string and the log text, it is identical to the other
        /// badge methods, so renaming an event means changing both literals in each of its two
        /// methods.
        /// </summary>
        public void item_2boxStatesbadgeStates_day_5()
        {
            Log.Info("Sending event item_2boxStatesbadgeStates day_5");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5")));
        }
        public void item_2boxStatesbadgeStates_day_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesbadgeStates day_5");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5")));
            }
            else
            {
                _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5"));
            }
        }
        /// <summary>
        /// This sends day_1 to _item_2boxStatesbadgeStates through MarshalAsync with Game.
        /// </summary>
        public void item_2boxStatesbadgeStates_day_1()
        {
            Log.Info("Sending event item_2boxStatesbadgeStates day_1");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1")));
        }
        /// <summary>
        /// Passing false is the only way to send day_1 to this badge without going through
        /// ContextMarshaller. No log line is written on that path.
        /// </summary>
        public void item_2boxStatesbadgeStates_day_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesbadgeStates day_1");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1")));
            }
            else
            {
                _item_2boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1"));
            }
        }
        /// <summary>
        /// Holder events go to a third field, _item_2boxStatesitemHoldersStates, kept apart from
        /// both the box and the badge. The number in holder_3 is part of the string literal, as
        /// with the day events.
        /// </summary>
        public void item_2boxStatesitemHoldersStates_holder_3()
        {
            Log.Info("Sending event item_2boxStatesitemHoldersStates holder_3");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3")));
        }
        public void item_2boxStatesitemHoldersStates_holder_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesitemHoldersStates holder_3");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3")));
            }
            else
            {
                _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3"));
            }
        }
        /// <summary>
        /// This sends holder_2 to the holder state machine through MarshalAsync. The method returns
        /// at once, whatever the outcome of the send.
        /// </summary>
        public void item_2boxStatesitemHoldersStates_holder_2()
        {
            Log.Info("Sending event item_2boxStatesitemHoldersStates holder_2");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2")));
        }
        public void item_2boxStatesitemHoldersStates_holder_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesitemHoldersStates holder_2");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2")));
            }
            else
            {
                _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2"));
            }
        }
        /// <summary>
        /// This sends holder_4. A caller picking a holder by index must map the index to this
        /// method itself. For example, an index of 4 means calling this method, since no method
        /// here takes the index.
        /// </summary>
        public void item_2boxStatesitemHoldersStates_holder_4()
        {
            Log.Info("Sending event item_2boxStatesitemHoldersStates holder_4");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4")));
        }
        public void item_2boxStatesitemHoldersStates_holder_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesitemHoldersStates holder_4");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4")));
            }
            else
            {
                _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4"));
            }
        }
        /// <summary>
        /// This sends holder_1 to _item_2boxStatesitemHoldersStates. It is the last holder event
        /// for this target, which is sent only events named holder_1 to holder_4.
        /// </summary>
        public void item_2boxStatesitemHoldersStates_holder_1()
        {
            Log.Info("Sending event item_2boxStatesitemHoldersStates holder_1");
            ContextMarshaller.MarshalAsync(Game, () => _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1")));
        }
        /// <summary>
        /// With false, holder_1 is sent on the caller's thread without logging. With the default of
        /// true, it is logged and handed to Marshal with Game.
        /// </summary>
        public void item_2boxStatesitemHoldersStates_holder_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_2boxStatesitemHoldersStates holder_1");
                ContextMarshaller.Marshal(Game, () => _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1")));
            }
            else
            {
                _item_2boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1"));
            }
        }
        /// <summary>
        /// This targets _item_1 itself rather than one of its box, badge or holder fields. The only
        /// events sent to it are dis and up.
        /// </summary>
        public void item_1_dis()
        {
            Log.Info("Sending event item_1 dis");
            ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// When marshal is false, the dis event reaches _item_1's state machine before this method
        /// returns. When marshal is true, the timing depends on ContextMarshaller.Marshal.
        /// </summary>
        public void item_1_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1 dis");
                ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// This sends up to _item_1 through MarshalAsync. Neither this method nor the dis method
        /// reads the state machine first, so sending up twice simply delivers the event twice.
        /// </summary>
        public void item_1_up()
        {
            Log.Info("Sending event item_1 up");
            ContextMarshaller.MarshalAsync(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        public void item_1_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1 up");
                ContextMarshaller.Marshal(Game, () => _item_1.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _item_1.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// This sends box_idle to the first item's box state machine, _item_1boxStates. It has a
        /// different field from the _item_2 box methods, so events sent here never reach
        /// _item_2boxStates.
        /// </summary>
        public void item_1boxStates_box_idle()
        {
            Log.Info("Sending event item_1boxStates box_idle");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle")));
        }
        /// <summary>
        /// This is the synchronous form of box_idle. The flag picks between a logged, marshalled
        /// send and a silent direct send.
        /// </summary>
        public void item_1boxStates_box_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStates box_idle");
                ContextMarshaller.Marshal(Game, () => _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle")));
            }
            else
            {
                _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle"));
            }
        }
        /// <summary>
        /// This sends box_open to _item_1boxStates. It uses the same event string as the _item_2
        /// version, but the object is different, so which item's box opens depends only on which
        /// method is called.
        /// </summary>
        public void item_1boxStates_box_open()
        {
            Log.Info("Sending event item_1boxStates box_open");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open")));
        }
        public void item_1boxStates_box_open_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStates box_open");
                ContextMarshaller.Marshal(Game, () => _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open")));
            }
            else
            {
                _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open"));
            }
        }
        /// <summary>
        /// This sends box_add_mark through MarshalAsync to _item_1boxStates. The lambda reads that
        /// field when the marshaller runs it.
        /// </summary>
        public void item_1boxStates_box_add_mark()
        {
            Log.Info("Sending event item_1boxStates box_add_mark");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark")));
        }
        public void item_1boxStates_box_add_mark_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStates box_add_mark");
                ContextMarshaller.Marshal(Game, () => _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark")));
            }
            else
            {
                _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark"));
            }
        }
        /// <summary>
        /// This sends box_static to the first item's box. The log text starts with item_1boxStates,
        /// which tells it apart from the item_2 box logs.
        /// </summary>
        public void item_1boxStates_box_static()
        {
            Log.Info("Sending event item_1boxStates box_static");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static")));
        }
        public void item_1boxStates_box_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStates box_static");
                ContextMarshaller.Marshal(Game, () => _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static")));
            }
            else
            {
                _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static"));
            }
        }
        /// <summary>
        /// This sends box_default to _item_1boxStates. It returns void without waiting.
        /// </summary>
        public void item_1boxStates_box_default()
        {
            Log.Info("Sending event item_1boxStates box_default");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default")));
        }
        /// <summary>
        /// Passing false calls SendEvent directly. A null _item_1boxStates then throws in the
        /// caller instead of inside the marshalled delegate.
        /// </summary>
        public void item_1boxStates_box_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStates box_default");
                ContextMarshaller.Marshal(Game, () => _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default")));
            }
            else
            {
                _item_1boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default"));
            }
        }
        /// <summary>
        /// The first item's badge has its own field, _item_1boxStatesbadgeStates. This method hides
        /// it by sending day_hide there, without affecting the second item's badge.
        /// </summary>
        public void item_1boxStatesbadgeStates_day_hide()
        {
            Log.Info("Sending event item_1boxStatesbadgeStates day_hide");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide")));
        }
        public void item_1boxStatesbadgeStates_day_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStatesbadgeStates day_hide");
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide")));
            }
            else
            {
                _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide"));
            }
        }
        /// <summary>
        /// This sends day_2 to the first item's badge. To show day 2 on both items, a caller needs
        /// this method and item_2boxStatesbadgeStates_day_2.
        /// </summary>
        public void item_1boxStatesbadgeStates_day_2()
        {
            Log.Info("Sending event item_1boxStatesbadgeStates day_2");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2")));
        }
        public void item_1boxStatesbadgeStates_day_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStatesbadgeStates day_2");
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2")));
            }
            else
            {
                _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2"));
            }
        }
        /// <summary>
        /// This sends day_3 through MarshalAsync with Game to _item_1boxStatesbadgeStates.
        /// </summary>
        public void item_1boxStatesbadgeStates_day_3()
        {
            Log.Info("Sending event item_1boxStatesbadgeStates day_3");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3")));
        }
        public void item_1boxStatesbadgeStates_day_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStatesbadgeStates day_3");
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3")));
            }
            else
            {
                _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3"));
            }
        }
        /// <summary>
        /// This sends day_6. Declaration order is irrelevant here too, because each method sends
        /// only its fixed literal.
        /// </summary>
        public void item_1boxStatesbadgeStates_day_6()
        {
            Log.Info("Sending event item_1boxStatesbadgeStates day_6");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6")));
        }
        public void item_1boxStatesbadgeStates_day_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStatesbadgeStates day_6");
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6")));
            }
            else
            {
                _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6"));
            }
        }
        /// <summary>
        /// This sends day_7 to the first item's badge. It does not check what the badge currently
        /// shows before sending.
        /// </summary>
        public void item_1boxStatesbadgeStates_day_7()
        {
            Log.Info("Sending event item_1boxStatesbadgeStates day_7");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7")));
        }
        public void item_1boxStatesbadgeStates_day_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStatesbadgeStates day_7");
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7")));
            }
            else
            {
                _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7"));
            }
        }
        /// <summary>
        /// This sends day_4 through MarshalAsync, and the caller continues immediately.
        /// </summary>
        public void item_1boxStatesbadgeStates_day_4()
        {
            Log.Info("Sending event item_1boxStatesbadgeStates day_4");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4")));
        }
        public void item_1boxStatesbadgeStates_day_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStatesbadgeStates day_4");
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4")));
            }
            else
            {
                _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4"));
            }
        }
        /// <summary>
        /// This sends day_5 to _item_1boxStatesbadgeStates and logs the request before handing it
        /// to the marshaller.
        /// </summary>
        public void item_1boxStatesbadgeStates_day_5()
        {
            Log.Info("Sending event item_1boxStatesbadgeStates day_5");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5")));
        }
        public void item_1boxStatesbadgeStates_day_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStatesbadgeStates day_5");
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5")));
            }
            else
            {
                _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5"));
            }
        }
        /// <summary>
        /// This sends day_1 to the first item's badge through MarshalAsync.
        /// </summary>
        public void item_1boxStatesbadgeStates_day_1()
        {
            Log.Info("Sending event item_1boxStatesbadgeStates day_1");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1")));
        }
        /// <summary>
        /// With the default of true, this logs and marshals day_1 with Game. With false, it sends
        /// the event directly and writes no log.
        /// </summary>
        public void item_1boxStatesbadgeStates_day_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStatesbadgeStates day_1");
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1")));
            }
            else
            {
                _item_1boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1"));
            }
        }
        /// <summary>
        /// This sends holder_3 to _item_1boxStatesitemHoldersStates. That field is separate from
        /// the second item's holder field, so the two items' holders change independently.
        /// </summary>
        public void item_1boxStatesitemHoldersStates_holder_3()
        {
            Log.Info("Sending event item_1boxStatesitemHoldersStates holder_3");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3")));
        }
        /// <summary>
        /// This is the synchronous form of holder_3. Passing false sends the event on the caller's
        /// thread and skips the log.
        /// </summary>
        public void item_1boxStatesitemHoldersStates_holder_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStatesitemHoldersStates holder_3");
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3")));
            }
            else
            {
                _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3"));
            }
        }
        /// <summary>
        /// This sends holder_2 to the first item's holder state machine through MarshalAsync. It
        /// returns before the event is delivered.
        /// </summary>
        public void item_1boxStatesitemHoldersStates_holder_2()
        {
            Log.Info("Sending event item_1boxStatesitemHoldersStates holder_2");
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2")));
        }
    }
}
