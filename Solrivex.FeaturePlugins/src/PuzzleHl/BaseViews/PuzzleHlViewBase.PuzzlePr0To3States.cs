/*
 * Routes named string events from game code into the state machines of the numbered puzzlePr
 * fields and of the lockNumberStates fields for 0 to 2, with one public method per machine and
 * event. Each method builds a ParamEvent<string> that carries a fixed literal and calls SendEvent
 * on the StateMachine of exactly one field, so that literal is the only link between a method and
 * the transition it triggers. The plain methods log the event name and then hand the send to
 * ContextMarshaller.MarshalAsync with Game as the context. The _Sync methods use
 * ContextMarshaller.Marshal instead, or, when marshal is false, call SendEvent directly on the
 * calling thread without logging. No method returns a value or checks the state a machine reaches,
 * so callers that need ordering must get it from the order in which they call these methods.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public partial class PuzzleHlViewBase : Node
    {
        /// <summary>
        /// Queues puzzle_green for _puzzlePr_0 through MarshalAsync and discards whatever that call
        /// returns, so the caller gets no signal of when or whether the transition happened. The
        /// lambda captures this rather than the field's current value, so _puzzlePr_0 is read only
        /// when the queued work runs. If the field is reassigned in between, the event goes to the
        /// new machine; if it is null by then, the NullReferenceException is raised inside the
        /// marshalled work, not here.
        /// </summary>
        public void puzzlePr_0_puzzle_green() {
            // The log entry is written on the caller's thread before anything is queued, so it
            // records that a send was requested, not that the machine accepted it.
            Log.Info("Sending event puzzlePr_0 puzzle_green");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
        }
    
        /// <summary>
        /// Same event and target as puzzlePr_0_puzzle_green, but the send goes through
        /// ContextMarshaller.Marshal instead of MarshalAsync. The marshal parameter defaults to
        /// true, so a call with no argument takes the logged, marshalled path.
        /// </summary>
        public void puzzlePr_0_puzzle_green_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_0 puzzle_green");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
            }else{
                // Unmarshalled branch: nothing is logged, so sends made this way leave no Sending
                // event line. SendEvent runs inline on the calling thread, and a null _puzzlePr_0
                // or any exception from the state machine reaches the caller directly.
                _puzzlePr_0.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
            }
        }
        /// <summary>
        /// Targets _puzzlePr_0lockNumberStates, a different field from _puzzlePr_0, so these lock
        /// events never reach the machine that receives puzzle_green. The digit in lock_4 travels
        /// only as part of the string; no number is parsed or compared anywhere in these methods.
        /// </summary>
        public void puzzlePr_0lockNumberStates_lock_4() {
            Log.Info("Sending event puzzlePr_0lockNumberStates lock_4");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
        }
    
        /// <summary>
        /// With marshal true, the lock_4 literal appears three times in this method, once in the
        /// log text and once in each branch. Renaming the event therefore needs all three
        /// occurrences changed, or the log will name a different event than the one sent.
        /// </summary>
        public void puzzlePr_0lockNumberStates_lock_4_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_0lockNumberStates lock_4");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
            }else{
                _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
            }
        }
        /// <summary>
        /// The lock methods are declared in the order lock_4, lock_2, lock_3, lock_1. Declaration
        /// order has no effect: the sequence the lockNumberStates machine receives is set purely by
        /// the order in which callers invoke these methods.
        /// </summary>
        public void puzzlePr_0lockNumberStates_lock_2() {
            Log.Info("Sending event puzzlePr_0lockNumberStates lock_2");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
        }
    
        /// <summary>
        /// Passing marshal as false skips both the marshaller and the log entry. Mixing both modes
        /// on the same machine can interleave a direct send with marshalled ones still waiting to
        /// run.
        /// </summary>
        public void puzzlePr_0lockNumberStates_lock_2_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_0lockNumberStates lock_2");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
            }else{
                _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
            }
        }
        /// <summary>
        /// Apart from the literal lock_3, this body is identical to the other lockNumberStates
        /// senders for _puzzlePr_0.
        /// </summary>
        public void puzzlePr_0lockNumberStates_lock_3() {
            Log.Info("Sending event puzzlePr_0lockNumberStates lock_3");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
        }
    
        public void puzzlePr_0lockNumberStates_lock_3_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_0lockNumberStates lock_3");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
            }else{
                _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
            }
        }
        /// <summary>
        /// lock_1 completes the set of four lock literals sent to _puzzlePr_0lockNumberStates; each
        /// is its own event, not an index into a shared one.
        /// </summary>
        public void puzzlePr_0lockNumberStates_lock_1() {
            Log.Info("Sending event puzzlePr_0lockNumberStates lock_1");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
        }
    
        public void puzzlePr_0lockNumberStates_lock_1_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_0lockNumberStates lock_1");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
            }else{
                _puzzlePr_0lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
            }
        }
        /// <summary>
        /// _puzzlePr_1 receives a wider set of events than _puzzlePr_0: puzzle_lock, the open,
        /// green and lock animations, puzzle_lock_open_static and puzzle_green. Each event has its
        /// own method, and none of them reads any state before sending.
        /// </summary>
        public void puzzlePr_1_puzzle_lock() {
            Log.Info("Sending event puzzlePr_1 puzzle_lock");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
        }
    
        public void puzzlePr_1_puzzle_lock_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_1 puzzle_lock");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
            }else{
                _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
            }
        }
        /// <summary>
        /// puzzle_lock_open_anim and puzzle_lock_open_static are separate literals with separate
        /// methods. Nothing here links them, so sending one never sends the other as well.
        /// </summary>
        public void puzzlePr_1_puzzle_lock_open_anim() {
            Log.Info("Sending event puzzlePr_1 puzzle_lock_open_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
        }
    
        /// <summary>
        /// Sync form of the open animation event. When marshal is true, the call goes through
        /// ContextMarshaller.Marshal with the same Game context that the async form uses.
        /// </summary>
        public void puzzlePr_1_puzzle_lock_open_anim_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_1 puzzle_lock_open_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
            }else{
                _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
            }
        }
        /// <summary>
        /// puzzle_green_anim is a distinct string from puzzle_green, which is sent further down. A
        /// machine that distinguishes them has to receive each one through its own method.
        /// </summary>
        public void puzzlePr_1_puzzle_green_anim() {
            Log.Info("Sending event puzzlePr_1 puzzle_green_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
        }
    
        public void puzzlePr_1_puzzle_green_anim_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_1 puzzle_green_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
            }else{
                _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
            }
        }
        /// <summary>
        /// Same pattern as the other _puzzlePr_1 senders: log on the calling thread, then queue
        /// SendEvent with the puzzle_lock_anim literal via MarshalAsync.
        /// </summary>
        public void puzzlePr_1_puzzle_lock_anim() {
            Log.Info("Sending event puzzlePr_1 puzzle_lock_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
        }
    
        public void puzzlePr_1_puzzle_lock_anim_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_1 puzzle_lock_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
            }else{
                _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
            }
        }
        /// <summary>
        /// puzzle_lock_open_static is only the string passed to SendEvent. Whether it differs in
        /// effect from puzzle_lock_open_anim is decided inside the state machine, not by anything
        /// in this method.
        /// </summary>
        public void puzzlePr_1_puzzle_lock_open_static() {
            Log.Info("Sending event puzzlePr_1 puzzle_lock_open_static");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
        }
    
        public void puzzlePr_1_puzzle_lock_open_static_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_1 puzzle_lock_open_static");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
            }else{
                _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
            }
        }
        /// <summary>
        /// This sends the same puzzle_green literal that puzzlePr_0_puzzle_green sends; only the
        /// field whose StateMachine receives it differs.
        /// </summary>
        public void puzzlePr_1_puzzle_green() {
            Log.Info("Sending event puzzlePr_1 puzzle_green");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
        }
    
        /// <summary>
        /// When marshal is false, the _puzzlePr_1 field is read immediately on the calling thread,
        /// not when queued work runs as in the marshalled path.
        /// </summary>
        public void puzzlePr_1_puzzle_green_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_1 puzzle_green");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
            }else{
                _puzzlePr_1.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
            }
        }
        /// <summary>
        /// Reads _puzzlePr_1lockNumberStates, the lock companion of _puzzlePr_1, so these four lock
        /// events stay separate from the puzzle_lock events sent to _puzzlePr_1 itself.
        /// </summary>
        public void puzzlePr_1lockNumberStates_lock_4() {
            Log.Info("Sending event puzzlePr_1lockNumberStates lock_4");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
        }
    
        public void puzzlePr_1lockNumberStates_lock_4_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_1lockNumberStates lock_4");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
            }else{
                _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
            }
        }
        /// <summary>
        /// Example: calling this method and then puzzlePr_1lockNumberStates_lock_4 queues lock_2
        /// first and lock_4 second. The order in which the two run then depends on
        /// ContextMarshaller, since neither call waits for the other.
        /// </summary>
        public void puzzlePr_1lockNumberStates_lock_2() {
            Log.Info("Sending event puzzlePr_1lockNumberStates lock_2");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
        }
    
        public void puzzlePr_1lockNumberStates_lock_2_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_1lockNumberStates lock_2");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
            }else{
                _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
            }
        }
        public void puzzlePr_1lockNumberStates_lock_3() {
            Log.Info("Sending event puzzlePr_1lockNumberStates lock_3");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
        }
    
        /// <summary>
        /// As in every _Sync method in this file, the else branch repeats the send without the
        /// Log.Info call.
        /// </summary>
        public void puzzlePr_1lockNumberStates_lock_3_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_1lockNumberStates lock_3");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
            }else{
                _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
            }
        }
        public void puzzlePr_1lockNumberStates_lock_1() {
            Log.Info("Sending event puzzlePr_1lockNumberStates lock_1");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
        }
    
        /// <summary>
        /// lock_1 for the _puzzlePr_1 lock machine; the body differs from the _puzzlePr_0 version
        /// only in the field it reads.
        /// </summary>
        public void puzzlePr_1lockNumberStates_lock_1_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_1lockNumberStates lock_1");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
            }else{
                _puzzlePr_1lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
            }
        }
        /// <summary>
        /// _puzzlePr_2 gets the same six event literals as _puzzlePr_1, and each method body
        /// differs only in which field it reads. Copying one of these methods to a new puzzle means
        /// changing the field name and both log strings together.
        /// </summary>
        public void puzzlePr_2_puzzle_lock() {
            Log.Info("Sending event puzzlePr_2 puzzle_lock");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
        }
    
        public void puzzlePr_2_puzzle_lock_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_2 puzzle_lock");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
            }else{
                _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
            }
        }
        /// <summary>
        /// Queues puzzle_lock_open_anim for _puzzlePr_2. Because the lambda reads the field only
        /// when it runs, the target is whatever _puzzlePr_2 holds at that moment.
        /// </summary>
        public void puzzlePr_2_puzzle_lock_open_anim() {
            Log.Info("Sending event puzzlePr_2 puzzle_lock_open_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
        }
    
        public void puzzlePr_2_puzzle_lock_open_anim_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_2 puzzle_lock_open_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
            }else{
                _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
            }
        }
        /// <summary>
        /// Sends puzzle_green_anim to _puzzlePr_2 only; the other numbered puzzles are not touched.
        /// </summary>
        public void puzzlePr_2_puzzle_green_anim() {
            Log.Info("Sending event puzzlePr_2 puzzle_green_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
        }
    
        public void puzzlePr_2_puzzle_green_anim_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_2 puzzle_green_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
            }else{
                _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
            }
        }
        public void puzzlePr_2_puzzle_lock_anim() {
            Log.Info("Sending event puzzlePr_2 puzzle_lock_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
        }
    
        /// <summary>
        /// The default argument keeps callers that pass nothing on the logged, marshalled path, the
        /// same as every other _Sync method here.
        /// </summary>
        public void puzzlePr_2_puzzle_lock_anim_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_2 puzzle_lock_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
            }else{
                _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
            }
        }
        /// <summary>
        /// Static open event for _puzzlePr_2; the literal matches the _puzzlePr_1 version, so a
        /// state machine definition shared between the two would accept it in both.
        /// </summary>
        public void puzzlePr_2_puzzle_lock_open_static() {
            Log.Info("Sending event puzzlePr_2 puzzle_lock_open_static");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
        }
    
        public void puzzlePr_2_puzzle_lock_open_static_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_2 puzzle_lock_open_static");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
            }else{
                _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static"));
            }
        }
        /// <summary>
        /// puzzle_green for _puzzlePr_2, queued through MarshalAsync after the log line.
        /// </summary>
        public void puzzlePr_2_puzzle_green() {
            Log.Info("Sending event puzzlePr_2 puzzle_green");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
        }
    
        public void puzzlePr_2_puzzle_green_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_2 puzzle_green");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green")));
            }else{
                _puzzlePr_2.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green"));
            }
        }
        /// <summary>
        /// Targets _puzzlePr_2lockNumberStates with the literal lock_4, in the same declaration
        /// order lock_4, lock_2, lock_3, lock_1 used for puzzles 0 and 1.
        /// </summary>
        public void puzzlePr_2lockNumberStates_lock_4() {
            Log.Info("Sending event puzzlePr_2lockNumberStates lock_4");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
        }
    
        public void puzzlePr_2lockNumberStates_lock_4_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_2lockNumberStates lock_4");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4")));
            }else{
                _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_4"));
            }
        }
        public void puzzlePr_2lockNumberStates_lock_2() {
            Log.Info("Sending event puzzlePr_2lockNumberStates lock_2");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
        }
    
        public void puzzlePr_2lockNumberStates_lock_2_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_2lockNumberStates lock_2");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2")));
            }else{
                _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_2"));
            }
        }
        /// <summary>
        /// lock_3 for the _puzzlePr_2 lock machine. Each call builds a new ParamEvent, so one event
        /// object is never shared between sends.
        /// </summary>
        public void puzzlePr_2lockNumberStates_lock_3() {
            Log.Info("Sending event puzzlePr_2lockNumberStates lock_3");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
        }
    
        public void puzzlePr_2lockNumberStates_lock_3_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_2lockNumberStates lock_3");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3")));
            }else{
                _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_3"));
            }
        }
        /// <summary>
        /// Last of the lock senders for _puzzlePr_2; the lock literal set is the same as for 0 and
        /// 1.
        /// </summary>
        public void puzzlePr_2lockNumberStates_lock_1() {
            Log.Info("Sending event puzzlePr_2lockNumberStates lock_1");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
        }
    
        public void puzzlePr_2lockNumberStates_lock_1_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_2lockNumberStates lock_1");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1")));
            }else{
                _puzzlePr_2lockNumberStates.StateMachine.SendEvent(new ParamEvent<string>("lock_1"));
            }
        }
        /// <summary>
        /// _puzzlePr_3 receives puzzle_lock through the same log-then-MarshalAsync path. No
        /// lockNumberStates field for puzzle 3 is read anywhere in these methods.
        /// </summary>
        public void puzzlePr_3_puzzle_lock() {
            Log.Info("Sending event puzzlePr_3 puzzle_lock");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
        }
    
        public void puzzlePr_3_puzzle_lock_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_3 puzzle_lock");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock")));
            }else{
                _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock"));
            }
        }
        /// <summary>
        /// Queues puzzle_lock_open_anim for _puzzlePr_3; as elsewhere, a null field surfaces only
        /// when the marshalled lambda runs.
        /// </summary>
        public void puzzlePr_3_puzzle_lock_open_anim() {
            Log.Info("Sending event puzzlePr_3 puzzle_lock_open_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
        }
    
        public void puzzlePr_3_puzzle_lock_open_anim_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_3 puzzle_lock_open_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim")));
            }else{
                _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_anim"));
            }
        }
        /// <summary>
        /// puzzle_green_anim for _puzzlePr_3, with the same literal the other puzzles receive.
        /// </summary>
        public void puzzlePr_3_puzzle_green_anim() {
            Log.Info("Sending event puzzlePr_3 puzzle_green_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
        }
    
        public void puzzlePr_3_puzzle_green_anim_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_3 puzzle_green_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim")));
            }else{
                _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_green_anim"));
            }
        }
        /// <summary>
        /// Queues puzzle_lock_anim for _puzzlePr_3. The log text and the event literal must stay in
        /// step if either is edited.
        /// </summary>
        public void puzzlePr_3_puzzle_lock_anim() {
            Log.Info("Sending event puzzlePr_3 puzzle_lock_anim");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
        }
    
        public void puzzlePr_3_puzzle_lock_anim_Sync(bool marshal=true) {
            if(marshal){
                Log.Info("Sending event puzzlePr_3 puzzle_lock_anim");
                ContextMarshaller.Marshal(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim")));
            }else{
                _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_anim"));
            }
        }
        /// <summary>
        /// Asynchronous static open event for _puzzlePr_3: it logs on the caller's thread, then
        /// leaves the send to ContextMarshaller.MarshalAsync and returns without a result.
        /// </summary>
        public void puzzlePr_3_puzzle_lock_open_static() {
            Log.Info("Sending event puzzlePr_3 puzzle_lock_open_static");
            ContextMarshaller.MarshalAsync(Game, () => _puzzlePr_3.StateMachine.SendEvent(new ParamEvent<string>("puzzle_lock_open_static")));
        }
    
    }
}
