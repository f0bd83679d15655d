/*
 * Gives callers one named method per node-and-event pair that pushes a fixed string event into the
 * state machine of a scene node held in the calendar view's _item_* fields. Each pair comes in two
 * forms. The plain form logs, then hands a send lambda to ContextMarshaller.MarshalAsync with
 * Game. The _Sync form uses its marshal flag to pick between a logged ContextMarshaller.Marshal
 * call and an unlogged SendEvent made straight from the caller. Nothing here keeps state; the only
 * shared data are the node fields, read when the send runs. The events are grouped by node: dis/up
 * on the item, box_* on its box, day_* on its badge and holder_* on its holders.
 */
using Pulse.Scene;
using Pulse.Events;
using MetroLog;
using Pulse;

namespace Solrivex.FeaturePlugins.GiftsCalendar.BaseViews
{
    public partial class DailyBonusCalendarViewBase : Node
    {
        /// <summary>
        /// Sends holder_3 to the state machine of _item_6boxStatesitemHoldersStates. With the
        /// default marshal=true it logs and routes the send through ContextMarshaller.Marshal with
        /// Game. With marshal=false it calls SendEvent directly from the caller and writes no log
        /// line. So item_6boxStatesitemHoldersStates_holder_3_Sync() takes the first branch and
        /// item_6boxStatesitemHoldersStates_holder_3_Sync(false) takes the second.
        /// </summary>
        public void item_6boxStatesitemHoldersStates_holder_3_Sync(bool marshal=true)
        {
            if (marshal) {
                // The log line is written before the send is handed over, so it shows only that
                // the send was requested, not that the state machine acted on holder_3.
                Log.Info("Sending event item_6boxStatesitemHoldersStates holder_3", null);
                // The field is read inside the lambda, so it is looked up when the marshaller runs
                // the lambda, not at this call; if the field is reassigned in between, the newer
                // node receives the event.
                ContextMarshaller.Marshal(Game, ()=>_item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3")));
            } else {
                // Direct branch: the send runs at once on the caller's thread with no log, and a
                // null field or null StateMachine throws NullReferenceException straight back to
                // the caller.
                this._item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3"));
            }
        }

        /// <summary>
        /// Plain form: it logs, then passes the send to ContextMarshaller.MarshalAsync. The method
        /// returns void and discards whatever MarshalAsync returns, so callers get no handle to
        /// wait on or to observe a failed send.
        /// </summary>
        public void item_6boxStatesitemHoldersStates_holder_2()
        {
            Log.Info("Sending event item_6boxStatesitemHoldersStates holder_2", null);
            // A new ParamEvent<string> is built on every call, and its string is the only thing
            // that tells the state machine which event arrived; it is a plain literal, so a typo
            // compiles and only shows up at run time.
            ContextMarshaller.MarshalAsync(Game, ()=>_item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2")));
        }

        /// <summary>
        /// _Sync twin of the holder_2 sender. The log text and the event literal are separate
        /// strings, so renaming the event means editing the literal in both branches and the log
        /// message too.
        /// </summary>
        public void item_6boxStatesitemHoldersStates_holder_2_Sync(bool marshal=true)
        {
            // marshal defaults to true, so a call with no argument behaves like the plain form
            // except that it goes through Marshal instead of MarshalAsync.
            if (marshal) {
                Log.Info("Sending event item_6boxStatesitemHoldersStates holder_2", null);
                ContextMarshaller.Marshal(Game, ()=>_item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2")));
            } else {
                this._item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2"));
            }
        }

        /// <summary>
        /// Same shape as holder_2 but with holder_4. The four holder methods differ only in their
        /// literal, so a wrong digit in a literal sends the wrong slot with no compile-time check.
        /// </summary>
        public void item_6boxStatesitemHoldersStates_holder_4()
        {
            Log.Info("Sending event item_6boxStatesitemHoldersStates holder_4", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4")));
        }

        /// <summary>
        /// Example: item_6boxStatesitemHoldersStates_holder_4_Sync(false) skips the log and calls
        /// _item_6boxStatesitemHoldersStates.StateMachine.SendEvent with holder_4 before returning.
        /// </summary>
        public void item_6boxStatesitemHoldersStates_holder_4_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_6boxStatesitemHoldersStates holder_4", null);
                ContextMarshaller.Marshal(Game, ()=>_item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4")));
            } else {
                this._item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4"));
            }
        }

        /// <summary>
        /// Plain form for holder_1 on the item_6 holders node, logged and passed to MarshalAsync.
        /// </summary>
        public void item_6boxStatesitemHoldersStates_holder_1()
        {
            Log.Info("Sending event item_6boxStatesitemHoldersStates holder_1", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1")));
        }

        /// <summary>
        /// Both branches target the same field; only the route (Marshal vs direct) and the presence
        /// of the log line differ.
        /// </summary>
        public void item_6boxStatesitemHoldersStates_holder_1_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_6boxStatesitemHoldersStates holder_1", null);
                ContextMarshaller.Marshal(Game, ()=>_item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1")));
            } else {
                this._item_6boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1"));
            }
        }

        /// <summary>
        /// Sends dis to _item_5 itself, not to its box, badge or holders node fields; this file
        /// sends only dis and up to this node.
        /// </summary>
        public void item_5_dis()
        {
            Log.Info("Sending event item_5 dis", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// With marshal=true the event is logged and passed to Marshal; with false it is sent
        /// directly and unlogged.
        /// </summary>
        public void item_5_dis_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5 dis", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                this._item_5.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends up to _item_5 through MarshalAsync. It pairs with item_5_dis as the two item-level
        /// events, each a separate method with no shared state between them.
        /// </summary>
        public void item_5_up()
        {
            Log.Info("Sending event item_5 up", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Mixing forms affects order. Calling item_5_up() and then item_5_dis_Sync(false) sends
        /// dis immediately, while up runs whenever the marshaller executes it. This code does not
        /// ensure up arrives first.
        /// </summary>
        public void item_5_up_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5 up", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                this._item_5.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// box_* events go to _item_5boxStates, a different field from _item_5, so the right method
        /// depends on the target node as well as on the event name.
        /// </summary>
        public void item_5boxStates_box_idle()
        {
            Log.Info("Sending event item_5boxStates box_idle", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle")));
        }

        /// <summary>
        /// _Sync form of box_idle. The direct branch is the only path in this pair that sends
        /// without writing a log entry.
        /// </summary>
        public void item_5boxStates_box_idle_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStates box_idle", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle")));
            } else {
                this._item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle"));
            }
        }

        /// <summary>
        /// Sends box_open to the item_5 box node through MarshalAsync; the method returns before
        /// any result of the send can be seen here.
        /// </summary>
        public void item_5boxStates_box_open()
        {
            Log.Info("Sending event item_5boxStates box_open", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open")));
        }

        /// <summary>
        /// Example: item_5boxStates_box_open_Sync() logs "Sending event item_5boxStates box_open"
        /// and then hands the send to ContextMarshaller.Marshal with Game.
        /// </summary>
        public void item_5boxStates_box_open_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStates box_open", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open")));
            } else {
                this._item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open"));
            }
        }

