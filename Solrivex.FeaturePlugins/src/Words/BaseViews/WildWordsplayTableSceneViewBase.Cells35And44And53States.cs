/*
 * Relays named string events to the state machines of several table cells and their mini gift
 * objects, with one public method per target and event name. Each event comes in up to two forms.
 * The plain method logs and passes the send to ContextMarshaller.MarshalAsync with Game. The _Sync
 * method takes a marshal flag, true by default, that chooses between logging plus
 * ContextMarshaller.Marshal and a direct SendEvent on the calling thread with no log line. The
 * cell fields get events from blackout_turn_on, blackout_turn_off, holder_on, holder_show and
 * default, and the miniGiftStates fields get show_gift, anim_gift_tutorial, anim_gift and
 * hide_gift. No method keeps state of its own; each reads a cell field, and the marshaled forms
 * also read Game.
 */
namespace Solrivex.FeaturePlugins.Words.BaseViews {
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    public partial class WildWordsplayTableSceneViewBase: Node {
        /// <summary>
        /// If marshal is left at true, the send goes through ContextMarshaller.Marshal with Game.
        /// Passing false calls SendEvent right away on the caller's thread and writes no log entry,
        /// so the log shows only marshaled sends.
        /// </summary>
        public void cell_16miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_16miniGiftStates anim_gift_tutorial");
                // The lambda reads _cell_16miniGiftStates, so the field is looked up when the
                // marshaller invokes the delegate, not when this method is entered. A null field
                // shows up as a NullReferenceException at that point.
                ContextMarshaller.Marshal(Game,() => _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else {
                // Nothing wraps this call, so an exception from SendEvent reaches the caller of
                // this method unchanged.
                _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        /// <summary>
        /// Fire-and-forget form of anim_gift for the cell 16 gift object. Whatever MarshalAsync
        /// returns is discarded, so the caller cannot observe when the send finishes or whether it
        /// fails.
        /// </summary>
        public void cell_16miniGiftStates_anim_gift() {
            Log.Info("Sending event cell_16miniGiftStates anim_gift");
            // A new ParamEvent<string> is built each time the lambda runs, and it carries the
            // event name as its only parameter.
            ContextMarshaller.MarshalAsync(Game,() => _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }
        /// <summary>
        /// Unlike the plain anim_gift method above, this form passes the closure to Marshal rather
        /// than MarshalAsync, unless marshal is false.
        /// </summary>
        public void cell_16miniGiftStates_anim_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_16miniGiftStates anim_gift");
                ContextMarshaller.Marshal(Game,() => _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else {
                // The unmarshaled branch needs no Game reference; only the gift object's
                // StateMachine has to be available.
                _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }
        /// <summary>
        /// Sends hide_gift to the cell 16 gift object through MarshalAsync, logging first so the
        /// log entry comes before the event is queued.
        /// </summary>
        public void cell_16miniGiftStates_hide_gift() {
            Log.Info("Sending event cell_16miniGiftStates hide_gift");
            ContextMarshaller.MarshalAsync(Game,() => _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }
        /// <summary>
        /// Both branches send the same hide_gift string. They differ only in logging and in whether
        /// ContextMarshaller sits between the caller and SendEvent.
        /// </summary>
        public void cell_16miniGiftStates_hide_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_16miniGiftStates hide_gift");
                ContextMarshaller.Marshal(Game,() => _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
            }
            else {
                _cell_16miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }
        /// <summary>
        /// First event for cell 53. It uses the same log-then-MarshalAsync pattern as the gift
        /// methods but targets _cell_53 itself rather than its miniGiftStates object.
        /// </summary>
        public void cell_53_blackout_turn_on() {
            Log.Info("Sending event cell_53 blackout_turn_on");
            // The event name string is the only thing that tells these events apart. A change to
            // it changes which event the cell's state machine receives.
            ContextMarshaller.MarshalAsync(Game,() => _cell_53.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Synchronous counterpart of blackout_turn_on for cell 53. With the default argument it
        /// marshals through Game, and with false it sends inline.
        /// </summary>
        public void cell_53_blackout_turn_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_53 blackout_turn_on");
                ContextMarshaller.Marshal(Game,() => _cell_53.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else {
                // Calling this branch with marshal false from a thread other than the one Marshal
                // would use runs SendEvent on that caller's thread instead.
                _cell_53.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }
        /// <summary>
        /// Sends blackout_turn_off to cell 53 through MarshalAsync. Nothing here checks the cell's
        /// current state or whether blackout_turn_on came first.
        /// </summary>
        public void cell_53_blackout_turn_off() {
            Log.Info("Sending event cell_53 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game,() => _cell_53.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }
        /// <summary>
        /// Each call sends exactly one event. Calling it twice sends blackout_turn_off twice, and
        /// this code does not merge repeated calls.
        /// </summary>
        public void cell_53_blackout_turn_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_53 blackout_turn_off");
                ContextMarshaller.Marshal(Game,() => _cell_53.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else {
                _cell_53.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }
        /// <summary>
        /// Posts holder_on to cell 53 through MarshalAsync after a log line. The method returns
        /// nothing and raises no error of its own.
        /// </summary>
        public void cell_53_holder_on() {
            Log.Info("Sending event cell_53 holder_on");
            ContextMarshaller.MarshalAsync(Game,() => _cell_53.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }
        /// <summary>
        /// The marshal flag defaults to true, so callers that omit the argument always go through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void cell_53_holder_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_53 holder_on");
                // The log line is written before Marshal is called, so it appears even if the
                // marshaled send later throws.
                ContextMarshaller.Marshal(Game,() => _cell_53.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
            }
            else {
                _cell_53.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }
        /// <summary>
        /// Posts holder_show to cell 53. It differs from holder_on only in the event string handed
        /// to the state machine.
        /// </summary>
        public void cell_53_holder_show() {
            Log.Info("Sending event cell_53 holder_show");
            ContextMarshaller.MarshalAsync(Game,() => _cell_53.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        }
        /// <summary>
        /// Synchronous holder_show for cell 53. The direct branch writes no log line, so direct
        /// sends of this event leave no trace in the log.
        /// </summary>
        public void cell_53_holder_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_53 holder_show");
                ContextMarshaller.Marshal(Game,() => _cell_53.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
            }
            else {
                _cell_53.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }
        /// <summary>
        /// Sends the event literally named default to cell 53. Here "default" is a string value,
        /// not the C# keyword.
        /// </summary>
        public void cell_53_default() {
            Log.Info("Sending event cell_53 default");
            ContextMarshaller.MarshalAsync(Game,() => _cell_53.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        /// <summary>
        /// The synchronous default event for cell 53 follows the same branch rule: marshal through
        /// Game when true, send inline when false.
        /// </summary>
        public void cell_53_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_53 default");
                ContextMarshaller.Marshal(Game,() => _cell_53.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else {
                _cell_53.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// First gift event for cell 53. It targets _cell_53miniGiftStates, a separate field from
        /// _cell_53, so it does not go through the cell's own state machine.
        /// </summary>
        public void cell_53miniGiftStates_show_gift() {
            Log.Info("Sending event cell_53miniGiftStates show_gift");
            // The closure reads this field at run time; if the gift object is replaced before the
            // marshaller runs the lambda, the new object receives show_gift.
            ContextMarshaller.MarshalAsync(Game,() => _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        }
        /// <summary>
        /// Synchronous show_gift for the cell 53 gift object. The flag only chooses the path, and
        /// the event built is the same either way.
        /// </summary>
        public void cell_53miniGiftStates_show_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_53miniGiftStates show_gift");
                ContextMarshaller.Marshal(Game,() => _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
            }
            else {
                _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }
        /// <summary>
        /// Posts anim_gift_tutorial, a distinct event from anim_gift, to the cell 53 gift object
        /// through MarshalAsync.
        /// </summary>
        public void cell_53miniGiftStates_anim_gift_tutorial() {
            Log.Info("Sending event cell_53miniGiftStates anim_gift_tutorial");
            ContextMarshaller.MarshalAsync(Game,() => _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        }
        /// <summary>
        /// The unmarshaled branch of anim_gift_tutorial suits a caller that is already where
        /// SendEvent must run, because it adds no marshaller hop.
        /// </summary>
        public void cell_53miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_53miniGiftStates anim_gift_tutorial");
                ContextMarshaller.Marshal(Game,() => _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else {
                _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        /// <summary>
        /// Posts anim_gift to the cell 53 gift object. The log text names the field and event, so
        /// entries from different cells can be told apart.
        /// </summary>
        public void cell_53miniGiftStates_anim_gift() {
            Log.Info("Sending event cell_53miniGiftStates anim_gift");
            ContextMarshaller.MarshalAsync(Game,() => _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }
        /// <summary>
        /// Synchronous anim_gift for the cell 53 gift object, with the same two branches as the
        /// other _Sync methods in this class.
        /// </summary>
        public void cell_53miniGiftStates_anim_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_53miniGiftStates anim_gift");
                ContextMarshaller.Marshal(Game,() => _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else {
                _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }
        /// <summary>
        /// Posts hide_gift to the cell 53 gift object. Nothing checks that show_gift was sent
        /// earlier, so the ordering is left to the callers.
        /// </summary>
        public void cell_53miniGiftStates_hide_gift() {
            Log.Info("Sending event cell_53miniGiftStates hide_gift");
            ContextMarshaller.MarshalAsync(Game,() => _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }
        /// <summary>
        /// Synchronous hide_gift for the cell 53 gift object. With marshal false, any exception
        /// from SendEvent surfaces directly in the caller.
        /// </summary>
        public void cell_53miniGiftStates_hide_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_53miniGiftStates hide_gift");
                ContextMarshaller.Marshal(Game,() => _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
            }
            else {
                _cell_53miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }
        /// <summary>
        /// Start of the cell 44 set. Its events and pattern are the same as cell 53's, but every
        /// call reads _cell_44 instead.
        /// </summary>
        public void cell_44_blackout_turn_on() {
            Log.Info("Sending event cell_44 blackout_turn_on");
            ContextMarshaller.MarshalAsync(Game,() => _cell_44.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Synchronous blackout_turn_on for cell 44. Marshal is given Game as its first argument,
        /// just as MarshalAsync is in the plain form.
        /// </summary>
        public void cell_44_blackout_turn_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_44 blackout_turn_on");
                ContextMarshaller.Marshal(Game,() => _cell_44.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else {
                _cell_44.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }
        /// <summary>
        /// Posts blackout_turn_off to cell 44 through MarshalAsync and discards the result, so the
        /// caller gets no completion signal.
        /// </summary>
        public void cell_44_blackout_turn_off() {
            Log.Info("Sending event cell_44 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game,() => _cell_44.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }
        /// <summary>
        /// Synchronous blackout_turn_off for cell 44. The log message is the same one the plain
        /// form writes, so the log does not show which form was used.
        /// </summary>
        public void cell_44_blackout_turn_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_44 blackout_turn_off");
                ContextMarshaller.Marshal(Game,() => _cell_44.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else {
                _cell_44.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }
        /// <summary>
        /// Posts holder_on to cell 44. A null _cell_44 fails only when the marshaller runs the
        /// lambda, not inside this method.
        /// </summary>
        public void cell_44_holder_on() {
            Log.Info("Sending event cell_44 holder_on");
            ContextMarshaller.MarshalAsync(Game,() => _cell_44.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }
        /// <summary>
        /// Synchronous holder_on for cell 44. In the direct branch a null _cell_44 throws here, in
        /// the caller's stack.
        /// </summary>
        public void cell_44_holder_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_44 holder_on");
                ContextMarshaller.Marshal(Game,() => _cell_44.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
            }
            else {
                _cell_44.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }
        /// <summary>
        /// Posts holder_show to cell 44 with a fresh ParamEvent&lt;string&gt; built inside the
        /// lambda.
        /// </summary>
        public void cell_44_holder_show() {
            Log.Info("Sending event cell_44 holder_show");
            ContextMarshaller.MarshalAsync(Game,() => _cell_44.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        }
        /// <summary>
        /// Synchronous holder_show for cell 44. Both branches build their own event object, so no
        /// event instance is shared between calls.
        /// </summary>
        public void cell_44_holder_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_44 holder_show");
                ContextMarshaller.Marshal(Game,() => _cell_44.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
            }
            else {
                _cell_44.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }
        /// <summary>
        /// Sends the default event to cell 44 through MarshalAsync after logging.
        /// </summary>
        public void cell_44_default() {
            Log.Info("Sending event cell_44 default");
            ContextMarshaller.MarshalAsync(Game,() => _cell_44.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        /// <summary>
        /// Synchronous default event for cell 44. It writes a log line only when marshal is true.
        /// </summary>
        public void cell_44_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_44 default");
                ContextMarshaller.Marshal(Game,() => _cell_44.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else {
                _cell_44.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Start of the cell 44 gift events. These target _cell_44miniGiftStates, which is
        /// independent of _cell_44's own state machine.
        /// </summary>
        public void cell_44miniGiftStates_show_gift() {
            Log.Info("Sending event cell_44miniGiftStates show_gift");
            ContextMarshaller.MarshalAsync(Game,() => _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        }
        /// <summary>
        /// Synchronous show_gift for the cell 44 gift object. It calls Marshal when marshal is true
        /// and sends directly when it is false.
        /// </summary>
        public void cell_44miniGiftStates_show_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_44miniGiftStates show_gift");
                ContextMarshaller.Marshal(Game,() => _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
            }
            else {
                _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }
        /// <summary>
        /// Posts anim_gift_tutorial to the cell 44 gift object through MarshalAsync.
        /// </summary>
        public void cell_44miniGiftStates_anim_gift_tutorial() {
            Log.Info("Sending event cell_44miniGiftStates anim_gift_tutorial");
            ContextMarshaller.MarshalAsync(Game,() => _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        }
        /// <summary>
        /// Synchronous anim_gift_tutorial for the cell 44 gift object. It is the only way to send
        /// this event without ContextMarshaller, by passing false.
        /// </summary>
        public void cell_44miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_44miniGiftStates anim_gift_tutorial");
                ContextMarshaller.Marshal(Game,() => _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else {
                _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        /// <summary>
        /// Posts anim_gift to the cell 44 gift object. Repeated calls each queue a separate send.
        /// </summary>
        public void cell_44miniGiftStates_anim_gift() {
            Log.Info("Sending event cell_44miniGiftStates anim_gift");
            ContextMarshaller.MarshalAsync(Game,() => _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }
        /// <summary>
        /// Synchronous anim_gift for the cell 44 gift object. The marshal flag is its only input.
        /// </summary>
        public void cell_44miniGiftStates_anim_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_44miniGiftStates anim_gift");
                ContextMarshaller.Marshal(Game,() => _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else {
                _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }
        /// <summary>
        /// Posts hide_gift to the cell 44 gift object. Gift objects for other cells are not
        /// affected.
        /// </summary>
        public void cell_44miniGiftStates_hide_gift() {
            Log.Info("Sending event cell_44miniGiftStates hide_gift");
            ContextMarshaller.MarshalAsync(Game,() => _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }
        /// <summary>
        /// Synchronous hide_gift for the cell 44 gift object. It finishes the cell 44 set before
        /// the cell 35 methods begin.
        /// </summary>
        public void cell_44miniGiftStates_hide_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_44miniGiftStates hide_gift");
                ContextMarshaller.Marshal(Game,() => _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
            }
            else {
                _cell_44miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }
        /// <summary>
        /// Start of the cell 35 set, which targets _cell_35 with the same five cell events used for
        /// cells 53 and 44.
        /// </summary>
        public void cell_35_blackout_turn_on() {
            Log.Info("Sending event cell_35 blackout_turn_on");
            ContextMarshaller.MarshalAsync(Game,() => _cell_35.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Synchronous blackout_turn_on for cell 35. The default argument means callers that give
        /// no argument always marshal.
        /// </summary>
        public void cell_35_blackout_turn_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_35 blackout_turn_on");
                ContextMarshaller.Marshal(Game,() => _cell_35.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else {
                _cell_35.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }
        /// <summary>
        /// Posts blackout_turn_off to cell 35 through MarshalAsync.
        /// </summary>
        public void cell_35_blackout_turn_off() {
            Log.Info("Sending event cell_35 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game,() => _cell_35.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }
        /// <summary>
        /// Synchronous blackout_turn_off for cell 35. With marshal false, SendEvent runs before
        /// this method returns.
        /// </summary>
        public void cell_35_blackout_turn_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_35 blackout_turn_off");
                ContextMarshaller.Marshal(Game,() => _cell_35.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else {
                _cell_35.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }
        /// <summary>
        /// Posts holder_on to cell 35, logging before the marshaller is called.
        /// </summary>
        public void cell_35_holder_on() {
            Log.Info("Sending event cell_35 holder_on");
            ContextMarshaller.MarshalAsync(Game,() => _cell_35.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }
        /// <summary>
        /// Synchronous holder_on for cell 35. Game is used only in the marshaled branch.
        /// </summary>
        public void cell_35_holder_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_35 holder_on");
                ContextMarshaller.Marshal(Game,() => _cell_35.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
            }
            else {
                _cell_35.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }
        /// <summary>
        /// Posts holder_show to cell 35 through MarshalAsync.
        /// </summary>
        public void cell_35_holder_show() {
            Log.Info("Sending event cell_35 holder_show");
            ContextMarshaller.MarshalAsync(Game,() => _cell_35.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        }
        /// <summary>
        /// Synchronous holder_show for cell 35. The direct branch leaves no log entry.
        /// </summary>
        public void cell_35_holder_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_35 holder_show");
                ContextMarshaller.Marshal(Game,() => _cell_35.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
            }
            else {
                _cell_35.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }
        /// <summary>
        /// Sends the default event to cell 35 through MarshalAsync.
        /// </summary>
        public void cell_35_default() {
            Log.Info("Sending event cell_35 default");
            ContextMarshaller.MarshalAsync(Game,() => _cell_35.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        /// <summary>
        /// Synchronous default event for cell 35, following the same branch rule as the other _Sync
        /// methods.
        /// </summary>
        public void cell_35_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_35 default");
                ContextMarshaller.Marshal(Game,() => _cell_35.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else {
                _cell_35.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Start of the cell 35 gift events, which go to _cell_35miniGiftStates rather than to
        /// _cell_35.
        /// </summary>
        public void cell_35miniGiftStates_show_gift() {
            Log.Info("Sending event cell_35miniGiftStates show_gift");
            ContextMarshaller.MarshalAsync(Game,() => _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
        }
        /// <summary>
        /// Synchronous show_gift for the cell 35 gift object.
        /// </summary>
        public void cell_35miniGiftStates_show_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_35miniGiftStates show_gift");
                ContextMarshaller.Marshal(Game,() => _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift")));
            }
            else {
                _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("show_gift"));
            }
        }
        /// <summary>
        /// Posts anim_gift_tutorial to the cell 35 gift object through MarshalAsync.
        /// </summary>
        public void cell_35miniGiftStates_anim_gift_tutorial() {
            Log.Info("Sending event cell_35miniGiftStates anim_gift_tutorial");
            ContextMarshaller.MarshalAsync(Game,() => _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
        }
        /// <summary>
        /// Synchronous anim_gift_tutorial for the cell 35 gift object. The field is read inside the
        /// closure in the marshaled branch.
        /// </summary>
        public void cell_35miniGiftStates_anim_gift_tutorial_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_35miniGiftStates anim_gift_tutorial");
                ContextMarshaller.Marshal(Game,() => _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial")));
            }
            else {
                _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift_tutorial"));
            }
        }
        /// <summary>
        /// Posts anim_gift to the cell 35 gift object.
        /// </summary>
        public void cell_35miniGiftStates_anim_gift() {
            Log.Info("Sending event cell_35miniGiftStates anim_gift");
            ContextMarshaller.MarshalAsync(Game,() => _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
        }
        /// <summary>
        /// Synchronous anim_gift for the cell 35 gift object.
        /// </summary>
        public void cell_35miniGiftStates_anim_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_35miniGiftStates anim_gift");
                ContextMarshaller.Marshal(Game,() => _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift")));
            }
            else {
                _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("anim_gift"));
            }
        }
        /// <summary>
        /// Posts hide_gift to the cell 35 gift object through MarshalAsync.
        /// </summary>
        public void cell_35miniGiftStates_hide_gift() {
            Log.Info("Sending event cell_35miniGiftStates hide_gift");
            ContextMarshaller.MarshalAsync(Game,() => _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
        }
        /// <summary>
        /// Synchronous hide_gift for the cell 35 gift object. It ends the cell 35 methods.
        /// </summary>
        public void cell_35miniGiftStates_hide_gift_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_35miniGiftStates hide_gift");
                ContextMarshaller.Marshal(Game,() => _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift")));
            }
            else {
                _cell_35miniGiftStates.StateMachine.SendEvent(new ParamEvent<string>("hide_gift"));
            }
        }
        /// <summary>
        /// Start of the cell 26 methods, which send blackout_turn_on, blackout_turn_off, holder_on
        /// and holder_show to _cell_26. This class has no default or gift sender for cell 26.
        /// </summary>
        public void cell_26_blackout_turn_on() {
            Log.Info("Sending event cell_26 blackout_turn_on");
            ContextMarshaller.MarshalAsync(Game,() => _cell_26.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
        }
        /// <summary>
        /// Synchronous blackout_turn_on for cell 26. The marshal parameter works as it does for the
        /// other cells.
        /// </summary>
        public void cell_26_blackout_turn_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_26 blackout_turn_on");
                ContextMarshaller.Marshal(Game,() => _cell_26.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on")));
            }
            else {
                _cell_26.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_on"));
            }
        }
        /// <summary>
        /// Posts blackout_turn_off to cell 26 through MarshalAsync.
        /// </summary>
        public void cell_26_blackout_turn_off() {
            Log.Info("Sending event cell_26 blackout_turn_off");
            ContextMarshaller.MarshalAsync(Game,() => _cell_26.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
        }
        /// <summary>
        /// Synchronous blackout_turn_off for cell 26.
        /// </summary>
        public void cell_26_blackout_turn_off_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_26 blackout_turn_off");
                ContextMarshaller.Marshal(Game,() => _cell_26.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off")));
            }
            else {
                _cell_26.StateMachine.SendEvent(new ParamEvent<string>("blackout_turn_off"));
            }
        }
        /// <summary>
        /// Posts holder_on to cell 26 through MarshalAsync after logging.
        /// </summary>
        public void cell_26_holder_on() {
            Log.Info("Sending event cell_26 holder_on");
            ContextMarshaller.MarshalAsync(Game,() => _cell_26.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
        }
        /// <summary>
        /// Synchronous holder_on for cell 26. In the direct branch, exceptions reach the caller.
        /// </summary>
        public void cell_26_holder_on_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_26 holder_on");
                ContextMarshaller.Marshal(Game,() => _cell_26.StateMachine.SendEvent(new ParamEvent<string>("holder_on")));
            }
            else {
                _cell_26.StateMachine.SendEvent(new ParamEvent<string>("holder_on"));
            }
        }
        /// <summary>
        /// Posts holder_show to cell 26 through MarshalAsync and returns without a result.
        /// </summary>
        public void cell_26_holder_show() {
            Log.Info("Sending event cell_26 holder_show");
            ContextMarshaller.MarshalAsync(Game,() => _cell_26.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
        }
        /// <summary>
        /// Synchronous holder_show for cell 26, the last sender in this class. With marshal false
        /// it sends inline and writes no log.
        /// </summary>
        public void cell_26_holder_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event cell_26 holder_show");
                ContextMarshaller.Marshal(Game,() => _cell_26.StateMachine.SendEvent(new ParamEvent<string>("holder_show")));
            }
            else {
                _cell_26.StateMachine.SendEvent(new ParamEvent<string>("holder_show"));
            }
        }
    }
}
