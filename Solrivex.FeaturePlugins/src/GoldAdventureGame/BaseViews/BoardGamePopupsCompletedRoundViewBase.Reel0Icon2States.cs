/*
 * Sends named string events to the state machines of reel icon nodes held in fields such as
 * _reel_0icon_2_2, _reel_0icon_2_1, _reel_0icon_2_0, _reel_0icon_1_4, _reel_0icon_1_3 and
 * _reel_0icon_1_2, with one public method per node and event. The plain form logs and hands a
 * SendEvent lambda, together with Game, to ContextMarshaller.MarshalAsync. The _Sync form takes a
 * marshal flag that defaults to true. When it is true the method logs and calls
 * ContextMarshaller.Marshal; when false it calls SendEvent directly on the calling thread without
 * logging. The methods only read the node fields and Game, and they do not check or enforce any
 * order of calls among themselves.
 */
using Pulse.Events;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews {
    public partial class BoardGamePopupsCompletedRoundViewBase : Pulse.Scene.Node {
        
        /// <summary>
        /// Each name is the node field without its leading underscore, then the event string, then
        /// _Sync. For example, reel_0icon_2_2_icon_wild_2_Sync(false) resolves to
        /// _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent&lt;string&gt;("icon_wild_2")), run
        /// at once with no log line.
        /// </summary>
        public void reel_0icon_2_2_icon_wild_2_Sync(bool marshal = true) {
            // A call with no argument takes this branch because marshal defaults to true. Passing
            // false is the only way to skip both the marshaller and the log.
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_2 icon_wild_2");
                // The lambda captures this, not the node, so _reel_0icon_2_2 is read when the
                // marshaller runs the lambda. If the field is reassigned before then, the event
                // goes to the newer node.
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else {
                // No Log.Info runs on this path, so a direct send leaves no trace in the log. If
                // _reel_0icon_2_2 or its StateMachine is null, the exception is thrown here, in
                // the caller's frame.
                _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }
        
        /// <summary>
        /// Always logs before handing off. The method returns void and gives no handle on the
        /// queued work, so the caller cannot tell from here when SendEvent actually runs.
        /// </summary>
        public void reel_0icon_2_2_icon_wild_3() {
            Log.Info("Sending event reel_0icon_2_2 icon_wild_3");
            // The ParamEvent is built inside the lambda, so each run creates its own event object
            // when the lambda executes, not when this method is called.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        
        /// <summary>
        /// Sends the same "icon_wild_3" event as the method above; only the choice of Marshal
        /// versus a direct call differs.
        /// </summary>
        public void reel_0icon_2_2_icon_wild_3_Sync(bool marshal = true) {
            if (marshal) {
                // The logged text repeats the node name and the event string by hand. If the
                // literal in SendEvent changes, this message must be edited to match, or the log
                // will name the wrong event.
                Log.Info("Sending event reel_0icon_2_2 icon_wild_3");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else {
                // This path calls SendEvent on the calling thread without going through
                // ContextMarshaller, so no Game context is involved.
                _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }
        
        /// <summary>
        /// "icon_empty" is the one event per node whose name carries no wild suffix. It goes
        /// through the same MarshalAsync path as the wild events.
        /// </summary>
        public void reel_0icon_2_2_icon_empty() {
            Log.Info("Sending event reel_0icon_2_2 icon_empty");
            // The state machine sees only the string in the ParamEvent. Nothing in this method
            // checks that "icon_empty" is an event the machine accepts.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        
        /// <summary>
        /// Differs from reel_0icon_2_2_icon_empty only in its dispatch: Marshal or a direct call
        /// instead of MarshalAsync, with logging tied to the marshal flag.
        /// </summary>
        public void reel_0icon_2_2_icon_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_2 icon_empty");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else {
                // With marshal false, a sequence of direct calls runs SendEvent in the order the
                // caller makes them, because nothing is queued.
                _reel_0icon_2_2.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }
        
        /// <summary>
        /// The methods for node _reel_0icon_2_1 start here. This node has an unsuffixed "icon_wild"
        /// event as well as numbered ones.
        /// </summary>
        public void reel_0icon_2_1_icon_wild() {
            Log.Info("Sending event reel_0icon_2_1 icon_wild");
            // The event name "icon_wild" has no number suffix, while the icon_wild_2 to
            // icon_wild_5 methods send their own distinct strings.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        
        /// <summary>
        /// The marshal default of true means reel_0icon_2_1_icon_wild_Sync() goes through
        /// ContextMarshaller.Marshal, not through a direct call.
        /// </summary>
        public void reel_0icon_2_1_icon_wild_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_1 icon_wild");
                // Marshal receives Game as its first argument, as every marshaled call here does.
                // Every method in this group relies on Game for its marshaled path.
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else {
                // Nothing is logged here, so a caller that needs a trace of a direct send must log
                // it itself.
                _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }
        
        /// <summary>
        /// The numbered wild events follow the order 4, 5, 2, 3 within each node's group. That
        /// order affects only where a method sits in this class; it has no effect at run time.
        /// </summary>
        public void reel_0icon_2_1_icon_wild_4() {
            Log.Info("Sending event reel_0icon_2_1 icon_wild_4");
            // The event string "icon_wild_4" sits in two places: here and in the log message just
            // above it.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        
        /// <summary>
        /// Keeps the same pattern: logging only on the marshaled branch, and the node field read
        /// inside the lambda.
        /// </summary>
        public void reel_0icon_2_1_icon_wild_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_1 icon_wild_4");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else {
                // A null _reel_0icon_2_1 fails in this caller directly. On the marshaled branches
                // the same failure would come from inside the lambda instead.
                _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }
        
        /// <summary>
        /// Same as the other async senders for this node; only the event literal "icon_wild_5"
        /// differs.
        /// </summary>
        public void reel_0icon_2_1_icon_wild_5() {
            Log.Info("Sending event reel_0icon_2_1 icon_wild_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        
        /// <summary>
        /// Sync variant for "icon_wild_5". The flag decides both the dispatch route and whether the
        /// log line is written.
        /// </summary>
        public void reel_0icon_2_1_icon_wild_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_1 icon_wild_5");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else {
                _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_2" on _reel_0icon_2_1.
        /// </summary>
        public void reel_0icon_2_1_icon_wild_2() {
            Log.Info("Sending event reel_0icon_2_1 icon_wild_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        
        /// <summary>
        /// The marshal parameter is ignored except for choosing a branch. No other argument affects
        /// the event sent.
        /// </summary>
        public void reel_0icon_2_1_icon_wild_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_1 icon_wild_2");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else {
                _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_3" on _reel_0icon_2_1.
        /// </summary>
        public void reel_0icon_2_1_icon_wild_3() {
            Log.Info("Sending event reel_0icon_2_1 icon_wild_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_3". As in every _Sync method, the else branch
        /// writes no log.
        /// </summary>
        public void reel_0icon_2_1_icon_wild_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_1 icon_wild_3");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else {
                _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }
        
        /// <summary>
        /// Async send of "icon_empty" to _reel_0icon_2_1.
        /// </summary>
        public void reel_0icon_2_1_icon_empty() {
            Log.Info("Sending event reel_0icon_2_1 icon_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        
        /// <summary>
        /// Last method in the _reel_0icon_2_1 group. The next group repeats the same seven events
        /// for _reel_0icon_2_0.
        /// </summary>
        public void reel_0icon_2_1_icon_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_1 icon_empty");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else {
                _reel_0icon_2_1.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }
        
        /// <summary>
        /// The methods for node _reel_0icon_2_0 start here, with the same event set and order as
        /// _reel_0icon_2_1.
        /// </summary>
        public void reel_0icon_2_0_icon_wild() {
            Log.Info("Sending event reel_0icon_2_0 icon_wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        
        /// <summary>
        /// For example, reel_0icon_2_0_icon_wild_Sync() logs "Sending event reel_0icon_2_0
        /// icon_wild" and then passes the lambda to Marshal with Game.
        /// </summary>
        public void reel_0icon_2_0_icon_wild_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_0 icon_wild");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else {
                _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_4" on _reel_0icon_2_0.
        /// </summary>
        public void reel_0icon_2_0_icon_wild_4() {
            Log.Info("Sending event reel_0icon_2_0 icon_wild_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        
        /// <summary>
        /// The three routes for this event are: async marshal through the method above, or sync
        /// marshal and direct call through this one.
        /// </summary>
        public void reel_0icon_2_0_icon_wild_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_0 icon_wild_4");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else {
                _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_5" on _reel_0icon_2_0.
        /// </summary>
        public void reel_0icon_2_0_icon_wild_5() {
            Log.Info("Sending event reel_0icon_2_0 icon_wild_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_5" to _reel_0icon_2_0.
        /// </summary>
        public void reel_0icon_2_0_icon_wild_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_0 icon_wild_5");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else {
                _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_2" on _reel_0icon_2_0.
        /// </summary>
        public void reel_0icon_2_0_icon_wild_2() {
            Log.Info("Sending event reel_0icon_2_0 icon_wild_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_2" to _reel_0icon_2_0.
        /// </summary>
        public void reel_0icon_2_0_icon_wild_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_0 icon_wild_2");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else {
                _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_3" on _reel_0icon_2_0.
        /// </summary>
        public void reel_0icon_2_0_icon_wild_3() {
            Log.Info("Sending event reel_0icon_2_0 icon_wild_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_3" to _reel_0icon_2_0.
        /// </summary>
        public void reel_0icon_2_0_icon_wild_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_0 icon_wild_3");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else {
                _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }
        
        /// <summary>
        /// Async send of "icon_empty" to _reel_0icon_2_0.
        /// </summary>
        public void reel_0icon_2_0_icon_empty() {
            Log.Info("Sending event reel_0icon_2_0 icon_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_empty". This closes the _reel_0icon_2_0 group.
        /// </summary>
        public void reel_0icon_2_0_icon_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_2_0 icon_empty");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else {
                _reel_0icon_2_0.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }
        
        /// <summary>
        /// The methods for node _reel_0icon_1_4 start here. It repeats the same seven events, each
        /// with an async method and a _Sync method.
        /// </summary>
        public void reel_0icon_1_4_icon_wild() {
            Log.Info("Sending event reel_0icon_1_4 icon_wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild" to _reel_0icon_1_4.
        /// </summary>
        public void reel_0icon_1_4_icon_wild_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_4 icon_wild");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else {
                _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_4" on _reel_0icon_1_4.
        /// </summary>
        public void reel_0icon_1_4_icon_wild_4() {
            Log.Info("Sending event reel_0icon_1_4 icon_wild_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_4" to _reel_0icon_1_4.
        /// </summary>
        public void reel_0icon_1_4_icon_wild_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_4 icon_wild_4");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else {
                _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_5" on _reel_0icon_1_4.
        /// </summary>
        public void reel_0icon_1_4_icon_wild_5() {
            Log.Info("Sending event reel_0icon_1_4 icon_wild_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        
        /// <summary>
        /// For example, reel_0icon_1_4_icon_wild_5_Sync(false) calls
        /// _reel_0icon_1_4.StateMachine.SendEvent with "icon_wild_5" before returning, and writes
        /// no log.
        /// </summary>
        public void reel_0icon_1_4_icon_wild_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_4 icon_wild_5");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else {
                _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_2" on _reel_0icon_1_4.
        /// </summary>
        public void reel_0icon_1_4_icon_wild_2() {
            Log.Info("Sending event reel_0icon_1_4 icon_wild_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_2" to _reel_0icon_1_4.
        /// </summary>
        public void reel_0icon_1_4_icon_wild_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_4 icon_wild_2");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else {
                _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_3" on _reel_0icon_1_4.
        /// </summary>
        public void reel_0icon_1_4_icon_wild_3() {
            Log.Info("Sending event reel_0icon_1_4 icon_wild_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_3" to _reel_0icon_1_4.
        /// </summary>
        public void reel_0icon_1_4_icon_wild_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_4 icon_wild_3");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else {
                _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }
        
        /// <summary>
        /// Async send of "icon_empty" to _reel_0icon_1_4.
        /// </summary>
        public void reel_0icon_1_4_icon_empty() {
            Log.Info("Sending event reel_0icon_1_4 icon_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_empty". This closes the _reel_0icon_1_4 group.
        /// </summary>
        public void reel_0icon_1_4_icon_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_4 icon_empty");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else {
                _reel_0icon_1_4.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }
        
        /// <summary>
        /// The methods for node _reel_0icon_1_3 start here, with the same event set and dispatch
        /// pattern.
        /// </summary>
        public void reel_0icon_1_3_icon_wild() {
            Log.Info("Sending event reel_0icon_1_3 icon_wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild" to _reel_0icon_1_3.
        /// </summary>
        public void reel_0icon_1_3_icon_wild_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_3 icon_wild");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else {
                _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_4" on _reel_0icon_1_3.
        /// </summary>
        public void reel_0icon_1_3_icon_wild_4() {
            Log.Info("Sending event reel_0icon_1_3 icon_wild_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_4" to _reel_0icon_1_3.
        /// </summary>
        public void reel_0icon_1_3_icon_wild_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_3 icon_wild_4");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else {
                _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_5" on _reel_0icon_1_3.
        /// </summary>
        public void reel_0icon_1_3_icon_wild_5() {
            Log.Info("Sending event reel_0icon_1_3 icon_wild_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_5" to _reel_0icon_1_3.
        /// </summary>
        public void reel_0icon_1_3_icon_wild_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_3 icon_wild_5");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else {
                _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_2" on _reel_0icon_1_3.
        /// </summary>
        public void reel_0icon_1_3_icon_wild_2() {
            Log.Info("Sending event reel_0icon_1_3 icon_wild_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_2" to _reel_0icon_1_3.
        /// </summary>
        public void reel_0icon_1_3_icon_wild_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_3 icon_wild_2");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else {
                _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_3" on _reel_0icon_1_3.
        /// </summary>
        public void reel_0icon_1_3_icon_wild_3() {
            Log.Info("Sending event reel_0icon_1_3 icon_wild_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_3" to _reel_0icon_1_3.
        /// </summary>
        public void reel_0icon_1_3_icon_wild_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_3 icon_wild_3");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
            }
            else {
                _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3"));
            }
        }
        
        /// <summary>
        /// Async send of "icon_empty" to _reel_0icon_1_3.
        /// </summary>
        public void reel_0icon_1_3_icon_empty() {
            Log.Info("Sending event reel_0icon_1_3 icon_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_empty". This closes the _reel_0icon_1_3 group.
        /// </summary>
        public void reel_0icon_1_3_icon_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_3 icon_empty");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty")));
            }
            else {
                _reel_0icon_1_3.StateMachine.SendEvent(new ParamEvent<string>("icon_empty"));
            }
        }
        
        /// <summary>
        /// The methods for node _reel_0icon_1_2 start here. The event names match those of the
        /// other nodes.
        /// </summary>
        public void reel_0icon_1_2_icon_wild() {
            Log.Info("Sending event reel_0icon_1_2 icon_wild");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild" to _reel_0icon_1_2.
        /// </summary>
        public void reel_0icon_1_2_icon_wild_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_2 icon_wild");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild")));
            }
            else {
                _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_4" on _reel_0icon_1_2.
        /// </summary>
        public void reel_0icon_1_2_icon_wild_4() {
            Log.Info("Sending event reel_0icon_1_2 icon_wild_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_4" to _reel_0icon_1_2.
        /// </summary>
        public void reel_0icon_1_2_icon_wild_4_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_2 icon_wild_4");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4")));
            }
            else {
                _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_4"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_5" on _reel_0icon_1_2.
        /// </summary>
        public void reel_0icon_1_2_icon_wild_5() {
            Log.Info("Sending event reel_0icon_1_2 icon_wild_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_5" to _reel_0icon_1_2.
        /// </summary>
        public void reel_0icon_1_2_icon_wild_5_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_2 icon_wild_5");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5")));
            }
            else {
                _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_5"));
            }
        }
        
        /// <summary>
        /// MarshalAsync variant for "icon_wild_2" on _reel_0icon_1_2.
        /// </summary>
        public void reel_0icon_1_2_icon_wild_2() {
            Log.Info("Sending event reel_0icon_1_2 icon_wild_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
        }
        
        /// <summary>
        /// Marshaled or direct send of "icon_wild_2" to _reel_0icon_1_2.
        /// </summary>
        public void reel_0icon_1_2_icon_wild_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event reel_0icon_1_2 icon_wild_2");
                Pulse.ContextMarshaller.Marshal(Game, ()=> _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2")));
            }
            else {
                _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_2"));
            }
        }
        
        /// <summary>
        /// Async send of "icon_wild_3" to _reel_0icon_1_2. Like every async method here, it logs
        /// before handing the lambda and Game to MarshalAsync.
        /// </summary>
        public void reel_0icon_1_2_icon_wild_3() {
            Log.Info("Sending event reel_0icon_1_2 icon_wild_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> _reel_0icon_1_2.StateMachine.SendEvent(new ParamEvent<string>("icon_wild_3")));
        }
    }
}