        /// <summary>
        /// box_add_mark is another independent event literal on the same box node; nothing here
        /// checks which box state the machine is currently in.
        /// </summary>
        public void item_5boxStates_box_add_mark()
        {
            Log.Info("Sending event item_5boxStates box_add_mark", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark")));
        }

        /// <summary>
        /// _Sync form of box_add_mark; the log text and the event literal must be kept in step by
        /// hand.
        /// </summary>
        public void item_5boxStates_box_add_mark_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStates box_add_mark", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark")));
            } else {
                this._item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark"));
            }
        }

        /// <summary>
        /// Sends box_static to the item_5 box node through the plain, MarshalAsync path.
        /// </summary>
        public void item_5boxStates_box_static()
        {
            Log.Info("Sending event item_5boxStates box_static", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static")));
        }

        /// <summary>
        /// marshal=false runs SendEvent directly from the caller; marshal=true logs and uses
        /// Marshal.
        /// </summary>
        public void item_5boxStates_box_static_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStates box_static", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static")));
            } else {
                this._item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static"));
            }
        }

        /// <summary>
        /// box_default goes to the same _item_5boxStates machine as the other box_* methods.
        /// </summary>
        public void item_5boxStates_box_default()
        {
            Log.Info("Sending event item_5boxStates box_default", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default")));
        }

        /// <summary>
        /// _Sync form of box_default with the same two branches as every other _Sync method in this
        /// file.
        /// </summary>
        public void item_5boxStates_box_default_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStates box_default", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default")));
            } else {
                this._item_5boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default"));
            }
        }

        /// <summary>
        /// Badge events target _item_5boxStatesbadgeStates. For item_5 the events are day_1 through
        /// day_7 plus day_hide, each a separate method. A caller holding a day as a number must
        /// pick the matching method itself, for example 3 maps to item_5boxStatesbadgeStates_day_3.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_hide()
        {
            Log.Info("Sending event item_5boxStatesbadgeStates day_hide", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide")));
        }

        /// <summary>
        /// _Sync form of day_hide. Its direct branch sends at once, while a plain-form day_* call
        /// made just before may still be waiting in the marshaller, so the badge could receive them
        /// in either order.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_hide_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesbadgeStates day_hide", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide")));
            } else {
                this._item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide"));
            }
        }

        /// <summary>
        /// Sends day_2 to the item_5 badge node through MarshalAsync.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_2()
        {
            Log.Info("Sending event item_5boxStatesbadgeStates day_2", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2")));
        }

        /// <summary>
        /// The day number lives only in the string literal, so the method name, log text and event
        /// must all carry the same digit.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_2_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesbadgeStates day_2", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2")));
            } else {
                this._item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2"));
            }
        }

        /// <summary>
        /// Plain form for day_3 on the item_5 badge node.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_3()
        {
            Log.Info("Sending event item_5boxStatesbadgeStates day_3", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3")));
        }

        /// <summary>
        /// _Sync form for day_3, with a logged marshalled branch or an unlogged direct one.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_3_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesbadgeStates day_3", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3")));
            } else {
                this._item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3"));
            }
        }

        /// <summary>
        /// The day methods are declared out of numeric order; the order has no effect, because each
        /// method is independent.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_6()
        {
            Log.Info("Sending event item_5boxStatesbadgeStates day_6", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6")));
        }

        /// <summary>
        /// _Sync form for day_6 on the item_5 badge node.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_6_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesbadgeStates day_6", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6")));
            } else {
                this._item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6"));
            }
        }

        /// <summary>
        /// Sends day_7, the highest day event this file sends to the item_5 badge.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_7()
        {
            Log.Info("Sending event item_5boxStatesbadgeStates day_7", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7")));
        }

        /// <summary>
        /// _Sync form for day_7.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_7_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesbadgeStates day_7", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7")));
            } else {
                this._item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7"));
            }
        }

        /// <summary>
        /// Plain form for day_4 on the item_5 badge node.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_4()
        {
            Log.Info("Sending event item_5boxStatesbadgeStates day_4", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4")));
        }

        /// <summary>
        /// _Sync form for day_4; a null badge field throws straight to the caller only in the
        /// direct branch.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_4_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesbadgeStates day_4", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4")));
            } else {
                this._item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4"));
            }
        }

        /// <summary>
        /// Sends day_5 to the item_5 badge node through MarshalAsync.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_5()
        {
            Log.Info("Sending event item_5boxStatesbadgeStates day_5", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5")));
        }

        /// <summary>
        /// _Sync form for day_5.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_5_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesbadgeStates day_5", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5")));
            } else {
                this._item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5"));
            }
        }

        /// <summary>
        /// Sends day_1 to the item_5 badge node, declared last among the item_5 day methods.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_1()
        {
            Log.Info("Sending event item_5boxStatesbadgeStates day_1", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1")));
        }

        /// <summary>
        /// _Sync form for day_1.
        /// </summary>
        public void item_5boxStatesbadgeStates_day_1_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesbadgeStates day_1", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1")));
            } else {
                this._item_5boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1"));
            }
        }

        /// <summary>
        /// Holder events for item_5 go to _item_5boxStatesitemHoldersStates, not to the item_6
        /// holders node above, even though the event literals are identical.
        /// </summary>
        public void item_5boxStatesitemHoldersStates_holder_3()
        {
            Log.Info("Sending event item_5boxStatesitemHoldersStates holder_3", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3")));
        }

        /// <summary>
        /// _Sync form for holder_3 on the item_5 holders node. Copying a method between items means
        /// changing the field in the lambda, in the direct branch and in the log text.
        /// </summary>
        public void item_5boxStatesitemHoldersStates_holder_3_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesitemHoldersStates holder_3", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3")));
            } else {
                this._item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3"));
            }
        }

        /// <summary>
        /// Plain form for holder_2 on the item_5 holders node.
        /// </summary>
        public void item_5boxStatesitemHoldersStates_holder_2()
        {
            Log.Info("Sending event item_5boxStatesitemHoldersStates holder_2", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2")));
        }

        /// <summary>
        /// _Sync form for holder_2.
        /// </summary>
        public void item_5boxStatesitemHoldersStates_holder_2_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesitemHoldersStates holder_2", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2")));
            } else {
                this._item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2"));
            }
        }

        /// <summary>
        /// Sends holder_4 to the item_5 holders node through MarshalAsync.
        /// </summary>
        public void item_5boxStatesitemHoldersStates_holder_4()
        {
            Log.Info("Sending event item_5boxStatesitemHoldersStates holder_4", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4")));
        }

        /// <summary>
        /// _Sync form for holder_4.
        /// </summary>
        public void item_5boxStatesitemHoldersStates_holder_4_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesitemHoldersStates holder_4", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4")));
            } else {
                this._item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4"));
            }
        }

        /// <summary>
        /// Plain form for holder_1 on the item_5 holders node.
        /// </summary>
        public void item_5boxStatesitemHoldersStates_holder_1()
        {
            Log.Info("Sending event item_5boxStatesitemHoldersStates holder_1", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1")));
        }

        /// <summary>
        /// _Sync form for holder_1; its direct branch runs at once on the caller's thread.
        /// </summary>
        public void item_5boxStatesitemHoldersStates_holder_1_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_5boxStatesitemHoldersStates holder_1", null);
                ContextMarshaller.Marshal(Game, ()=>_item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1")));
            } else {
                this._item_5boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1"));
            }
        }

        /// <summary>
        /// The same pattern begins for item_4. Its event literals match item_5's, so only the field
        /// name (_item_4 vs _item_5) decides which node receives dis.
        /// </summary>
        public void item_4_dis()
        {
            Log.Info("Sending event item_4 dis", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// _Sync form of item_4 dis; it logs and uses Marshal by default, or sends directly without
        /// a log when marshal is false.
        /// </summary>
        public void item_4_dis_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_4 dis", null);
                ContextMarshaller.Marshal(Game, ()=>_item_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                this._item_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends up to _item_4 through MarshalAsync.
        /// </summary>
        public void item_4_up()
        {
            Log.Info("Sending event item_4 up", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_4.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// _Sync form of item_4 up.
        /// </summary>
        public void item_4_up_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_4 up", null);
                ContextMarshaller.Marshal(Game, ()=>_item_4.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                this._item_4.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// box_idle for item_4 targets _item_4boxStates.
        /// </summary>
        public void item_4boxStates_box_idle()
        {
            Log.Info("Sending event item_4boxStates box_idle", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle")));
        }

        /// <summary>
        /// _Sync form of box_idle for item_4.
        /// </summary>
        public void item_4boxStates_box_idle_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_4boxStates box_idle", null);
                ContextMarshaller.Marshal(Game, ()=>_item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle")));
            } else {
                this._item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle"));
            }
        }

        /// <summary>
        /// Plain form of box_open for item_4.
        /// </summary>
        public void item_4boxStates_box_open()
        {
            Log.Info("Sending event item_4boxStates box_open", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open")));
        }

        /// <summary>
        /// _Sync form of box_open for item_4.
        /// </summary>
        public void item_4boxStates_box_open_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_4boxStates box_open", null);
                ContextMarshaller.Marshal(Game, ()=>_item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open")));
            } else {
                this._item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open"));
            }
        }

        /// <summary>
        /// Sends box_add_mark to _item_4boxStates through MarshalAsync.
        /// </summary>
        public void item_4boxStates_box_add_mark()
        {
            Log.Info("Sending event item_4boxStates box_add_mark", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark")));
        }

        /// <summary>
        /// _Sync form of box_add_mark for item_4.
        /// </summary>
        public void item_4boxStates_box_add_mark_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_4boxStates box_add_mark", null);
                ContextMarshaller.Marshal(Game, ()=>_item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark")));
            } else {
                this._item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark"));
            }
        }

        /// <summary>
        /// Plain form of box_static for item_4.
        /// </summary>
        public void item_4boxStates_box_static()
        {
            Log.Info("Sending event item_4boxStates box_static", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static")));
        }

        /// <summary>
        /// _Sync form of box_static for item_4.
        /// </summary>
        public void item_4boxStates_box_static_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_4boxStates box_static", null);
                ContextMarshaller.Marshal(Game, ()=>_item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static")));
            } else {
                this._item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static"));
            }
        }

        /// <summary>
        /// Sends box_default to the item_4 box node.
        /// </summary>
        public void item_4boxStates_box_default()
        {
            Log.Info("Sending event item_4boxStates box_default", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default")));
        }

        /// <summary>
        /// _Sync form of box_default for item_4.
        /// </summary>
        public void item_4boxStates_box_default_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_4boxStates box_default", null);
                ContextMarshaller.Marshal(Game, ()=>_item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default")));
            } else {
                this._item_4boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default"));
            }
        }

        /// <summary>
        /// Badge events for item_4 target _item_4boxStatesbadgeStates, starting with day_hide.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_hide()
        {
            Log.Info("Sending event item_4boxStatesbadgeStates day_hide", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_4boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide")));
        }

        /// <summary>
        /// _Sync form of day_hide for item_4.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_hide_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_4boxStatesbadgeStates day_hide", null);
                ContextMarshaller.Marshal(Game, ()=>_item_4boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide")));
            } else {
                this._item_4boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide"));
            }
        }

        /// <summary>
        /// Sends day_2 to the item_4 badge node through MarshalAsync.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_2()
        {
            Log.Info("Sending event item_4boxStatesbadgeStates day_2", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_4boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2")));
        }

        /// <summary>
        /// _Sync form of day_2 for item_4.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_2_Sync(bool marshal=true)
        {
            if (marshal) {
                Log.Info("Sending event item_4boxStatesbadgeStates day_2", null);
                ContextMarshaller.Marshal(Game, ()=>_item_4boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2")));
            } else {
                this._item_4boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2"));
            }
        }

        /// <summary>
        /// Plain form of day_3 for item_4: it logs, builds a new ParamEvent and hands the send to
        /// MarshalAsync, discarding any result.
        /// </summary>
        public void item_4boxStatesbadgeStates_day_3()
        {
            Log.Info("Sending event item_4boxStatesbadgeStates day_3", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_item_4boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3")));
        }
    }
}
