/*
 * Gives the scene view named entry points that push fixed string events into the state machines of
 * table cells 26, 17, 8, 54 and 45, and into the miniGiftStates machines paired with cells 26, 17,
 * 8 and 54. Events come in pairs of methods. The plain method writes a log line and hands the send
 * to ContextMarshaller.MarshalAsync together with Game. The _Sync form, by default, logs and uses
 * ContextMarshaller.Marshal instead. Passing marshal: false to a _Sync method skips both the log
 * and the marshaller and calls SendEvent directly on the calling thread. Nothing is stored here:
 * each call builds a fresh ParamEvent<string> carrying the event name and sends it to whichever
 * cell object the field holds when the send runs.
 */
using Pulse.Events;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Scene;
using MetroLog;
using ReelEngine;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public partial class WildWordsplayTableSceneViewBase : Node
	{
        /// <summary>
        /// Queues the default event for _cell_26. The lambda goes to MarshalAsync with Game, and
        /// whatever that call returns is discarded, so the caller has nothing here to await or
        /// inspect.
        /// </summary>
        public void cell_26_default() {
            // The log is written before the send is handed off. A log entry therefore shows that
            // the method was called, not that the state machine received or handled the event.
            Log.Info("Sending event cell_26 default", null);
            // The lambda captures this, not the current value of _cell_26, so the field is read
            // only when the marshaller runs it. If the field is replaced in between, the new cell
            // gets the event.
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_26.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        /// <summary>
        /// Same event as cell_26_default, sent through Marshal instead of MarshalAsync. Because
        /// marshal defaults to true, cell_26_default_Sync() takes the marshalled path and
        /// cell_26_default_Sync(false) takes the direct one.
        /// </summary>
        public void cell_26_default_Sync(bool marshal = true) {
            // On this branch the log comes first, then Marshal receives the same kind of lambda
            // the queued method builds; the marshaller call is the only difference between the
            // two.
            if (marshal) {
                Log.Info("Sending event cell_26 default", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_26.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            } else {
                // Direct path with no log line and no marshaller, so SendEvent runs on whatever
                // thread made the call. A null _cell_26, or an exception thrown by SendEvent,
                // reaches the caller unchanged.
                _cell_26.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Targets _cell_26miniGiftStates, a state machine separate from _cell_26. Gift events go
        /// only to that machine and leave the cell's own machine untouched.
        /// </summary>
        public void cell_26miniGiftStates_show_gift() {
            Log.Info("Sending event cell_26miniGiftStates show_gift", null);
            // A new ParamEvent<string> is created inside the lambda on every call, so no event
            // object is shared between sends, even when show_gift is called several times in a
            // row.
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }
        /// <summary>
        /// The marshal flag picks one of two routes for show_gift, and only the marshalled route
        /// writes the log line.
        /// </summary>
        public void cell_26miniGiftStates_show_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_26miniGiftStates show_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            } else {
                // Direct send to the gift machine. If _cell_26miniGiftStates is null, the
                // NullReferenceException is thrown here in the caller's frame rather than inside a
                // marshalled lambda.
                _cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
            }
        }
        /// <summary>
        /// The event name is a string literal passed straight into the ParamEvent, so
        /// anim_gift_tutorial and anim_gift reach the machine as two different events. Neither name
        /// is checked here.
        /// </summary>
        public void cell_26miniGiftStates_anim_gift_tutorial() {
            Log.Info("Sending event cell_26miniGiftStates anim_gift_tutorial", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }
        /// <summary>
        /// Calling this with no argument logs and marshals. Passing false sends the event at once
        /// without any log.
        /// </summary>
        public void cell_26miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_26miniGiftStates anim_gift_tutorial", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            } else {
                _cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        /// <summary>
        /// anim_gift is the animation event without the tutorial suffix. It goes to the same gift
        /// machine as the tutorial call, and the two share nothing except the target field.
        /// </summary>
        public void cell_26miniGiftStates_anim_gift() {
            Log.Info("Sending event cell_26miniGiftStates anim_gift", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }
        public void cell_26miniGiftStates_anim_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_26miniGiftStates anim_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            } else {
                _cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
            }
        }
        /// <summary>
        /// hide_gift is sent only to the gift machine; _cell_26 keeps whatever state its own events
        /// last gave it.
        /// </summary>
        public void cell_26miniGiftStates_hide_gift() {
            Log.Info("Sending event cell_26miniGiftStates hide_gift", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }
        /// <summary>
        /// Each event string appears in both log texts and in all three SendEvent literals across
        /// the pair of methods. Renaming an event therefore means changing every one of them
        /// together.
        /// </summary>
        public void cell_26miniGiftStates_hide_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_26miniGiftStates hide_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            } else {
                _cell_26miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
            }
        }
        /// <summary>
        /// From here on, the machines of cells 17, 8 and 54 each receive five cell events
        /// (blackout_turn_on, blackout_turn_off, holder_on, holder_show and default) and four gift
        /// events, each with a queued form and a _Sync form.
        /// </summary>
        public void cell_17_blackout_turn_on() {
            // The log text is the field name without its leading underscore followed by the event
            // name. A search for "cell_17 blackout_turn_on" therefore finds entries from both the
            // queued route and the marshalled route.
            Log.Info("Sending event cell_17 blackout_turn_on", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Neither branch looks at the cell's current state before sending, so calling this twice
        /// sends blackout_turn_on twice.
        /// </summary>
        public void cell_17_blackout_turn_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_17 blackout_turn_on", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            } else {
                _cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
        }
        /// <summary>
        /// Counterpart of blackout_turn_on. Nothing in this class links the two calls, so ending a
        /// blackout depends on a caller sending this event.
        /// </summary>
        public void cell_17_blackout_turn_off() {
            Log.Info("Sending event cell_17 blackout_turn_off", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }
        /// <summary>
        /// With marshal: false, this event and any earlier direct sends run in call order on the
        /// caller's thread, because nothing is queued on that branch.
        /// </summary>
        public void cell_17_blackout_turn_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_17 blackout_turn_off", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            } else {
                _cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
            }
        }
        /// <summary>
        /// holder_on and holder_show are separate events sent to the same machine, and this class
        /// enforces no order between them.
        /// </summary>
        public void cell_17_holder_on() {
            Log.Info("Sending event cell_17 holder_on", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }
        /// <summary>
        /// Same routing as the other _Sync methods: it logs and marshals by default, or sends
        /// directly and silently when passed false.
        /// </summary>
        public void cell_17_holder_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_17 holder_on", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            } else {
                _cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
            }
        }
        /// <summary>
        /// Queues holder_show for cell 17 through MarshalAsync and returns without waiting for the
        /// send.
        /// </summary>
        public void cell_17_holder_show() {
            Log.Info("Sending event cell_17 holder_show", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }
        public void cell_17_holder_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_17 holder_show", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            } else {
                _cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
            }
        }
        /// <summary>
        /// Sends the literal string "default", the same name used for cells 26, 8 and 54, each to
        /// that cell's own machine.
        /// </summary>
        public void cell_17_default() {
            Log.Info("Sending event cell_17 default", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        /// <summary>
        /// The default parameter means an existing call written without arguments stays on the
        /// marshalled path; only an explicit false bypasses the marshaller.
        /// </summary>
        public void cell_17_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_17 default", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            } else {
                _cell_17.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Cell 17's gift events go to _cell_17miniGiftStates. The four names match those sent to
        /// cell 26's gift machine.
        /// </summary>
        public void cell_17miniGiftStates_show_gift() {
            Log.Info("Sending event cell_17miniGiftStates show_gift", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }
        /// <summary>
        /// Direct calls through the false branch touch _cell_17miniGiftStates on the caller's
        /// thread, so the caller must already be on a thread where that machine may be driven.
        /// </summary>
        public void cell_17miniGiftStates_show_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_17miniGiftStates show_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            } else {
                _cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
            }
        }
        /// <summary>
        /// Tutorial variant of the gift animation for cell 17, queued through MarshalAsync.
        /// </summary>
        public void cell_17miniGiftStates_anim_gift_tutorial() {
            Log.Info("Sending event cell_17miniGiftStates anim_gift_tutorial", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }
        public void cell_17miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_17miniGiftStates anim_gift_tutorial", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            } else {
                _cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        /// <summary>
        /// anim_gift for cell 17's gift machine. The lambda reads the field when it runs, not when
        /// this method is called.
        /// </summary>
        public void cell_17miniGiftStates_anim_gift() {
            Log.Info("Sending event cell_17miniGiftStates anim_gift", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }
        public void cell_17miniGiftStates_anim_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_17miniGiftStates anim_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            } else {
                _cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
            }
        }
        /// <summary>
        /// Queues hide_gift for cell 17. As with show_gift, no check is made against the gift's
        /// current state.
        /// </summary>
        public void cell_17miniGiftStates_hide_gift() {
            Log.Info("Sending event cell_17miniGiftStates hide_gift", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }
        public void cell_17miniGiftStates_hide_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_17miniGiftStates hide_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            } else {
                _cell_17miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
            }
        }
        /// <summary>
        /// Cell 8 uses the same five cell events and four gift events as cell 17, with _cell_8 and
        /// _cell_8miniGiftStates as the targets.
        /// </summary>
        public void cell_8_blackout_turn_on() {
            Log.Info("Sending event cell_8 blackout_turn_on", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Marshalled or direct blackout_turn_on for cell 8. Only the marshalled branch writes a
        /// log entry.
        /// </summary>
        public void cell_8_blackout_turn_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_8 blackout_turn_on", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            } else {
                _cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
        }
        /// <summary>
        /// Queued counterpart of cell_8_blackout_turn_on, with no pairing enforced between the two.
        /// </summary>
        public void cell_8_blackout_turn_off() {
            Log.Info("Sending event cell_8 blackout_turn_off", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }
        public void cell_8_blackout_turn_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_8 blackout_turn_off", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            } else {
                _cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
            }
        }
        /// <summary>
        /// Sends holder_on to _cell_8. The log line is written before MarshalAsync is called.
        /// </summary>
        public void cell_8_holder_on() {
            Log.Info("Sending event cell_8 holder_on", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }
        public void cell_8_holder_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_8 holder_on", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            } else {
                _cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
            }
        }
        /// <summary>
        /// holder_show for cell 8. The event is created fresh inside the lambda on every call.
        /// </summary>
        public void cell_8_holder_show() {
            Log.Info("Sending event cell_8 holder_show", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }
        public void cell_8_holder_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_8 holder_show", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            } else {
                _cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
            }
        }
        /// <summary>
        /// Sends "default" to cell 8's machine. The cell's gift machine is not touched, so gift
        /// state has to be cleared with hide_gift separately.
        /// </summary>
        public void cell_8_default() {
            Log.Info("Sending event cell_8 default", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        public void cell_8_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_8 default", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            } else {
                _cell_8.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Gift events for cell 8 go to _cell_8miniGiftStates, a separate machine from _cell_8.
        /// </summary>
        public void cell_8miniGiftStates_show_gift() {
            Log.Info("Sending event cell_8miniGiftStates show_gift", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }
        public void cell_8miniGiftStates_show_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_8miniGiftStates show_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            } else {
                _cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
            }
        }
        /// <summary>
        /// Tutorial gift animation for cell 8. The string differs from anim_gift only by its
        /// suffix, so the two must not be confused when edited.
        /// </summary>
        public void cell_8miniGiftStates_anim_gift_tutorial() {
            Log.Info("Sending event cell_8miniGiftStates anim_gift_tutorial", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }
        public void cell_8miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_8miniGiftStates anim_gift_tutorial", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            } else {
                _cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        /// <summary>
        /// Plain anim_gift for cell 8, queued with Game as the marshalling target.
        /// </summary>
        public void cell_8miniGiftStates_anim_gift() {
            Log.Info("Sending event cell_8miniGiftStates anim_gift", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }
        public void cell_8miniGiftStates_anim_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_8miniGiftStates anim_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            } else {
                _cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
            }
        }
        /// <summary>
        /// hide_gift for cell 8. Nothing here prevents it from being sent when show_gift was never
        /// sent.
        /// </summary>
        public void cell_8miniGiftStates_hide_gift() {
            Log.Info("Sending event cell_8miniGiftStates hide_gift", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }
        /// <summary>
        /// In the direct branch a null _cell_8miniGiftStates throws NullReferenceException straight
        /// to the caller.
        /// </summary>
        public void cell_8miniGiftStates_hide_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_8miniGiftStates hide_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            } else {
                _cell_8miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
            }
        }
        /// <summary>
        /// Cell 54 repeats the same layout as cells 17 and 8, targeting _cell_54 and
        /// _cell_54miniGiftStates.
        /// </summary>
        public void cell_54_blackout_turn_on() {
            Log.Info("Sending event cell_54 blackout_turn_on", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Either branch sends the same event. The flag decides only the thread context and whether
        /// a log line appears.
        /// </summary>
        public void cell_54_blackout_turn_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_54 blackout_turn_on", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            } else {
                _cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
        }
        /// <summary>
        /// Queued blackout_turn_off for cell 54, logged before the hand-off to MarshalAsync.
        /// </summary>
        public void cell_54_blackout_turn_off() {
            Log.Info("Sending event cell_54 blackout_turn_off", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }
        public void cell_54_blackout_turn_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_54 blackout_turn_off", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
            } else {
                _cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off"));
            }
        }
        /// <summary>
        /// holder_on for cell 54. No ordering against holder_show is enforced.
        /// </summary>
        public void cell_54_holder_on() {
            Log.Info("Sending event cell_54 holder_on", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
        }
        public void cell_54_holder_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_54 holder_on", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on")));
            } else {
                _cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_on"));
            }
        }
        /// <summary>
        /// Queues holder_show for _cell_54, reading the field when the lambda runs.
        /// </summary>
        public void cell_54_holder_show() {
            Log.Info("Sending event cell_54 holder_show", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
        }
        public void cell_54_holder_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_54 holder_show", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show")));
            } else {
                _cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("holder_show"));
            }
        }
        /// <summary>
        /// Sends "default" to cell 54's own machine only.
        /// </summary>
        public void cell_54_default() {
            Log.Info("Sending event cell_54 default", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }
        public void cell_54_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_54 default", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            } else {
                _cell_54.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Gift events for cell 54 use the same four names as the other cells' gift machines.
        /// </summary>
        public void cell_54miniGiftStates_show_gift() {
            Log.Info("Sending event cell_54miniGiftStates show_gift", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
        }
        public void cell_54miniGiftStates_show_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_54miniGiftStates show_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift")));
            } else {
                _cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_gift"));
            }
        }
        /// <summary>
        /// Tutorial gift animation for cell 54, queued through MarshalAsync.
        /// </summary>
        public void cell_54miniGiftStates_anim_gift_tutorial() {
            Log.Info("Sending event cell_54miniGiftStates anim_gift_tutorial", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
        }
        public void cell_54miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_54miniGiftStates anim_gift_tutorial", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial")));
            } else {
                _cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        /// <summary>
        /// anim_gift for cell 54, built as a new ParamEvent inside the lambda on each call.
        /// </summary>
        public void cell_54miniGiftStates_anim_gift() {
            Log.Info("Sending event cell_54miniGiftStates anim_gift", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
        }
        public void cell_54miniGiftStates_anim_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_54miniGiftStates anim_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift")));
            } else {
                _cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_gift"));
            }
        }
        /// <summary>
        /// Queues hide_gift for cell 54's gift machine.
        /// </summary>
        public void cell_54miniGiftStates_hide_gift() {
            Log.Info("Sending event cell_54miniGiftStates hide_gift", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
        }
        /// <summary>
        /// Marshalled by default; passing false sends hide_gift directly without a log.
        /// </summary>
        public void cell_54miniGiftStates_hide_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_54miniGiftStates hide_gift", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift")));
            } else {
                _cell_54miniGiftStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_gift"));
            }
        }
        /// <summary>
        /// Cell 45 gets only the two blackout events among these methods: blackout_turn_on in both
        /// forms and blackout_turn_off in its queued form.
        /// </summary>
        public void cell_45_blackout_turn_on() {
            Log.Info("Sending event cell_45 blackout_turn_on", null);
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_45.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Same routing as the other _Sync methods, here targeting _cell_45.
        /// </summary>
        public void cell_45_blackout_turn_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_45 blackout_turn_on", null);
                ContextMarshaller.Marshal(Game, ()=>_cell_45.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on")));
            } else {
                _cell_45.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_on"));
            }
        }
        public void cell_45_blackout_turn_off() {
            Log.Info("Sending event cell_45 blackout_turn_off", null);
            // Only the MarshalAsync route is offered for this event; no Marshal route or direct
            // route to _cell_45 exists among these methods.
            ContextMarshaller.MarshalAsync(Game, ()=>_cell_45.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("blackout_turn_off")));
        }
    }
}
