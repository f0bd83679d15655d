/*
 * Sends fixed, string-named events to the state machines of the wheel's sector nodes and their
 * sectroController nodes. Each method builds a new ParamEvent<string> holding one event name and
 * passes it to the StateMachine of one node field. The plain form queues that send on the Game
 * context through ContextMarshaller.MarshalAsync. The _Sync form takes a marshal flag: true logs
 * and goes through ContextMarshaller.Marshal, and false calls SendEvent directly on the caller's
 * thread. The methods keep no state of their own and share only the class's node fields, Game and
 * Log, none of which is checked for null here.
 */
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common;

using MetroLog;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        #region SendEvent Methods

            #region seg_12_sector_6
                #region valueAdd_yellow
                /// <summary>
                /// Only the synchronous form exists for seg_12_sector_6 valueAdd_yellow in this
                /// file, so callers that want to fire this event without blocking have nothing to
                /// call here. With marshal left at true the send runs on the Game context and the
                /// method returns after ContextMarshaller.Marshal returns. Passing false sends
                /// straight to the state machine on the caller's thread, so it should only be used
                /// by code already running on the Game context.
                /// </summary>
                public void seg_12_sector_6_valueAdd_yellow_Sync(bool marshal = true)
                {
                    // Example: seg_12_sector_6_valueAdd_yellow_Sync() with the default argument
                    // takes this branch, writes one log line and hands one lambda to Marshal.
                    // Passing false takes the else branch and makes exactly one direct SendEvent
                    // call.
                    if (marshal)
                    {
                        // Logging sits inside the marshal branch only, so a send made with marshal
                        // set to false leaves no log line. Anyone reading the logs to trace the
                        // wheel will not see direct sends.
                        Log.Info("Sending event seg_12_sector_6 valueAdd_yellow");
                        // The lambda reads _seg_12_sector_6 when it runs on the Game context, not
                        // when this method is called. A node that is null or swapped at that
                        // moment is the one that gets the event.
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                    }
                    else
                    {
                        // This path calls SendEvent on the current thread with no marshalling and
                        // no log entry. It relies on the caller already holding the Game context.
                        _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                    }
                }
                #endregion valueAdd_yellow
                #region value_yellow
                /// <summary>
                /// This is the fire-and-forget form. It logs on the calling thread, then queues the
                /// send with MarshalAsync and returns without waiting. The log line can therefore
                /// appear before the state machine has seen the event, and before any send queued
                /// earlier has run.
                /// </summary>
                public void seg_12_sector_6_value_yellow()
                {
                    // The log text is the node name, a space and the event string, and it is the
                    // same text the _Sync form writes. The log alone therefore cannot show which
                    // of the two forms sent value_yellow.
                    Log.Info("Sending event seg_12_sector_6 value_yellow");
                    // The event name is a plain string that must match a trigger in the sector's
                    // state machine. Renaming either side alone compiles fine but the event no
                    // longer reaches its target.
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                }
                /// <summary>
                /// Every _Sync method in this region follows the same rule. marshal true blocks
                /// until the send has run on the Game context and logs first. marshal false sends
                /// directly on the caller's thread and logs nothing.
                /// </summary>
                public void seg_12_sector_6_value_yellow_Sync(bool marshal = true)
                {
                    // The flag is read once at entry and nothing else in the method depends on it,
                    // so each call takes exactly one of the two paths.
                    if (marshal)
                    {
                        Log.Info("Sending event seg_12_sector_6 value_yellow");
                        // Game is the context handed to Marshal here. Every Marshal and
                        // MarshalAsync call in this class passes the same Game value, so all
                        // marshalled sends target one context.
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                    }
                    else
                    {
                        // On this direct path SendEvent runs before the method returns, which can
                        // be ahead of a value_yellow still waiting in a MarshalAsync queue. A
                        // direct send can therefore overtake an earlier async one.
                        _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                    }
                }
                #endregion value_yellow
                #region valueAdd_red
                /// <summary>
                /// The async and _Sync forms of an event send the same ParamEvent&lt;string&gt; to
                /// the same node. They differ only in when the caller gets control back and on
                /// which thread SendEvent runs.
                /// </summary>
                public void seg_12_sector_6_valueAdd_red()
                {
                    // The log line is written before the send is queued. It shows only that this
                    // method ran, not that _seg_12_sector_6 has received valueAdd_red.
                    Log.Info("Sending event seg_12_sector_6 valueAdd_red");
                    // Sends queued with MarshalAsync are not awaited, so this method cannot tell
                    // its caller whether the event was accepted. Ordering against a later _Sync
                    // call depends on how ContextMarshaller orders its work.
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                }
                /// <summary>
                /// This is the _Sync counterpart of seg_12_sector_6_valueAdd_red, aimed at the same
                /// node with the same string. Each method holds its own copy of the literal, so a
                /// renamed trigger has to be changed in both.
                /// </summary>
                public void seg_12_sector_6_valueAdd_red_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_12_sector_6 valueAdd_red");
                        // Example: calling seg_12_sector_6_valueAdd_red() and then
                        // seg_12_sector_6_valueAdd_red_Sync() delivers two valueAdd_red events to
                        // the node. Nothing here merges or drops repeats, so the state machine
                        // sees the event twice.
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                    }
                    else
                    {
                        // No try/catch surrounds the direct send. An exception from SendEvent, or
                        // a NullReferenceException from an unset node field, propagates straight
                        // to the caller.
                        _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                    }
                }
                #endregion valueAdd_red
                #region value_red
                /// <summary>
                /// The method returns void and discards whatever MarshalAsync returns, so a caller
                /// gets nothing with which to wait for or cancel this value_red send.
                /// </summary>
                public void seg_12_sector_6_value_red()
                {
                    Log.Info("Sending event seg_12_sector_6 value_red");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                }
                /// <summary>
                /// This pairs with seg_12_sector_6_value_red above. Both must carry the same event
                /// string, because the node's state machine matches on that text.
                /// </summary>
                public void seg_12_sector_6_value_red_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_12_sector_6 value_red");
                        // With marshal true the log line comes first and the send is handed to
                        // Marshal after it, so the log records the attempt even if the send then
                        // fails.
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                    }
                    else
                    {
                        _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                    }
                }
                #endregion value_red
                #region valueAdd_white
                /// <summary>
                /// The white, red and yellow value events on seg_12_sector_6 go to
                /// _seg_12_sector_6. The increase-prize and default events go to the separate
                /// _seg_12_sector_6sectroController node, so each kind of event must be sent to the
                /// node that owns it.
                /// </summary>
                public void seg_12_sector_6_valueAdd_white()
                {
                    // The log names the node without the field's leading underscore, matching the
                    // method-name prefix rather than the field _seg_12_sector_6.
                    Log.Info("Sending event seg_12_sector_6 valueAdd_white");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                }
                /// <summary>
                /// This is the _Sync counterpart for valueAdd_white on _seg_12_sector_6. With
                /// marshal false it becomes a single SendEvent call with no log line and no
                /// hand-off to Game.
                /// </summary>
                public void seg_12_sector_6_valueAdd_white_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_12_sector_6 valueAdd_white");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                    }
                    else
                    {
                        // Example: seg_12_sector_6_valueAdd_white_Sync(false) sends valueAdd_white
                        // once on the current thread and returns after SendEvent returns.
                        _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                    }
                }
                #endregion valueAdd_white
                #region value_black
                /// <summary>
                /// value_black has a plain and a _Sync form on seg_12_sector_6. valueAdd_black
                /// exists only for seg_16 and seg_20 in this file.
                /// </summary>
                public void seg_12_sector_6_value_black()
                {
                    // Only the event string sets these sends apart from one another. Adding a new
                    // colour by copying this method means changing the method name, the log text
                    // and the literal together, or the log will name the wrong event.
                    Log.Info("Sending event seg_12_sector_6 value_black");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                }
                /// <summary>
                /// This is the blocking or direct form of value_black on _seg_12_sector_6, with the
                /// same marshal rule as the other _Sync methods in this class.
                /// </summary>
                public void seg_12_sector_6_value_black_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_12_sector_6 value_black");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                    }
                    else
                    {
                        _seg_12_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                    }
                }
                #endregion value_black
            #endregion seg_12_sector_6
            #region seg_12_sector_6sectroController
                #region sectroController_increase_prize
                /// <summary>
                /// The method name repeats sectroController because it joins the node name and the
                /// event name, and this event name itself starts with sectroController. The
                /// spelling sectroController must match both the field and the state machine event
                /// exactly.
                /// </summary>
                public void seg_12_sector_6sectroController_sectroController_increase_prize()
                {
                    // Controller sends log under seg_12_sector_6sectroController. A log search for
                    // seg_12_sector_6 alone therefore matches both this controller's lines and the
                    // sector node's lines.
                    Log.Info("Sending event seg_12_sector_6sectroController sectroController_increase_prize");
                    // The target here is _seg_12_sector_6sectroController, not _seg_12_sector_6.
                    // The prize-increase trigger lives on the controller node's state machine.
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                }
                /// <summary>
                /// Passing marshal false skips the Game context and the log, as with every _Sync
                /// method in this class.
                /// </summary>
                public void seg_12_sector_6sectroController_sectroController_increase_prize_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_12_sector_6sectroController sectroController_increase_prize");
                        // The lambda names the controller field, so the increase goes to the
                        // controller's state machine and is never seen by _seg_12_sector_6 itself.
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                    }
                    else
                    {
                        // This direct controller send runs on whatever thread calls the method. It
                        // does not wait for any controller sends still queued through
                        // MarshalAsync.
                        _seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                    }
                }
                #endregion sectroController_increase_prize
                #region sectroController_default
                /// <summary>
                /// sectroController_default goes to the same controller node as increase_prize. The
                /// string names a state or trigger there, so it has to stay in step with that
                /// node's state machine.
                /// </summary>
                public void seg_12_sector_6sectroController_sectroController_default()
                {
                    // Example: calling increase_prize and then default on this controller writes
                    // two log lines in call order. Those lines say nothing about when each queued
                    // send actually reaches the controller.
                    Log.Info("Sending event seg_12_sector_6sectroController sectroController_default");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                }
                /// <summary>
                /// This is the only method in this region that can send sectroController_default on
                /// the caller's thread, by passing marshal false.
                /// </summary>
                public void seg_12_sector_6sectroController_sectroController_default_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_12_sector_6sectroController sectroController_default");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                    }
                    else
                    {
                        // Example:
                        // seg_12_sector_6sectroController_sectroController_default_Sync(false)
                        // delivers sectroController_default once, with no log line, before
                        // returning.
                        _seg_12_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                    }
                }
                #endregion sectroController_default
            #endregion seg_12_sector_6sectroController
            #region seg_16_sector_6
                #region sector_red
                /// <summary>
                /// The sector_* colour events exist only for seg_16_sector_6 and seg_20_sector_6 in
                /// this file. No such methods are generated for seg_12_sector_6.
                /// </summary>
                public void seg_16_sector_6_sector_red()
                {
                    // sector_red is a separate trigger from value_red and valueAdd_red on this
                    // same node. The three strings are not interchangeable, and each must exist in
                    // the node's state machine.
                    Log.Info("Sending event seg_16_sector_6 sector_red");
                    // Each call builds a new ParamEvent<string> inside the lambda, so a queued
                    // send owns its own event object. Nothing is shared between calls.
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                }
                /// <summary>
                /// This is the blocking or direct form of sector_red for _seg_16_sector_6.
                /// </summary>
                public void seg_16_sector_6_sector_red_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 sector_red");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                    }
                    else
                    {
                        // Example: seg_16_sector_6_sector_red_Sync(false) calls SendEvent with
                        // sector_red on _seg_16_sector_6 before returning. Nothing is queued and
                        // no log line is written for this call.
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                    }
                }
                #endregion sector_red
                #region sector_yellow
                /// <summary>
                /// The four sector_ colour sends on seg_16 share one shape and differ only in their
                /// string. Red, yellow, white and black each have an async and a _Sync method here.
                /// </summary>
                public void seg_16_sector_6_sector_yellow()
                {
                    Log.Info("Sending event seg_16_sector_6 sector_yellow");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                }
                public void seg_16_sector_6_sector_yellow_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 sector_yellow");
                        // Marshal gets a new lambda and a new ParamEvent on every call, so
                        // repeated sector_yellow sends never reuse an event object.
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                    }
                    else
                    {
                        // A direct sector_yellow send made from a thread other than the Game
                        // context touches the state machine from that thread.
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                    }
                }
                #endregion sector_yellow
                #region sector_white
                /// <summary>
                /// This queued sector_white send returns before _seg_16_sector_6 has processed it,
                /// so code that follows in the caller cannot assume the sector has changed.
                /// </summary>
                public void seg_16_sector_6_sector_white()
                {
                    Log.Info("Sending event seg_16_sector_6 sector_white");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                }
                public void seg_16_sector_6_sector_white_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 sector_white");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                    }
                    else
                    {
                        // The direct path writes no log line, so a sector_white applied this way
                        // shows up only in the node's own behaviour.
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                    }
                }
                #endregion sector_white
                #region sector_black
                /// <summary>
                /// sector_black is the last of seg_16's sector_ colour events. Like the others, it
                /// targets the sector node and not the controller.
                /// </summary>
                public void seg_16_sector_6_sector_black()
                {
                    Log.Info("Sending event seg_16_sector_6 sector_black");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                }
                /// <summary>
                /// This pairs with seg_16_sector_6_sector_black above, and the two sector_black
                /// literals must stay equal.
                /// </summary>
                public void seg_16_sector_6_sector_black_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 sector_black");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                    }
                    else
                    {
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                    }
                }
                #endregion sector_black
                #region valueAdd_black
                /// <summary>
                /// seg_16_sector_6 carries both the sector_* colour events and the value/valueAdd
                /// events on one state machine. That state machine must therefore define all of
                /// these names.
                /// </summary>
                public void seg_16_sector_6_valueAdd_black()
                {
                    // Keep the log text and the literal in step when editing. If they diverge,
                    // anyone tracing valueAdd_black through the log is misled.
                    Log.Info("Sending event seg_16_sector_6 valueAdd_black");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                }
                /// <summary>
                /// Example: seg_16_sector_6_valueAdd_black_Sync() logs "Sending event
                /// seg_16_sector_6 valueAdd_black" and then calls Marshal. With false it skips both
                /// the log and Marshal.
                /// </summary>
                public void seg_16_sector_6_valueAdd_black_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 valueAdd_black");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                    }
                    else
                    {
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                    }
                }
                #endregion valueAdd_black
                #region value_white
                /// <summary>
                /// value_white has no seg_12 counterpart in this region. seg_12_sector_6 has
                /// valueAdd_white but no value_white.
                /// </summary>
                public void seg_16_sector_6_value_white()
                {
                    Log.Info("Sending event seg_16_sector_6 value_white");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                }
                /// <summary>
                /// This is the _Sync form of value_white on _seg_16_sector_6. The default true
                /// marshals and logs, and false sends directly.
                /// </summary>
                public void seg_16_sector_6_value_white_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 value_white");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                    }
                    else
                    {
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                    }
                }
                #endregion value_white
                #region valueAdd_yellow
                /// <summary>
                /// On seg_16, valueAdd_yellow has both an async and a _Sync method, unlike
                /// seg_12_sector_6, where only the _Sync form is defined.
                /// </summary>
                public void seg_16_sector_6_valueAdd_yellow()
                {
                    Log.Info("Sending event seg_16_sector_6 valueAdd_yellow");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                }
                public void seg_16_sector_6_valueAdd_yellow_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 valueAdd_yellow");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                    }
                    else
                    {
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                    }
                }
                #endregion valueAdd_yellow
                #region value_yellow
                /// <summary>
                /// seg_16 and seg_12 both send the string value_yellow, but to different node
                /// fields. Each node's state machine receives only the sends aimed at it.
                /// </summary>
                public void seg_16_sector_6_value_yellow()
                {
                    Log.Info("Sending event seg_16_sector_6 value_yellow");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                }
                public void seg_16_sector_6_value_yellow_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 value_yellow");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                    }
                    else
                    {
                        // The direct send returns only after SendEvent on _seg_16_sector_6
                        // returns, so its effects are in place when the caller resumes.
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                    }
                }
                #endregion value_yellow
                #region valueAdd_red
                /// <summary>
                /// Calling this N times queues N separate valueAdd_red sends. Nothing in the method
                /// coalesces them.
                /// </summary>
                public void seg_16_sector_6_valueAdd_red()
                {
                    Log.Info("Sending event seg_16_sector_6 valueAdd_red");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                }
                public void seg_16_sector_6_valueAdd_red_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 valueAdd_red");
                        // When marshal is true, the lambda runs under Marshal on Game. Inside it,
                        // _seg_16_sector_6 is resolved at run time, as in every other send.
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                    }
                    else
                    {
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                    }
                }
                #endregion valueAdd_red
                #region value_red
                /// <summary>
                /// This is the queued value_red send for seg_16. Its log text differs from seg_12's
                /// only in the node prefix.
                /// </summary>
                public void seg_16_sector_6_value_red()
                {
                    Log.Info("Sending event seg_16_sector_6 value_red");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                }
                public void seg_16_sector_6_value_red_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 value_red");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                    }
                    else
                    {
                        // Example: seg_16_sector_6_value_red_Sync(false) calls SendEvent once with
                        // value_red and writes nothing to the log.
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                    }
                }
                #endregion value_red
                #region valueAdd_white
                /// <summary>
                /// This is the queued valueAdd_white for seg_16. seg_12 and seg_20 each have their
                /// own valueAdd_white method aimed at their own node.
                /// </summary>
                public void seg_16_sector_6_valueAdd_white()
                {
                    Log.Info("Sending event seg_16_sector_6 valueAdd_white");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                }
                public void seg_16_sector_6_valueAdd_white_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 valueAdd_white");
                        // The only thing that varies across this region is the node field and the
                        // literal. Marshal and Game are the same as in every other _Sync method.
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                    }
                    else
                    {
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                    }
                }
                #endregion valueAdd_white
                #region value_black
                /// <summary>
                /// seg_16 has both value_black and valueAdd_black here, while seg_20 has only
                /// valueAdd_black in this region.
                /// </summary>
                public void seg_16_sector_6_value_black()
                {
                    Log.Info("Sending event seg_16_sector_6 value_black");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                }
                /// <summary>
                /// value_black on seg_16 goes only to _seg_16_sector_6. It does not reach seg_12's
                /// node, which has its own value_black method.
                /// </summary>
                public void seg_16_sector_6_value_black_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6 value_black");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                    }
                    else
                    {
                        _seg_16_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                    }
                }
                #endregion value_black
            #endregion seg_16_sector_6
            #region seg_16_sector_6sectroController
                #region sectroController_increase_prize
                /// <summary>
                /// This goes to seg_16's own controller node. Raising the prize on several sectors
                /// means calling each segment's method in turn, and the async forms give no
                /// ordering guarantee across nodes.
                /// </summary>
                public void seg_16_sector_6sectroController_sectroController_increase_prize()
                {
                    // The log names seg_16_sector_6sectroController, so in the log this
                    // controller's prize increases can be told apart from those of seg_12's
                    // controller.
                    Log.Info("Sending event seg_16_sector_6sectroController sectroController_increase_prize");
                    // This lambda reads the field only when it runs on the Game context, just like
                    // the sector sends.
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                }
                /// <summary>
                /// This is the _Sync increase_prize for seg_16's controller. Passing false sends on
                /// the caller's thread without a log line.
                /// </summary>
                public void seg_16_sector_6sectroController_sectroController_increase_prize_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6sectroController sectroController_increase_prize");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                    }
                    else
                    {
                        _seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                    }
                }
                #endregion sectroController_increase_prize
                #region sectroController_default
                /// <summary>
                /// This queues sectroController_default for seg_16's controller node and returns at
                /// once.
                /// </summary>
                public void seg_16_sector_6sectroController_sectroController_default()
                {
                    Log.Info("Sending event seg_16_sector_6sectroController sectroController_default");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                }
                public void seg_16_sector_6sectroController_sectroController_default_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_16_sector_6sectroController sectroController_default");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                    }
                    else
                    {
                        // Example:
                        // seg_16_sector_6sectroController_sectroController_default_Sync(false)
                        // sends sectroController_default directly to
                        // _seg_16_sector_6sectroController and returns after SendEvent returns.
                        _seg_16_sector_6sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                    }
                }
                #endregion sectroController_default
            #endregion seg_16_sector_6sectroController
            #region seg_20_sector_6
                #region sector_red
                /// <summary>
                /// The seg_20_sector_6 region repeats the seg_16 set of events against
                /// _seg_20_sector_6, with the same async, sync and direct forms.
                /// </summary>
                public void seg_20_sector_6_sector_red()
                {
                    // Every seg_20 method targets _seg_20_sector_6. This region defines no seg_20
                    // controller sends, and none of its methods touches a controller node.
                    Log.Info("Sending event seg_20_sector_6 sector_red");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                }
                /// <summary>
                /// This is the _Sync form of sector_red for _seg_20_sector_6. It is the same shape
                /// as seg_16's, with only the field and log prefix changed.
                /// </summary>
                public void seg_20_sector_6_sector_red_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_20_sector_6 sector_red");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                    }
                    else
                    {
                        _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                    }
                }
                #endregion sector_red
                #region sector_yellow
                /// <summary>
                /// This is the queued sector_yellow for seg_20. Its log line is written before the
                /// send is queued.
                /// </summary>
                public void seg_20_sector_6_sector_yellow()
                {
                    Log.Info("Sending event seg_20_sector_6 sector_yellow");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                }
                public void seg_20_sector_6_sector_yellow_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_20_sector_6 sector_yellow");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                    }
                    else
                    {
                        _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                    }
                }
                #endregion sector_yellow
                #region sector_white
                /// <summary>
                /// This is the queued sector_white for seg_20. The caller continues before the node
                /// has handled it.
                /// </summary>
                public void seg_20_sector_6_sector_white()
                {
                    Log.Info("Sending event seg_20_sector_6 sector_white");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                }
                public void seg_20_sector_6_sector_white_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_20_sector_6 sector_white");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                    }
                    else
                    {
                        _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                    }
                }
                #endregion sector_white
                #region sector_black
                /// <summary>
                /// sector_black on seg_20 is a different trigger from valueAdd_black on the same
                /// node, and both strings must exist in its state machine.
                /// </summary>
                public void seg_20_sector_6_sector_black()
                {
                    Log.Info("Sending event seg_20_sector_6 sector_black");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                }
                public void seg_20_sector_6_sector_black_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_20_sector_6 sector_black");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                    }
                    else
                    {
                        _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                    }
                }
                #endregion sector_black
                #region valueAdd_black
                /// <summary>
                /// valueAdd_black appears only on seg_16 and seg_20 here. This one reaches
                /// _seg_20_sector_6 alone.
                /// </summary>
                public void seg_20_sector_6_valueAdd_black()
                {
                    Log.Info("Sending event seg_20_sector_6 valueAdd_black");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                }
                public void seg_20_sector_6_valueAdd_black_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_20_sector_6 valueAdd_black");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                    }
                    else
                    {
                        // Example: seg_20_sector_6_valueAdd_black_Sync(false) delivers
                        // valueAdd_black once on the current thread with no log entry.
                        _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                    }
                }
                #endregion valueAdd_black
                #region value_white
                /// <summary>
                /// seg_20 has value_white but, unlike seg_16, no value_black method in this region.
                /// </summary>
                public void seg_20_sector_6_value_white()
                {
                    Log.Info("Sending event seg_20_sector_6 value_white");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                }
                public void seg_20_sector_6_value_white_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_20_sector_6 value_white");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                    }
                    else
                    {
                        _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                    }
                }
                #endregion value_white
                #region valueAdd_yellow
                /// <summary>
                /// This is the queued valueAdd_yellow for seg_20. Its _Sync partner below sends the
                /// same string to the same node.
                /// </summary>
                public void seg_20_sector_6_valueAdd_yellow()
                {
                    Log.Info("Sending event seg_20_sector_6 valueAdd_yellow");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                }
                public void seg_20_sector_6_valueAdd_yellow_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_20_sector_6 valueAdd_yellow");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                    }
                    else
                    {
                        _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                    }
                }
                #endregion valueAdd_yellow
                #region value_yellow
                /// <summary>
                /// This is the queued value_yellow for seg_20. Calls made in quick succession each
                /// queue their own send.
                /// </summary>
                public void seg_20_sector_6_value_yellow()
                {
                    Log.Info("Sending event seg_20_sector_6 value_yellow");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                }
                public void seg_20_sector_6_value_yellow_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_20_sector_6 value_yellow");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                    }
                    else
                    {
                        _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                    }
                }
                #endregion value_yellow
                #region valueAdd_red
                /// <summary>
                /// This is the queued valueAdd_red for seg_20, which returns before the send runs
                /// on Game.
                /// </summary>
                public void seg_20_sector_6_valueAdd_red()
                {
                    Log.Info("Sending event seg_20_sector_6 valueAdd_red");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                }
                public void seg_20_sector_6_valueAdd_red_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_20_sector_6 valueAdd_red");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                    }
                    else
                    {
                        _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                    }
                }
                #endregion valueAdd_red
                #region value_red
                /// <summary>
                /// This is the queued value_red for seg_20, the last event in this region that has
                /// both forms.
                /// </summary>
                public void seg_20_sector_6_value_red()
                {
                    Log.Info("Sending event seg_20_sector_6 value_red");
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                }
                public void seg_20_sector_6_value_red_Sync(bool marshal = true)
                {
                    if (marshal)
                    {
                        Log.Info("Sending event seg_20_sector_6 value_red");
                        Pulse.ContextMarshaller.Marshal(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                    }
                    else
                    {
                        // Example: seg_20_sector_6_value_red_Sync(false) runs SendEvent with
                        // value_red on the caller's thread and leaves no log line.
                        _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                    }
                }
                #endregion value_red
                #region valueAdd_white
                /// <summary>
                /// Only the async form of valueAdd_white exists for seg_20_sector_6 in this file,
                /// so there is no blocking or direct variant to call. It logs, queues the send on
                /// the Game context and returns at once.
                /// </summary>
                public void seg_20_sector_6_valueAdd_white()
                {
                    // The log line is written before MarshalAsync is called. A failure inside the
                    // queued send still leaves this line in the log.
                    Log.Info("Sending event seg_20_sector_6 valueAdd_white");
                    // Because MarshalAsync is not awaited, any exception thrown by SendEvent
                    // surfaces on the Game context, not in this method's caller.
                    Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_20_sector_6.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                }
                #endregion valueAdd_white

            #endregion seg_20_sector_6

        #endregion SendEvent Methods

    }
}
