/*
 * Part of the calendar view base that sends named events to several child state machines and
 * forwards node clicks to public events. Each event method comes in a pair: the plain form logs
 * and hands the send to ContextMarshaller.MarshalAsync without waiting on it, while the _Sync form
 * by default logs and sends through ContextMarshaller.Marshal, or, with marshal set to false,
 * sends straight on the caller's thread with no log line. The item_0 node both owns a state
 * machine and raises clicks, and Dispose detaches the click handlers from all eight clickable
 * nodes before the base disposal runs.
 */
using Pulse.Scene;
using Pulse;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.GiftsCalendar.BaseViews
{
    public partial class DailyBonusCalendarViewBase : Node
    {
        /// <summary>
        /// One logger is shared by every instance of the view and named after the class, so log
        /// lines from all calendar views appear under the same name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("DailyBonusCalendarViewBase");

        /// <summary>
        /// Sends "holder_2" to the item_1 holder state machine; the default marshal=true routes
        /// through ContextMarshaller with the Game, and false bypasses it.
        /// </summary>
        public void item_1boxStatesitemHoldersStates_holder_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // The log line is written only on the marshalled path and reads the same as the
                // asynchronous variant's, so logs alone cannot tell the two apart.
                Log.Info("Sending event item_1boxStatesitemHoldersStates holder_2");                
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2")));
            }
            else
            {
                // Unmarshalled path: sends on the calling thread and writes no log, so a missing
                // log entry does not mean the event was never sent.
                _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2"));
            }
        }

        /// <summary>
        /// Fire-and-forget form: the lambda is handed to MarshalAsync and any result it returns is
        /// discarded, so the caller never waits for the state machine to receive "holder_4".
        /// </summary>
        public void item_1boxStatesitemHoldersStates_holder_4()
        {
            Log.Info("Sending event item_1boxStatesitemHoldersStates holder_4");            
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4")));
        }

        /// <summary>
        /// The same "holder_4" event as above, but routed through Marshal rather than MarshalAsync
        /// when marshal is true, and sent directly otherwise.
        /// </summary>
        public void item_1boxStatesitemHoldersStates_holder_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStatesitemHoldersStates holder_4");                
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4")));
            }
            else
            {
                _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4"));
            }
        }

        /// <summary>
        /// Every event is built as a new ParamEvent&lt;string&gt; carrying only its name, so the
        /// state machine receives nothing but the literal "holder_1".
        /// </summary>
        public void item_1boxStatesitemHoldersStates_holder_1()
        {
            Log.Info("Sending event item_1boxStatesitemHoldersStates holder_1");            
            ContextMarshaller.MarshalAsync(Game, () => _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1")));
        }

        public void item_1boxStatesitemHoldersStates_holder_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_1boxStatesitemHoldersStates holder_1");                
                ContextMarshaller.Marshal(Game, () => _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1")));
            }
            else
            {
                _item_1boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1"));
            }
        }

        /// <summary>
        /// Sends "dis" to the item_0 node's own state machine, unlike the item_0boxStates methods
        /// below, which target a separate child machine.
        /// </summary>
        public void item_0_dis()
        {
            Log.Info("Sending event item_0 dis");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Synchronous "dis" for item_0; both branches send the same event and differ only in
        /// logging and marshalling.
        /// </summary>
        public void item_0_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0 dis");                
                ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the same item_0 state machine as "dis"; successive calls send successive
        /// events, and these methods keep no record of what was last sent.
        /// </summary>
        public void item_0_up()
        {
            Log.Info("Sending event item_0 up");            
            // The lambda captures the view rather than the node, so _item_0 is read when the
            // delegate runs, not when up() is called; if the field changes in between, the new
            // node gets the event.
            ContextMarshaller.MarshalAsync(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void item_0_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0 up");                
                ContextMarshaller.Marshal(Game, () => _item_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _item_0.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The item_0boxStates group sends box_idle, box_open, box_add_mark, box_static and
        /// box_default to one machine; this one sends "box_idle".
        /// </summary>
        public void item_0boxStates_box_idle()
        {
            Log.Info("Sending event item_0boxStates box_idle");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle")));
        }

        /// <summary>
        /// With marshal=false nothing is logged and ContextMarshaller is not involved; the caller's
        /// thread sends "box_idle" directly.
        /// </summary>
        public void item_0boxStates_box_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStates box_idle");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle")));
            }
            else
            {
                _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_idle"));
            }
        }

        /// <summary>
        /// Sends "box_open" through MarshalAsync; the event name is repeated as a literal in the
        /// log text and in each branch of the _Sync form, so renaming it means changing all five
        /// literals.
        /// </summary>
        public void item_0boxStates_box_open()
        {
            Log.Info("Sending event item_0boxStates box_open");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open")));
        }

        /// <summary>
        /// Synchronous "box_open"; if _item_0boxStates is null, the direct branch throws here on
        /// the caller's thread, while the marshalled branch fails only when the delegate runs.
        /// </summary>
        public void item_0boxStates_box_open_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStates box_open");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open")));
            }
            else
            {
                _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_open"));
            }
        }

        /// <summary>
        /// Sends "box_add_mark" to the box machine through MarshalAsync.
        /// </summary>
        public void item_0boxStates_box_add_mark()
        {
            Log.Info("Sending event item_0boxStates box_add_mark");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark")));
        }

        /// <summary>
        /// Synchronous "box_add_mark"; marshal defaults to true, so callers that pass no argument
        /// get the logged, marshalled path.
        /// </summary>
        public void item_0boxStates_box_add_mark_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStates box_add_mark");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark")));
            }
            else
            {
                _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_add_mark"));
            }
        }

        /// <summary>
        /// Sends "box_static" to the box machine through MarshalAsync without waiting.
        /// </summary>
        public void item_0boxStates_box_static()
        {
            Log.Info("Sending event item_0boxStates box_static");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static")));
        }

        /// <summary>
        /// Synchronous "box_static"; the default argument makes a call with no argument identical
        /// to a call passing true.
        /// </summary>
        public void item_0boxStates_box_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStates box_static");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static")));
            }
            else
            {
                _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_static"));
            }
        }

        /// <summary>
        /// Sends "box_default" to the same _item_0boxStates machine as the other box_ methods.
        /// </summary>
        public void item_0boxStates_box_default()
        {
            Log.Info("Sending event item_0boxStates box_default");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default")));
        }

        public void item_0boxStates_box_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStates box_default");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default")));
            }
            else
            {
                _item_0boxStates.StateMachine.SendEvent(new ParamEvent<string>("box_default"));
            }
        }

        /// <summary>
        /// The item_0boxStatesbadgeStates group targets the badge state machine with "day_hide"
        /// plus day_1 to day_7, eight events in all, which appear here in the order hide, 2, 3, 6,
        /// 7, 4, 5, 1 rather than by number.
        /// </summary>
        public void item_0boxStatesbadgeStates_day_hide()
        {
            Log.Info("Sending event item_0boxStatesbadgeStates day_hide");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide")));
        }

        public void item_0boxStatesbadgeStates_day_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesbadgeStates day_hide");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide")));
            }
            else
            {
                _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_hide"));
            }
        }

        /// <summary>
        /// Sends "day_2"; the day number is fixed in the event string, so there is no method that
        /// takes a day index, and an out-of-range day has no method at all.
        /// </summary>
        public void item_0boxStatesbadgeStates_day_2()
        {
            Log.Info("Sending event item_0boxStatesbadgeStates day_2");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2")));
        }

        public void item_0boxStatesbadgeStates_day_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesbadgeStates day_2");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2")));
            }
            else
            {
                _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_2"));
            }
        }

        /// <summary>
        /// Sends "day_3" to the badge machine through MarshalAsync.
        /// </summary>
        public void item_0boxStatesbadgeStates_day_3()
        {
            Log.Info("Sending event item_0boxStatesbadgeStates day_3");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3")));
        }

        public void item_0boxStatesbadgeStates_day_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesbadgeStates day_3");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3")));
            }
            else
            {
                _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_3"));
            }
        }

        /// <summary>
        /// Sends "day_6" through MarshalAsync; callers choosing a badge day must map the number to
        /// the matching method themselves.
        /// </summary>
        public void item_0boxStatesbadgeStates_day_6()
        {
            Log.Info("Sending event item_0boxStatesbadgeStates day_6");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6")));
        }

        public void item_0boxStatesbadgeStates_day_6_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesbadgeStates day_6");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6")));
            }
            else
            {
                _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_6"));
            }
        }

        public void item_0boxStatesbadgeStates_day_7()
        {
            Log.Info("Sending event item_0boxStatesbadgeStates day_7");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7")));
        }

        /// <summary>
        /// Synchronous "day_7", the highest day event sent to the badge machine.
        /// </summary>
        public void item_0boxStatesbadgeStates_day_7_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesbadgeStates day_7");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7")));
            }
            else
            {
                _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_7"));
            }
        }

        /// <summary>
        /// Sends "day_4"; as with every event here, the method checks nothing about the badge
        /// machine's current state before sending.
        /// </summary>
        public void item_0boxStatesbadgeStates_day_4()
        {
            Log.Info("Sending event item_0boxStatesbadgeStates day_4");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4")));
        }

        public void item_0boxStatesbadgeStates_day_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesbadgeStates day_4");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4")));
            }
            else
            {
                _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_4"));
            }
        }

        public void item_0boxStatesbadgeStates_day_5()
        {
            Log.Info("Sending event item_0boxStatesbadgeStates day_5");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5")));
        }

        public void item_0boxStatesbadgeStates_day_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesbadgeStates day_5");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5")));
            }
            else
            {
                _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_5"));
            }
        }

        /// <summary>
        /// Sends "day_1", the last badge method in this group even though it is the lowest day.
        /// </summary>
        public void item_0boxStatesbadgeStates_day_1()
        {
            Log.Info("Sending event item_0boxStatesbadgeStates day_1");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1")));
        }

        public void item_0boxStatesbadgeStates_day_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesbadgeStates day_1");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1")));
            }
            else
            {
                _item_0boxStatesbadgeStates.StateMachine.SendEvent(new ParamEvent<string>("day_1"));
            }
        }

        /// <summary>
        /// The item_0boxStatesitemHoldersStates group sends holder_1 to holder_4 to a machine
        /// separate from the item_1boxStatesitemHoldersStates one at the top, even though the event
        /// names match.
        /// </summary>
        public void item_0boxStatesitemHoldersStates_holder_3()
        {
            Log.Info("Sending event item_0boxStatesitemHoldersStates holder_3");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3")));
        }

        public void item_0boxStatesitemHoldersStates_holder_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesitemHoldersStates holder_3");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3")));
            }
            else
            {
                _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_3"));
            }
        }

        /// <summary>
        /// Sends "holder_2" to the item_0 holder machine, not the item_1 one targeted by
        /// item_1boxStatesitemHoldersStates_holder_2_Sync.
        /// </summary>
        public void item_0boxStatesitemHoldersStates_holder_2()
        {
            Log.Info("Sending event item_0boxStatesitemHoldersStates holder_2");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2")));
        }

        public void item_0boxStatesitemHoldersStates_holder_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesitemHoldersStates holder_2");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2")));
            }
            else
            {
                _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_2"));
            }
        }

        public void item_0boxStatesitemHoldersStates_holder_4()
        {
            Log.Info("Sending event item_0boxStatesitemHoldersStates holder_4");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4")));
        }

        /// <summary>
        /// Synchronous "holder_4" for the item_0 holder machine, with the same marshalled or direct
        /// split as every other _Sync method here.
        /// </summary>
        public void item_0boxStatesitemHoldersStates_holder_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesitemHoldersStates holder_4");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4")));
            }
            else
            {
                _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_4"));
            }
        }

        /// <summary>
        /// Sends "holder_1" to the item_0 holder machine through MarshalAsync.
        /// </summary>
        public void item_0boxStatesitemHoldersStates_holder_1()
        {
            Log.Info("Sending event item_0boxStatesitemHoldersStates holder_1");            
            ContextMarshaller.MarshalAsync(Game, () => _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1")));
        }

        public void item_0boxStatesitemHoldersStates_holder_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event item_0boxStatesitemHoldersStates holder_1");                
                ContextMarshaller.Marshal(Game, () => _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1")));
            }
            else
            {
                _item_0boxStatesitemHoldersStates.StateMachine.SendEvent(new ParamEvent<string>("holder_1"));
            }
        }

        /// <summary>
        /// Handler on the btnCollect node's Clicked event, the same handler that Dispose detaches;
        /// it logs, then invokes btnCollectClicked only if there is a subscriber, which avoids a
        /// NullReferenceException when there is none.
        /// </summary>
        protected virtual void OnbtnCollectClicked()
        {
            // The click is logged even when there is no subscriber, so a logged click does not
            // prove it was handled.
            Log.Info("btnCollectClicked");
            if (btnCollectClicked != null)
            {
                btnCollectClicked();
            }
        }

        /// <summary>
        /// Forwards a click on the _item_6 node to item_6Clicked; because the method is protected
        /// virtual, a derived view can override it to skip or replace the forwarding.
        /// </summary>
        protected virtual void Onitem_6Clicked()
        {
            Log.Info("item_6Clicked");
            if (item_6Clicked != null)
            {
                item_6Clicked();
            }
        }

        protected virtual void Onitem_5Clicked()
        {
            Log.Info("item_5Clicked");
            if (item_5Clicked != null)
            {
                item_5Clicked();
            }
        }

        protected virtual void Onitem_4Clicked()
        {
            Log.Info("item_4Clicked");
            if (item_4Clicked != null)
            {
                item_4Clicked();
            }
        }

        protected virtual void Onitem_3Clicked()
        {
            Log.Info("item_3Clicked");
            if (item_3Clicked != null)
            {
                item_3Clicked();
            }
        }

        protected virtual void Onitem_2Clicked()
        {
            Log.Info("item_2Clicked");
            if (item_2Clicked != null)
            {
                item_2Clicked();
            }
        }

        protected virtual void Onitem_1Clicked()
        {
            Log.Info("item_1Clicked");
            if (item_1Clicked != null)
            {
                item_1Clicked();
            }
        }

        /// <summary>
        /// Forwards clicks on _item_0, the same node whose state machine receives "dis" and "up"
        /// above.
        /// </summary>
        protected virtual void Onitem_0Clicked()
        {
            Log.Info("item_0Clicked");
            if (item_0Clicked != null)
            {
                item_0Clicked();
            }
        }

        /// <summary>
        /// Detaches this view's click handlers from btnCollect and item_0 to item_6, eight nodes in
        /// all, so later clicks no longer reach the On...Clicked methods; each node is null-checked
        /// because a node field may be null here, and reading Clicked on null would throw.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_btnCollect != null) _btnCollect.Clicked -= OnbtnCollectClicked;
            if (_item_6 != null) _item_6.Clicked -= Onitem_6Clicked;
            if (_item_5 != null) _item_5.Clicked -= Onitem_5Clicked;
            if (_item_4 != null) _item_4.Clicked -= Onitem_4Clicked;
            if (_item_3 != null) _item_3.Clicked -= Onitem_3Clicked;
            if (_item_2 != null) _item_2.Clicked -= Onitem_2Clicked;
            if (_item_1 != null) _item_1.Clicked -= Onitem_1Clicked;
            if (_item_0 != null) _item_0.Clicked -= Onitem_0Clicked;
            
            // Base disposal runs last, after every handler has been removed.
            base.Dispose(disposing);
        }        
    }
}
