/*
 * Turns named table and cell transitions into string events sent to the state machines of this
 * scene view's child nodes: the close-table machine, cells 48, 49, 40 and 50, and gift-state
 * machines for cells 48, 49 and 40. Each event has two senders. The plain one logs and hands the
 * send to ContextMarshaller.MarshalAsync together with Game. The _Sync one by default logs and
 * goes through ContextMarshaller.Marshal; with marshal set to false it sends directly on the
 * caller's thread and writes no log. Every send builds a new ParamEvent<string> whose payload is
 * the event name, so each literal must match a name the target machine handles. These methods keep
 * no state of their own; all state lives in the machines they target.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Utils;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    public partial class WildWordsplayTableSceneViewBase: Pulse.Scene.Node
    {
        #region Events

        /// <summary>
        /// Requests the "close_table" transition without waiting for it. The log call runs before
        /// the marshal call, so the log line records when the request was made, not when the
        /// machine handled it.
        /// </summary>
        public void closeTableStates_close_table()
        {
            // Every log line follows the pattern "Sending event <machine> <event>", which lets you
            // search the log for a given machine or event name.
            Log.Info("Sending event closeTableStates close_table");
            // The lambda reads the _closeTableStates field when the delegate runs, not when this
            // method is called. If the field is reassigned in between, the node held at run time
            // receives the event. Any value returned by MarshalAsync is discarded, so this method
            // returns without awaiting the send.
            ContextMarshaller.MarshalAsync(Game, () => _closeTableStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("close_table")));
        }

        /// <summary>
        /// This variant sends the same event through ContextMarshaller.Marshal instead of the async
        /// call. Passing marshal: false bypasses the marshaller and the log entirely, and the event
        /// is sent within this call on the caller's thread.
        /// </summary>
        public void closeTableStates_close_table_Sync(bool marshal = true)
        {
            // The flag only decides how the send is wrapped. The target field and the event
            // literal are written out separately in each branch, so renaming an event means
            // editing both branches as well as the plain sender.
            if(marshal)
            {
            Log.Info("Sending event closeTableStates close_table");
            ContextMarshaller.Marshal(Game, () => _closeTableStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("close_table")));
            }else{
            
            // The unmarshaled path writes no log line, so sends made with marshal: false do not
            // appear in the log.
            _closeTableStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("close_table"));
            }
            
        }

        /// <summary>
        /// Pairs with closeTableStates_close_table. Both target the same _closeTableStates machine
        /// and differ only in the event string, so the resulting transition depends on that
        /// machine's current state, not on this method.
        /// </summary>
        public void closeTableStates_open_table()
        {
            Log.Info("Sending event closeTableStates open_table");
            // The string "open_table" is the only thing that separates this send from the
            // close_table one. A mistyped literal still compiles and is simply handed to the
            // machine.
            ContextMarshaller.MarshalAsync(Game, () => _closeTableStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("open_table")));
        }

        /// <summary>
        /// This is the _Sync form of open_table. It behaves like closeTableStates_close_table_Sync:
        /// it logs and marshals by default, or sends directly without logging when marshal is
        /// false.
        /// </summary>
        public void closeTableStates_open_table_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event closeTableStates open_table");
            ContextMarshaller.Marshal(Game, () => _closeTableStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("open_table")));
            }else{
            
            // This path calls SendEvent on the caller's thread with a fresh ParamEvent<string>,
            // just as the other direct branches do.
            _closeTableStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("open_table"));
            }
            
        }

        /// <summary>
        /// Each cell gets five events: blackout_turn_on, blackout_turn_off, holder_on, holder_show
        /// and default. The same set is repeated, with its own field, for cells 49, 40 and 50. For
        /// example, calling this method logs "Sending event cell_48 blackout_turn_on" and queues
        /// ParamEvent&lt;string&gt;("blackout_turn_on") for _cell_48's machine.
        /// </summary>
        public void cell_48_blackout_turn_on()
        {
            Log.Info("Sending event cell_48 blackout_turn_on");
            // Only _cell_48's StateMachine receives this event. Other cells and the gift-state
            // machine of cell 48 are not touched.
            ContextMarshaller.MarshalAsync(Game, () => _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }

        /// <summary>
        /// The marshal parameter defaults to true, so calling it with no argument logs and goes
        /// through ContextMarshaller.Marshal.
        /// </summary>
        public void cell_48_blackout_turn_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_48 blackout_turn_on");
            ContextMarshaller.Marshal(Game, () => _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }else{
            
            // The direct send skips the log, so a blackout started this way leaves no "Sending
            // event" entry.
            _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
            
        }

        /// <summary>
        /// blackout_turn_off is an independent event, not a toggle of turn_on. Nothing here tracks
        /// whether a blackout is active, so sending it twice sends two events, and the machine
        /// decides what each one does.
        /// </summary>
        public void cell_48_blackout_turn_off()
        {
            Log.Info("Sending event cell_48 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game, () => _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }

        /// <summary>
        /// Same choice as the other _Sync senders: Marshal plus a log line by default, or an
        /// immediate, unlogged send when marshal is false.
        /// </summary>
        public void cell_48_blackout_turn_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_48 blackout_turn_off");
            ContextMarshaller.Marshal(Game, () => _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }else{
            
            _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
            }
            
        }

        /// <summary>
        /// holder_on and holder_show are two separate events for the same machine. Neither method
        /// sends the other, so a caller needing both must make both calls in the order it wants.
        /// </summary>
        public void cell_48_holder_on()
        {
            Log.Info("Sending event cell_48 holder_on");
            // This call is fire-and-forget, like every plain sender here. Two plain calls in a row
            // each hand their own delegate to MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }

        /// <summary>
        /// This is the _Sync form of holder_on for cell 48.
        /// </summary>
        public void cell_48_holder_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_48 holder_on");
            ContextMarshaller.Marshal(Game, () => _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }else{
            
            _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
            }
            
        }

        /// <summary>
        /// Sends holder_show to _cell_48 only. Whether it requires holder_on first is up to the
        /// machine; this code checks nothing.
        /// </summary>
        public void cell_48_holder_show()
        {
            Log.Info("Sending event cell_48 holder_show");
            ContextMarshaller.MarshalAsync(Game, () => _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }

        /// <summary>
        /// The default marshal: true keeps this call on the marshalled, logged path.
        /// </summary>
        public void cell_48_holder_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_48 holder_show");
            ContextMarshaller.Marshal(Game, () => _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }else{
            
            _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
            }
            
        }

        /// <summary>
        /// The code gives "default" no special handling. It is sent exactly like the other event
        /// names, as an ordinary string payload.
        /// </summary>
        public void cell_48_default()
        {
            Log.Info("Sending event cell_48 default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// Calling cell_48_default_Sync(false) runs SendEvent immediately on the current thread
        /// with no log line. With no argument it goes through Marshal instead.
        /// </summary>
        public void cell_48_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_48 default");
            ContextMarshaller.Marshal(Game, () => _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }else{
            
            _cell_48.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
            
        }

        /// <summary>
        /// Gift events go to _cell_48miniGiftStates, a separate machine from _cell_48. A gift event
        /// and a cell event for the same cell are therefore delivered to two different machines.
        /// The gift set has four events: show_gift, anim_gift_tutorial, anim_gift and hide_gift.
        /// </summary>
        public void cell_48miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_48miniGiftStates show_gift");
            // The log names the gift machine as "cell_48miniGiftStates", so gift and cell events
            // for cell 48 can be told apart in the log.
            ContextMarshaller.MarshalAsync(Game, () => _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }

        /// <summary>
        /// The marshal flag works here as it does for the cell events.
        /// </summary>
        public void cell_48miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_48miniGiftStates show_gift");
            ContextMarshaller.Marshal(Game, () => _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            }else{
            
            _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
            }
            
        }

        /// <summary>
        /// "anim_gift_tutorial" and "anim_gift" are distinct literals handled separately by the
        /// gift machine. Calling one never sends the other.
        /// </summary>
        public void cell_48miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_48miniGiftStates anim_gift_tutorial");
            ContextMarshaller.MarshalAsync(Game, () => _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }

        /// <summary>
        /// This is the _Sync form of the tutorial animation event. With marshal false it sends on
        /// the caller's thread and logs nothing.
        /// </summary>
        public void cell_48miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_48miniGiftStates anim_gift_tutorial");
            ContextMarshaller.Marshal(Game, () => _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            }else{
            
            _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
            }
            
        }

        /// <summary>
        /// Sends the non-tutorial gift animation event to cell 48's gift machine.
        /// </summary>
        public void cell_48miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_48miniGiftStates anim_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }

        /// <summary>
        /// Both branches target _cell_48miniGiftStates, so the flag changes only the threading and
        /// logging, never the receiver.
        /// </summary>
        public void cell_48miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_48miniGiftStates anim_gift");
            ContextMarshaller.Marshal(Game, () => _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            }else{
            
            _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
            }
            
        }

        /// <summary>
        /// hide_gift closes the four-event gift set for cell 48. Like show_gift, it sends one event
        /// and checks nothing first.
        /// </summary>
        public void cell_48miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_48miniGiftStates hide_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }

        /// <summary>
        /// This is the _Sync form of hide_gift.
        /// </summary>
        public void cell_48miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_48miniGiftStates hide_gift");
            ContextMarshaller.Marshal(Game, () => _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            }else{
            
            _cell_48miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
            }
            
        }

        /// <summary>
        /// Cell 49's senders mirror cell 48's but read _cell_49. Each cell's methods are separate
        /// copies, so a change to one cell's event set must be repeated for every other cell.
        /// </summary>
        public void cell_49_blackout_turn_on()
        {
            Log.Info("Sending event cell_49 blackout_turn_on");
            // Example: this logs "Sending event cell_49 blackout_turn_on" and queues the event for
            // _cell_49's machine only.
            ContextMarshaller.MarshalAsync(Game, () => _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }

        /// <summary>
        /// The default marshal: true gives the logged, marshalled send.
        /// </summary>
        public void cell_49_blackout_turn_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_49 blackout_turn_on");
            ContextMarshaller.Marshal(Game, () => _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }else{
            
            _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
            
        }

        /// <summary>
        /// Sends blackout_turn_off to cell 49. It is independent of blackout_turn_on and has no
        /// guard against repeats.
        /// </summary>
        public void cell_49_blackout_turn_off()
        {
            Log.Info("Sending event cell_49 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game, () => _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }

        public void cell_49_blackout_turn_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_49 blackout_turn_off");
            ContextMarshaller.Marshal(Game, () => _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }else{
            
            _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
            }
            
        }

        /// <summary>
        /// This is cell 49's holder_on. Its target field and log text use "cell_49" in both the
        /// plain and _Sync forms.
        /// </summary>
        public void cell_49_holder_on()
        {
            Log.Info("Sending event cell_49 holder_on");
            ContextMarshaller.MarshalAsync(Game, () => _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }

        public void cell_49_holder_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_49 holder_on");
            ContextMarshaller.Marshal(Game, () => _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }else{
            
            _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
            }
            
        }

        /// <summary>
        /// This is cell 49's holder_show. It is a separate event from holder_on and is sent without
        /// any check.
        /// </summary>
        public void cell_49_holder_show()
        {
            Log.Info("Sending event cell_49 holder_show");
            ContextMarshaller.MarshalAsync(Game, () => _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }

        public void cell_49_holder_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_49 holder_show");
            ContextMarshaller.Marshal(Game, () => _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }else{
            
            _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
            }
            
        }

        /// <summary>
        /// This is cell 49's "default" event, an ordinary event name like the rest.
        /// </summary>
        public void cell_49_default()
        {
            Log.Info("Sending event cell_49 default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// With marshal false, the "default" event reaches _cell_49's machine on the caller's
        /// thread with no log line.
        /// </summary>
        public void cell_49_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_49 default");
            ContextMarshaller.Marshal(Game, () => _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }else{
            
            _cell_49.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
            
        }

        /// <summary>
        /// Cell 49's gift machine receives the same four gift events as cell 48's. It is distinct
        /// from _cell_49 itself.
        /// </summary>
        public void cell_49miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_49miniGiftStates show_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }

        public void cell_49miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_49miniGiftStates show_gift");
            ContextMarshaller.Marshal(Game, () => _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            }else{
            
            _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
            }
            
        }

        /// <summary>
        /// This is the tutorial variant of the gift animation for cell 49, separate from anim_gift
        /// below.
        /// </summary>
        public void cell_49miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_49miniGiftStates anim_gift_tutorial");
            ContextMarshaller.MarshalAsync(Game, () => _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }

        public void cell_49miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_49miniGiftStates anim_gift_tutorial");
            ContextMarshaller.Marshal(Game, () => _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            }else{
            
            _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
            }
            
        }

        /// <summary>
        /// This is the plain gift animation event for cell 49.
        /// </summary>
        public void cell_49miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_49miniGiftStates anim_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }

        public void cell_49miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_49miniGiftStates anim_gift");
            ContextMarshaller.Marshal(Game, () => _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            }else{
            
            _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
            }
            
        }

        /// <summary>
        /// This is hide_gift for cell 49's gift machine.
        /// </summary>
        public void cell_49miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_49miniGiftStates hide_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }

        /// <summary>
        /// Passing false sends hide_gift directly with no log line. The default logs and marshals.
        /// </summary>
        public void cell_49miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_49miniGiftStates hide_gift");
            ContextMarshaller.Marshal(Game, () => _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            }else{
            
            _cell_49miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
            }
            
        }

        /// <summary>
        /// Cell 40's senders follow cell 49's in the file. Their order here has no effect at
        /// runtime, since each method stands alone.
        /// </summary>
        public void cell_40_blackout_turn_on()
        {
            Log.Info("Sending event cell_40 blackout_turn_on");
            // Example: this queues ParamEvent<string>("blackout_turn_on") for _cell_40's machine
            // after logging "Sending event cell_40 blackout_turn_on".
            ContextMarshaller.MarshalAsync(Game, () => _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }

        public void cell_40_blackout_turn_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_40 blackout_turn_on");
            ContextMarshaller.Marshal(Game, () => _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }else{
            
            _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
            
        }

        /// <summary>
        /// This is the blackout_turn_off event for cell 40.
        /// </summary>
        public void cell_40_blackout_turn_off()
        {
            Log.Info("Sending event cell_40 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game, () => _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }

        public void cell_40_blackout_turn_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_40 blackout_turn_off");
            ContextMarshaller.Marshal(Game, () => _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }else{
            
            _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
            }
            
        }

        /// <summary>
        /// holder_on for cell 40 is an independent send and does not imply holder_show.
        /// </summary>
        public void cell_40_holder_on()
        {
            Log.Info("Sending event cell_40 holder_on");
            ContextMarshaller.MarshalAsync(Game, () => _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }

        public void cell_40_holder_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_40 holder_on");
            ContextMarshaller.Marshal(Game, () => _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }else{
            
            _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
            }
            
        }

        /// <summary>
        /// This is the holder_show event for cell 40.
        /// </summary>
        public void cell_40_holder_show()
        {
            Log.Info("Sending event cell_40 holder_show");
            ContextMarshaller.MarshalAsync(Game, () => _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }

        public void cell_40_holder_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_40 holder_show");
            ContextMarshaller.Marshal(Game, () => _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }else{
            
            _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
            }
            
        }

        /// <summary>
        /// This is the "default" event for cell 40, sent as a plain string like every other event.
        /// </summary>
        public void cell_40_default()
        {
            Log.Info("Sending event cell_40 default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void cell_40_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_40 default");
            ContextMarshaller.Marshal(Game, () => _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }else{
            
            _cell_40.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
            
        }

        /// <summary>
        /// Cell 40's gift machine uses the same four gift events as cells 48 and 49.
        /// </summary>
        public void cell_40miniGiftStates_show_gift()
        {
            Log.Info("Sending event cell_40miniGiftStates show_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }

        public void cell_40miniGiftStates_show_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_40miniGiftStates show_gift");
            ContextMarshaller.Marshal(Game, () => _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            }else{
            
            _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
            }
            
        }

        /// <summary>
        /// This is the tutorial gift animation for cell 40.
        /// </summary>
        public void cell_40miniGiftStates_anim_gift_tutorial()
        {
            Log.Info("Sending event cell_40miniGiftStates anim_gift_tutorial");
            ContextMarshaller.MarshalAsync(Game, () => _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }

        public void cell_40miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_40miniGiftStates anim_gift_tutorial");
            ContextMarshaller.Marshal(Game, () => _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            }else{
            
            _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
            }
            
        }

        /// <summary>
        /// This is the non-tutorial gift animation for cell 40.
        /// </summary>
        public void cell_40miniGiftStates_anim_gift()
        {
            Log.Info("Sending event cell_40miniGiftStates anim_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }

        public void cell_40miniGiftStates_anim_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_40miniGiftStates anim_gift");
            ContextMarshaller.Marshal(Game, () => _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            }else{
            
            _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
            }
            
        }

        /// <summary>
        /// This is hide_gift for cell 40's gift machine.
        /// </summary>
        public void cell_40miniGiftStates_hide_gift()
        {
            Log.Info("Sending event cell_40miniGiftStates hide_gift");
            ContextMarshaller.MarshalAsync(Game, () => _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }

        public void cell_40miniGiftStates_hide_gift_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_40miniGiftStates hide_gift");
            ContextMarshaller.Marshal(Game, () => _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            }else{
            
            _cell_40miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
            }
            
        }

        /// <summary>
        /// Cell 50 gets only the five cell events. Gift-state events are sent for cells 48, 49 and
        /// 40 only.
        /// </summary>
        public void cell_50_blackout_turn_on()
        {
            Log.Info("Sending event cell_50 blackout_turn_on");
            // The log line and the target both read "cell_50". Keep them in step when editing,
            // since nothing ties the log text to the field.
            ContextMarshaller.MarshalAsync(Game, () => _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }

        public void cell_50_blackout_turn_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_50 blackout_turn_on");
            ContextMarshaller.Marshal(Game, () => _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            }else{
            
            _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
            
        }

        /// <summary>
        /// This is blackout_turn_off for cell 50, with the same no-repeat-guard behaviour as the
        /// other cells.
        /// </summary>
        public void cell_50_blackout_turn_off()
        {
            Log.Info("Sending event cell_50 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game, () => _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }

        public void cell_50_blackout_turn_off_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_50 blackout_turn_off");
            ContextMarshaller.Marshal(Game, () => _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            }else{
            
            _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
            }
            
        }

        /// <summary>
        /// This is the holder_on event for cell 50.
        /// </summary>
        public void cell_50_holder_on()
        {
            Log.Info("Sending event cell_50 holder_on");
            ContextMarshaller.MarshalAsync(Game, () => _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }

        public void cell_50_holder_on_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_50 holder_on");
            ContextMarshaller.Marshal(Game, () => _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            }else{
            
            _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
            }
            
        }

        /// <summary>
        /// This is the holder_show event for cell 50.
        /// </summary>
        public void cell_50_holder_show()
        {
            Log.Info("Sending event cell_50 holder_show");
            ContextMarshaller.MarshalAsync(Game, () => _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }

        public void cell_50_holder_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_50 holder_show");
            ContextMarshaller.Marshal(Game, () => _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            }else{
            
            _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
            }
            
        }

        /// <summary>
        /// This is the "default" event for cell 50, the last sender here.
        /// </summary>
        public void cell_50_default()
        {
            Log.Info("Sending event cell_50 default");
            ContextMarshaller.MarshalAsync(Game, () => _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// Like every _Sync sender, passing false skips both Marshal and the log and sends to
        /// _cell_50's machine at once.
        /// </summary>
        public void cell_50_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
            Log.Info("Sending event cell_50 default");
            ContextMarshaller.Marshal(Game, () => _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }else{
            
            _cell_50.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
            
        }

        #endregion
    }
}
