/*
 * Sends named string events to the state machines of table cells 13, 4, 23 and 14, to each of
 * those cells' miniGiftStates companion, and once to cell 5. Each event comes in two forms. The
 * plain method logs and hands the send to ContextMarshaller.MarshalAsync with Game. The _Sync
 * method either logs and calls ContextMarshaller.Marshal, or, with marshal set to false, calls
 * SendEvent directly without logging. The class's _cell_N and _cell_NminiGiftStates fields and
 * Game are the only shared state. No method checks the receiving machine's current state first, so
 * any order between events is left to the state machines themselves.
 */
using Pulse.Scene;
using Pulse.Events;
using Newtonsoft.Json;
using System;
using Pulse;
using Newtonsoft.Json.Linq;
using Solrivex.Machines;
using Solrivex.FeaturePlugins.Words;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
    /// <summary>
    /// View for WildWordsplayTableScene
    /// </summary>
    public partial class WildWordsplayTableSceneViewBase : Node
    {
        
        #region Public Action Methods
        
            /// <summary>
            /// Sends event cell_13 holder_show
            /// </summary>
            public void cell_13_holder_show ()
            {
                // The log entry is written on the calling thread before anything is queued, so it
                // appears even if the queued send runs later or fails.
                Log.Info("Sending event cell_13 holder_show");
                // The lambda captures this, not the current value of _cell_13, so the field is
                // read only when the marshaller runs the lambda. The method itself returns without
                // waiting for or returning any result.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_13.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_13 holder_show
            /// </summary>
            public void cell_13_holder_show_Sync (bool marshal = true)
            {
                // With the default true, the call takes the logged, marshalled path. Passing false
                // skips both the log and the marshaller.
                if(marshal){
                    // The text matches the asynchronous form's log, so a log line alone does not
                    // show which variant sent holder_show.
                    Log.Info("Sending event cell_13 holder_show");
                    // Marshal is used here where the plain method uses MarshalAsync. Because the
                    // ParamEvent is built inside the lambda, a new event object is created each
                    // time the lambda runs.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_13.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));    
                }else{
                    // Direct path: SendEvent runs on the caller's own thread with no log entry. A
                    // null _cell_13 or StateMachine throws NullReferenceException straight to the
                    // caller here.
                    _cell_13.StateMachine.SendEvent(new ParamEvent<String>("holder_show"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_13 default
            /// </summary>
            public void cell_13_default ()
            {
                // Logged before marshalling, like every other asynchronous sender in this class.
                Log.Info("Sending event cell_13 default");
                // "default" is a plain event-name string passed to ParamEvent, not the C# keyword.
                // It must match the state machine's event name exactly, and the compiler does not
                // check that.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_13.StateMachine.SendEvent(new ParamEvent<String>("default")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_13 default
            /// </summary>
            public void cell_13_default_Sync (bool marshal = true)
            {
                // Only the marshalled branch logs, so sends made with marshal false leave no trace
                // in the log.
                if(marshal){
                    Log.Info("Sending event cell_13 default");
                    // Same event and target as cell_13_default, differing only in calling Marshal
                    // rather than MarshalAsync.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_13.StateMachine.SendEvent(new ParamEvent<String>("default")));    
                }else{
                    // The same default event, sent without marshalling and without the context
                    // Game would supply.
                    _cell_13.StateMachine.SendEvent(new ParamEvent<String>("default"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_13miniGiftStates show_gift
            /// </summary>
            public void cell_13miniGiftStates_show_gift ()
            {
                // Targets _cell_13miniGiftStates, a different field from _cell_13. Sending
                // show_gift here does not touch the field used by the holder and default senders
                // above.
                Log.Info("Sending event cell_13miniGiftStates show_gift");
                // The event name show_gift is a literal string inside the lambda, so renaming the
                // event in the state machine requires editing this string by hand.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_13miniGiftStates show_gift
            /// </summary>
            public void cell_13miniGiftStates_show_gift_Sync (bool marshal = true)
            {
                // marshal selects between the marshalled send with logging and the bare SendEvent
                // below.
                if(marshal){
                    Log.Info("Sending event cell_13miniGiftStates show_gift");
                    // The lambda still reads _cell_13miniGiftStates at the moment it runs, so a
                    // reassignment of the field before then is seen by the send.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));    
                }else{
                    // No log and no marshaller: the call happens immediately on whatever thread
                    // invoked this method.
                    _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_13miniGiftStates anim_gift_tutorial
            /// </summary>
            public void cell_13miniGiftStates_anim_gift_tutorial ()
            {
                // The log string names both the target and the event, which is the only record
                // this method leaves of the request.
                Log.Info("Sending event cell_13miniGiftStates anim_gift_tutorial");
                // anim_gift_tutorial is a distinct event name from anim_gift below. Choosing
                // between the two is the caller's decision, since nothing here inspects state.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_13miniGiftStates anim_gift_tutorial
            /// </summary>
            public void cell_13miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true)
            {
                // Leaving marshal at its default keeps this method equivalent to the asynchronous
                // one apart from the marshaller call used.
                if(marshal){
                    Log.Info("Sending event cell_13miniGiftStates anim_gift_tutorial");
                    // Game is passed as the first argument on every marshalled send in this class,
                    // so all of them share the same context object.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));    
                }else{
                    // Unmarshalled send of anim_gift_tutorial; any exception from SendEvent
                    // surfaces directly in the caller.
                    _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_13miniGiftStates anim_gift
            /// </summary>
            public void cell_13miniGiftStates_anim_gift ()
            {
                // Logged on the calling thread, ahead of the deferred send.
                Log.Info("Sending event cell_13miniGiftStates anim_gift");
                // anim_gift is sent as the ParamEvent's string parameter. Whether it is accepted
                // in the machine's current state is up to _cell_13miniGiftStates.StateMachine.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_13miniGiftStates anim_gift
            /// </summary>
            public void cell_13miniGiftStates_anim_gift_Sync (bool marshal = true)
            {
                // false bypasses logging as well as marshalling, not just one of the two.
                if(marshal){
                    Log.Info("Sending event cell_13miniGiftStates anim_gift");
                    // Marshal receives a new closure on each call, so repeated calls do not share
                    // an event instance.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));    
                }else{
                    // Direct call on the current thread. The ParamEvent is created here, right
                    // before SendEvent, rather than inside a deferred lambda.
                    _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_13miniGiftStates hide_gift
            /// </summary>
            public void cell_13miniGiftStates_hide_gift ()
            {
                // Last of the four cell_13 mini-gift events. Like the others, it logs first.
                Log.Info("Sending event cell_13miniGiftStates hide_gift");
                // hide_gift is queued through MarshalAsync with no check that show_gift was sent
                // earlier.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_13miniGiftStates hide_gift
            /// </summary>
            public void cell_13miniGiftStates_hide_gift_Sync (bool marshal = true)
            {
                // The parameter has no effect beyond choosing the branch. Both branches send the
                // same hide_gift event to the same field.
                if(marshal){
                    Log.Info("Sending event cell_13miniGiftStates hide_gift");
                    // The marshalled synchronous send of hide_gift to the cell_13 mini-gift
                    // machine.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));    
                }else{
                    // Bare SendEvent path. A null field here fails in the caller's stack rather
                    // than inside the marshaller.
                    _cell_13miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_4 blackout_turn_on
            /// </summary>
            public void cell_4_blackout_turn_on ()
            {
                // cell_4 is the first cell here with blackout and holder_on senders. The cell_13
                // methods above cover only holder_show and default.
                Log.Info("Sending event cell_4 blackout_turn_on");
                // blackout_turn_on goes to _cell_4's own state machine. The mini-gift machine for
                // cell 4 is a separate field and does not receive it.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_4 blackout_turn_on
            /// </summary>
            public void cell_4_blackout_turn_on_Sync (bool marshal = true)
            {
                // true, the default, routes through Marshal with logging. false sends inline.
                if(marshal){
                    Log.Info("Sending event cell_4 blackout_turn_on");
                    // The event name string is built into the lambda, so the event sent is fixed
                    // per method and cannot be chosen by the caller.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));    
                }else{
                    // Unlogged inline send. It only runs when a caller explicitly passes false.
                    _cell_4.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_4 blackout_turn_off
            /// </summary>
            public void cell_4_blackout_turn_off ()
            {
                // blackout_turn_off is logged with the same "Sending event" prefix, which keeps
                // log searches uniform across every cell.
                Log.Info("Sending event cell_4 blackout_turn_off");
                // Nothing pairs this with a preceding blackout_turn_on. Calling off first simply
                // sends the event, and the state machine decides what happens.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_4 blackout_turn_off
            /// </summary>
            public void cell_4_blackout_turn_off_Sync (bool marshal = true)
            {
                // Branches on marshal exactly as the other _Sync senders do.
                if(marshal){
                    Log.Info("Sending event cell_4 blackout_turn_off");
                    // Marshal with Game, carrying the blackout_turn_off event.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));    
                }else{
                    // Inline blackout_turn_off, skipping both log and marshaller.
                    _cell_4.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_4 holder_on
            /// </summary>
            public void cell_4_holder_on ()
            {
                // holder_on exists for cells 4, 23 and 14 here, but not for cell 13.
                Log.Info("Sending event cell_4 holder_on");
                // Queued through MarshalAsync. The field _cell_4 is dereferenced only when the
                // lambda executes.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_4 holder_on
            /// </summary>
            public void cell_4_holder_on_Sync (bool marshal = true)
            {
                // Chooses the marshalled path unless the caller opts out.
                if(marshal){
                    Log.Info("Sending event cell_4 holder_on");
                    // Marshalled send of holder_on. Its event string differs from holder_show
                    // below, and the two are not interchangeable.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));    
                }else{
                    // Inline holder_on. Because no log line is written, this path cannot be traced
                    // from logs.
                    _cell_4.StateMachine.SendEvent(new ParamEvent<String>("holder_on"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_4 holder_show
            /// </summary>
            public void cell_4_holder_show ()
            {
                // Same event name as cell_13_holder_show, but aimed at cell 4.
                Log.Info("Sending event cell_4 holder_show");
                // The target is _cell_4.StateMachine, resolved inside the lambda at run time.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_4 holder_show
            /// </summary>
            public void cell_4_holder_show_Sync (bool marshal = true)
            {
                // marshal false turns this into a direct SendEvent with no logging.
                if(marshal){
                    Log.Info("Sending event cell_4 holder_show");
                    // Marshalled holder_show for cell 4.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));    
                }else{
                    // Direct holder_show on the calling thread.
                    _cell_4.StateMachine.SendEvent(new ParamEvent<String>("holder_show"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_4 default
            /// </summary>
            public void cell_4_default ()
            {
                // Logged before the asynchronous default event is queued.
                Log.Info("Sending event cell_4 default");
                // Sends the literal "default". Each cell receives it through its own method, so
                // resetting several cells takes one call per cell.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("default")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_4 default
            /// </summary>
            public void cell_4_default_Sync (bool marshal = true)
            {
                // Same two-way split as every _Sync method here.
                if(marshal){
                    Log.Info("Sending event cell_4 default");
                    // Marshalled default event for _cell_4.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_4.StateMachine.SendEvent(new ParamEvent<String>("default")));    
                }else{
                    // Inline default event, with no log and no marshaller.
                    _cell_4.StateMachine.SendEvent(new ParamEvent<String>("default"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_4miniGiftStates show_gift
            /// </summary>
            public void cell_4miniGiftStates_show_gift ()
            {
                // The cell 4 mini-gift senders mirror the cell 13 ones, with the same four event
                // names aimed at _cell_4miniGiftStates.
                Log.Info("Sending event cell_4miniGiftStates show_gift");
                // show_gift is queued for the cell 4 mini-gift machine. _cell_4 itself is not
                // touched.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_4miniGiftStates show_gift
            /// </summary>
            public void cell_4miniGiftStates_show_gift_Sync (bool marshal = true)
            {
                // Default true logs and marshals. false does neither.
                if(marshal){
                    Log.Info("Sending event cell_4miniGiftStates show_gift");
                    // Marshalled show_gift. The lambda reads _cell_4miniGiftStates when it runs.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));    
                }else{
                    // Direct show_gift to the cell 4 mini-gift machine.
                    _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_4miniGiftStates anim_gift_tutorial
            /// </summary>
            public void cell_4miniGiftStates_anim_gift_tutorial ()
            {
                // Logs the tutorial variant by name, so it can be told apart from plain anim_gift
                // in the log.
                Log.Info("Sending event cell_4miniGiftStates anim_gift_tutorial");
                // Asynchronous send of anim_gift_tutorial. The method returns before the state
                // machine has necessarily handled it.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_4miniGiftStates anim_gift_tutorial
            /// </summary>
            public void cell_4miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true)
            {
                // Choosing false means the event is delivered on the caller's thread immediately.
                if(marshal){
                    Log.Info("Sending event cell_4miniGiftStates anim_gift_tutorial");
                    // Marshalled anim_gift_tutorial for cell 4's mini-gift machine.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));    
                }else{
                    // Inline tutorial event without logging.
                    _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_4miniGiftStates anim_gift
            /// </summary>
            public void cell_4miniGiftStates_anim_gift ()
            {
                // Logged first, then queued.
                Log.Info("Sending event cell_4miniGiftStates anim_gift");
                // anim_gift to _cell_4miniGiftStates. As elsewhere, no state check happens before
                // sending.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_4miniGiftStates anim_gift
            /// </summary>
            public void cell_4miniGiftStates_anim_gift_Sync (bool marshal = true)
            {
                // Switches between the marshalled and the inline send.
                if(marshal){
                    Log.Info("Sending event cell_4miniGiftStates anim_gift");
                    // Marshalled anim_gift for cell 4.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));    
                }else{
                    // Inline anim_gift on the calling thread.
                    _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_4miniGiftStates hide_gift
            /// </summary>
            public void cell_4miniGiftStates_hide_gift ()
            {
                // hide_gift request for cell 4, logged before queuing.
                Log.Info("Sending event cell_4miniGiftStates hide_gift");
                // Queued with MarshalAsync. Repeated calls each queue a separate lambda with its
                // own new event.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_4miniGiftStates hide_gift
            /// </summary>
            public void cell_4miniGiftStates_hide_gift_Sync (bool marshal = true)
            {
                // marshal false skips the marshaller and the log.
                if(marshal){
                    Log.Info("Sending event cell_4miniGiftStates hide_gift");
                    // Marshalled hide_gift for cell 4.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));    
                }else{
                    // Inline hide_gift. A null field throws here in the caller.
                    _cell_4miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_23 blackout_turn_on
            /// </summary>
            public void cell_23_blackout_turn_on ()
            {
                // Cell 23 gets the same five cell events as cell 4, each written out separately.
                Log.Info("Sending event cell_23 blackout_turn_on");
                // blackout_turn_on for _cell_23, resolved when the marshalled lambda runs.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_23.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_23 blackout_turn_on
            /// </summary>
            public void cell_23_blackout_turn_on_Sync (bool marshal = true)
            {
                // Default true gives the logged, marshalled path.
                if(marshal){
                    Log.Info("Sending event cell_23 blackout_turn_on");
                    // Marshalled blackout_turn_on via Game.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_23.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));    
                }else{
                    // Inline blackout_turn_on, unlogged.
                    _cell_23.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_23 blackout_turn_off
            /// </summary>
            public void cell_23_blackout_turn_off ()
            {
                // Logged before the turn-off event is queued.
                Log.Info("Sending event cell_23 blackout_turn_off");
                // blackout_turn_off is sent regardless of whether blackout_turn_on was ever sent
                // to this cell.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_23.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_23 blackout_turn_off
            /// </summary>
            public void cell_23_blackout_turn_off_Sync (bool marshal = true)
            {
                // Branch on the caller's choice of marshalling.
                if(marshal){
                    Log.Info("Sending event cell_23 blackout_turn_off");
                    // Marshalled blackout_turn_off for cell 23.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_23.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));    
                }else{
                    // Direct blackout_turn_off on the calling thread.
                    _cell_23.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_23 holder_on
            /// </summary>
            public void cell_23_holder_on ()
            {
                // holder_on for cell 23, logged first.
                Log.Info("Sending event cell_23 holder_on");
                // Asynchronous holder_on. The field is read inside the lambda, not at call time.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_23.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_23 holder_on
            /// </summary>
            public void cell_23_holder_on_Sync (bool marshal = true)
            {
                // false bypasses logging and marshalling together.
                if(marshal){
                    Log.Info("Sending event cell_23 holder_on");
                    // Marshalled holder_on.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_23.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));    
                }else{
                    // Inline holder_on for cell 23.
                    _cell_23.StateMachine.SendEvent(new ParamEvent<String>("holder_on"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_23 holder_show
            /// </summary>
            public void cell_23_holder_show ()
            {
                // holder_show for cell 23, logged ahead of the send.
                Log.Info("Sending event cell_23 holder_show");
                // Queued through MarshalAsync with Game as the context argument.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_23.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_23 holder_show
            /// </summary>
            public void cell_23_holder_show_Sync (bool marshal = true)
            {
                // Same two-branch shape as the other synchronous senders.
                if(marshal){
                    Log.Info("Sending event cell_23 holder_show");
                    // Marshalled holder_show.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_23.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));    
                }else{
                    // Direct holder_show with no log entry.
                    _cell_23.StateMachine.SendEvent(new ParamEvent<String>("holder_show"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_23 default
            /// </summary>
            public void cell_23_default ()
            {
                // default event for cell 23, logged first.
                Log.Info("Sending event cell_23 default");
                // The literal "default" must match the event name the cell 23 state machine uses.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_23.StateMachine.SendEvent(new ParamEvent<String>("default")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_23 default
            /// </summary>
            public void cell_23_default_Sync (bool marshal = true)
            {
                // Marshalled path unless false is passed.
                if(marshal){
                    Log.Info("Sending event cell_23 default");
                    // Marshalled default for cell 23.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_23.StateMachine.SendEvent(new ParamEvent<String>("default")));    
                }else{
                    // Inline default for cell 23.
                    _cell_23.StateMachine.SendEvent(new ParamEvent<String>("default"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_23miniGiftStates show_gift
            /// </summary>
            public void cell_23miniGiftStates_show_gift ()
            {
                // Mini-gift senders for cell 23 begin here, targeting _cell_23miniGiftStates
                // rather than _cell_23.
                Log.Info("Sending event cell_23miniGiftStates show_gift");
                // Asynchronous show_gift for cell 23's mini-gift machine.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_23miniGiftStates show_gift
            /// </summary>
            public void cell_23miniGiftStates_show_gift_Sync (bool marshal = true)
            {
                // false sends inline and writes no log.
                if(marshal){
                    Log.Info("Sending event cell_23miniGiftStates show_gift");
                    // Marshalled show_gift.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));    
                }else{
                    // Direct show_gift.
                    _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_23miniGiftStates anim_gift_tutorial
            /// </summary>
            public void cell_23miniGiftStates_anim_gift_tutorial ()
            {
                // Tutorial animation request for cell 23, logged by name.
                Log.Info("Sending event cell_23miniGiftStates anim_gift_tutorial");
                // Queued anim_gift_tutorial. There is no guard against sending it alongside or
                // after anim_gift.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_23miniGiftStates anim_gift_tutorial
            /// </summary>
            public void cell_23miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true)
            {
                // Branches on marshal.
                if(marshal){
                    Log.Info("Sending event cell_23miniGiftStates anim_gift_tutorial");
                    // Marshalled anim_gift_tutorial.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));    
                }else{
                    // Inline anim_gift_tutorial.
                    _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_23miniGiftStates anim_gift
            /// </summary>
            public void cell_23miniGiftStates_anim_gift ()
            {
                // anim_gift for cell 23, logged first.
                Log.Info("Sending event cell_23miniGiftStates anim_gift");
                // Queued through MarshalAsync. A fresh ParamEvent is created when the lambda runs.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_23miniGiftStates anim_gift
            /// </summary>
            public void cell_23miniGiftStates_anim_gift_Sync (bool marshal = true)
            {
                // Same marshal switch as elsewhere.
                if(marshal){
                    Log.Info("Sending event cell_23miniGiftStates anim_gift");
                    // Marshalled anim_gift.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));    
                }else{
                    // Inline anim_gift.
                    _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_23miniGiftStates hide_gift
            /// </summary>
            public void cell_23miniGiftStates_hide_gift ()
            {
                // hide_gift for cell 23, logged before queuing.
                Log.Info("Sending event cell_23miniGiftStates hide_gift");
                // Asynchronous hide_gift to the cell 23 mini-gift machine.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_23miniGiftStates hide_gift
            /// </summary>
            public void cell_23miniGiftStates_hide_gift_Sync (bool marshal = true)
            {
                // false skips the log and the marshaller.
                if(marshal){
                    Log.Info("Sending event cell_23miniGiftStates hide_gift");
                    // Marshalled hide_gift.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));    
                }else{
                    // Inline hide_gift on the calling thread.
                    _cell_23miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_14 blackout_turn_on
            /// </summary>
            public void cell_14_blackout_turn_on ()
            {
                // Cell 14's senders repeat cell 23's set of events, each targeting _cell_14 or
                // _cell_14miniGiftStates.
                Log.Info("Sending event cell_14 blackout_turn_on");
                // Asynchronous blackout_turn_on for _cell_14.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_14.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_14 blackout_turn_on
            /// </summary>
            public void cell_14_blackout_turn_on_Sync (bool marshal = true)
            {
                // Default true gives the logged and marshalled path.
                if(marshal){
                    Log.Info("Sending event cell_14 blackout_turn_on");
                    // Marshalled blackout_turn_on.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_14.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));    
                }else{
                    // Inline blackout_turn_on.
                    _cell_14.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_14 blackout_turn_off
            /// </summary>
            public void cell_14_blackout_turn_off ()
            {
                // Turn-off request for cell 14, logged first.
                Log.Info("Sending event cell_14 blackout_turn_off");
                // Queued blackout_turn_off, with no pairing check against an earlier turn-on.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_14.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_14 blackout_turn_off
            /// </summary>
            public void cell_14_blackout_turn_off_Sync (bool marshal = true)
            {
                // Branches on marshal.
                if(marshal){
                    Log.Info("Sending event cell_14 blackout_turn_off");
                    // Marshalled blackout_turn_off.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_14.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off")));    
                }else{
                    // Direct blackout_turn_off.
                    _cell_14.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_off"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_14 holder_on
            /// </summary>
            public void cell_14_holder_on ()
            {
                // holder_on for cell 14, logged before the send.
                Log.Info("Sending event cell_14 holder_on");
                // Asynchronous holder_on. _cell_14 is read when the lambda runs.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_14.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_14 holder_on
            /// </summary>
            public void cell_14_holder_on_Sync (bool marshal = true)
            {
                // false bypasses both logging and marshalling.
                if(marshal){
                    Log.Info("Sending event cell_14 holder_on");
                    // Marshalled holder_on.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_14.StateMachine.SendEvent(new ParamEvent<String>("holder_on")));    
                }else{
                    // Inline holder_on.
                    _cell_14.StateMachine.SendEvent(new ParamEvent<String>("holder_on"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_14 holder_show
            /// </summary>
            public void cell_14_holder_show ()
            {
                // holder_show for cell 14, logged first.
                Log.Info("Sending event cell_14 holder_show");
                // Queued holder_show with Game as the marshalling context.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_14.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_14 holder_show
            /// </summary>
            public void cell_14_holder_show_Sync (bool marshal = true)
            {
                // Same marshal switch.
                if(marshal){
                    Log.Info("Sending event cell_14 holder_show");
                    // Marshalled holder_show.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_14.StateMachine.SendEvent(new ParamEvent<String>("holder_show")));    
                }else{
                    // Direct holder_show.
                    _cell_14.StateMachine.SendEvent(new ParamEvent<String>("holder_show"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_14 default
            /// </summary>
            public void cell_14_default ()
            {
                // default for cell 14, logged first.
                Log.Info("Sending event cell_14 default");
                // Asynchronous "default" event. The string must match the machine's event name
                // exactly.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_14.StateMachine.SendEvent(new ParamEvent<String>("default")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_14 default
            /// </summary>
            public void cell_14_default_Sync (bool marshal = true)
            {
                // Chooses between marshalled and inline delivery.
                if(marshal){
                    Log.Info("Sending event cell_14 default");
                    // Marshalled default.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_14.StateMachine.SendEvent(new ParamEvent<String>("default")));    
                }else{
                    // Inline default.
                    _cell_14.StateMachine.SendEvent(new ParamEvent<String>("default"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_14miniGiftStates show_gift
            /// </summary>
            public void cell_14miniGiftStates_show_gift ()
            {
                // Mini-gift senders for cell 14 start here, aimed at _cell_14miniGiftStates.
                Log.Info("Sending event cell_14miniGiftStates show_gift");
                // Asynchronous show_gift.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_14miniGiftStates show_gift
            /// </summary>
            public void cell_14miniGiftStates_show_gift_Sync (bool marshal = true)
            {
                // false sends directly without logging.
                if(marshal){
                    Log.Info("Sending event cell_14miniGiftStates show_gift");
                    // Marshalled show_gift.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift")));    
                }else{
                    // Inline show_gift.
                    _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("show_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_14miniGiftStates anim_gift_tutorial
            /// </summary>
            public void cell_14miniGiftStates_anim_gift_tutorial ()
            {
                // Tutorial animation request for cell 14.
                Log.Info("Sending event cell_14miniGiftStates anim_gift_tutorial");
                // Queued anim_gift_tutorial for the cell 14 mini-gift machine.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_14miniGiftStates anim_gift_tutorial
            /// </summary>
            public void cell_14miniGiftStates_anim_gift_tutorial_Sync (bool marshal = true)
            {
                // Branches on marshal.
                if(marshal){
                    Log.Info("Sending event cell_14miniGiftStates anim_gift_tutorial");
                    // Marshalled anim_gift_tutorial.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial")));    
                }else{
                    // Inline anim_gift_tutorial.
                    _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift_tutorial"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_14miniGiftStates anim_gift
            /// </summary>
            public void cell_14miniGiftStates_anim_gift ()
            {
                // anim_gift for cell 14, logged first.
                Log.Info("Sending event cell_14miniGiftStates anim_gift");
                // Asynchronous anim_gift, built fresh inside the lambda.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_14miniGiftStates anim_gift
            /// </summary>
            public void cell_14miniGiftStates_anim_gift_Sync (bool marshal = true)
            {
                // Same two-branch shape.
                if(marshal){
                    Log.Info("Sending event cell_14miniGiftStates anim_gift");
                    // Marshalled anim_gift.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift")));    
                }else{
                    // Inline anim_gift.
                    _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("anim_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_14miniGiftStates hide_gift
            /// </summary>
            public void cell_14miniGiftStates_hide_gift ()
            {
                // hide_gift for cell 14, logged before queuing.
                Log.Info("Sending event cell_14miniGiftStates hide_gift");
                // Queued hide_gift, with no check that show_gift came first.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));    
            }
            
            /// <summary>
            /// Synchronously sends event cell_14miniGiftStates hide_gift
            /// </summary>
            public void cell_14miniGiftStates_hide_gift_Sync (bool marshal = true)
            {
                // false skips the log and the marshaller.
                if(marshal){
                    Log.Info("Sending event cell_14miniGiftStates hide_gift");
                    // Marshalled hide_gift.
                    Pulse.ContextMarshaller.Marshal(Game, () => _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift")));    
                }else{
                    // Inline hide_gift.
                    _cell_14miniGiftStates.StateMachine.SendEvent(new ParamEvent<String>("hide_gift"));    
                
                }
            }
            
            /// <summary>
            /// Sends event cell_5 blackout_turn_on
            /// </summary>
            public void cell_5_blackout_turn_on ()
            {
                // Cell 5 has only this one sender here: the asynchronous blackout_turn_on, with no
                // _Sync counterpart in this class body.
                Log.Info("Sending event cell_5 blackout_turn_on");
                // Queued blackout_turn_on for _cell_5. The field is read when the marshaller runs
                // the lambda, and the method returns immediately.
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _cell_5.StateMachine.SendEvent(new ParamEvent<String>("blackout_turn_on")));    
            }
        #endregion
        
    }

}
