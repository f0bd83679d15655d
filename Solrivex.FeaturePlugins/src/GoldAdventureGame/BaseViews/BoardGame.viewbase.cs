/*
 * Sends fixed string events to the state machines of nodes held in fields such as _reel_3icon_1_4,
 * with one public method for each pairing of node and event name. Each send wraps a literal such
 * as "icon_wild_2" in a ParamEvent<String> and passes it to that node's StateMachine.SendEvent.
 * The plain methods log and then queue the send with ContextMarshaller.MarshalAsync against
 * this.Game. Their _Sync twins either log and go through ContextMarshaller.Marshal, or, when given
 * false, send directly on the caller's thread without logging. The methods share no state beyond
 * this.Game and the node fields, and the code imposes no call order, though queued and direct
 * sends to one node can interleave.
 */
namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    using System;
    
    using MetroLog;

    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    using Solrivex.Shared;
    using Solrivex.BaseViews;
    
    
    public partial class BoardGameBoardGameViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Every public method here sends one fixed event name to one node. The plain method queues
        /// the send through MarshalAsync, and its _Sync twin either goes through Marshal or calls
        /// the node directly. The method name, the log text and the event string are three
        /// hand-kept copies that the compiler never checks against each other, so a rename must
        /// touch all three.
        /// </summary>
        public void reel_3icon_2_0_icon_wild_3() 
        {
            // The log text puts a space between node and event, while the method name joins them
            // with an underscore. Search the log for "reel_3icon_2_0 icon_wild_3", not for the
            // method name. The line is written before the lambda is queued, so it records the
            // request, not that the node received or handled the event.
            Log.Info("Sending event reel_3icon_2_0 icon_wild_3");
            // this.Game is read when MarshalAsync is called, but _reel_3icon_2_0 is read only when
            // the lambda runs. If the field is reassigned in between, the node current at run time
            // gets the event. If the field is null by then, the failure happens inside the lambda,
            // not in this method.
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            
        }
        
        /// <summary>
        /// marshal defaults to true, so a call with no argument logs and goes through Marshal.
        /// Passing false drops both the marshalling and the log line.
        /// </summary>
        public void reel_3icon_2_0_icon_wild_3_Sync(bool marshal = true)
        {
            // One flag decides both marshalling and logging. No path here marshals without logging
            // or logs without marshalling.
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_2_0 icon_wild_3");
                // Marshal is the synchronous one of the two ContextMarshaller calls used in this
                // class. Choose this twin over the plain method when the caller should not go on
                // before the send has been dispatched through the game's context.
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            }
            else
            {
                // With marshal false, SendEvent runs at once on the calling thread and no log line
                // is written, so this path leaves no "Sending event" entry. An exception from
                // SendEvent, or a NullReferenceException from a null _reel_3icon_2_0, reaches the
                // caller directly.
                _reel_3icon_2_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3"));
            }
        }
        
        
        /// <summary>
        /// Of the wild event names, this file sends only icon_wild_3 to _reel_3icon_2_0. No method
        /// here sends one event to more than one node, so reaching several nodes takes one call per
        /// node.
        /// </summary>
        public void reel_3icon_2_0_icon_empty() 
        {
            // Logging runs on the calling thread before anything is queued, so log order is
            // request order. When queued and direct sends are mixed, the state machine may see
            // events in a different order than the log shows.
            Log.Info("Sending event reel_3icon_2_0 icon_empty");
            // A new ParamEvent is built each time the lambda runs, so no event object is shared
            // between calls or between nodes.
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
            
        }
        
        /// <summary>
        /// Worked case: reel_3icon_2_0_icon_empty_Sync() writes the log line and marshals.
        /// reel_3icon_2_0_icon_empty_Sync(false) sends the same "icon_empty" event to the same
        /// node, with neither a log line nor marshalling.
        /// </summary>
        public void reel_3icon_2_0_icon_empty_Sync(bool marshal = true)
        {
            // Only the argument is tested. Nothing checks which thread is running or whether
            // this.Game is set, so passing false from any thread performs the send on that thread.
            if (marshal)
            {
                // This text matches the plain twin's log line exactly. Either path writes the same
                // entry, so the log cannot tell which of the two methods made the request.
                Log.Info("Sending event reel_3icon_2_0 icon_empty");
                // Both this path and the queued one hand this.Game to ContextMarshaller. How a
                // null or unset Game is handled is left to ContextMarshaller.
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_2_0.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
            }
            else
            {
                // This is the only path in the pair that reads neither this.Game nor the logger.
                // It behaves the same whether or not Game is set, as long as _reel_3icon_2_0 and
                // its StateMachine are not null.
                _reel_3icon_2_0.StateMachine.SendEvent(new ParamEvent<String>("icon_empty"));
            }
        }
        
        /// <summary>
        /// Apart from reel_3icon_2_0, each node here takes six event names: icon_wild, icon_wild_2
        /// to icon_wild_5, and icon_empty. That gives twelve methods per node, for example
        /// reel_3icon_1_4_icon_wild and reel_3icon_1_4_icon_wild_Sync. icon_wild and icon_wild_N
        /// are separate literals, and sending one never sends another.
        /// </summary>
        public void reel_3icon_1_4_icon_wild() 
        {
            // For this method the entry reads "reel_3icon_1_4 icon_wild". "icon_wild" is also the
            // start of "icon_wild_2" through "icon_wild_5", so a plain substring search for it
            // matches those entries too. Match the whole entry to narrow the search.
            Log.Info("Sending event reel_3icon_1_4 icon_wild");
            // This call returns without waiting for the send. If the caller then uses a _Sync
            // method with marshal false on the same node, that direct send can run before this
            // queued one.
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
            
        }
        
        /// <summary>
        /// This twin and reel_3icon_1_4_icon_wild differ only in scheduling: the node, the event
        /// literal and the log text are the same. Switching a caller between them changes when the
        /// send happens, not what is sent.
        /// </summary>
        public void reel_3icon_1_4_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_4 icon_wild");
                // Repeating this call sends "icon_wild" again. Nothing here checks the node's
                // current state or skips duplicates, so any deduplication is up to the state
                // machine.
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
            }
            else
            {
                _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild"));
            }
        }
        
        /// <summary>
        /// Declaration order runs icon_wild, then _4, _5, _2, _3 and icon_empty. That order has no
        /// effect, since each call stands alone and no method calls another.
        /// </summary>
        public void reel_3icon_1_4_icon_wild_4() 
        {
            // Only the log text and the literal below tie this method to "icon_wild_4". When
            // editing, check that both end in _4 and that the field is _reel_3icon_1_4, or the log
            // will name a different event than the one sent.
            Log.Info("Sending event reel_3icon_1_4 icon_wild_4");
            // The number is part of the string literal, not computed. Another numbered wild needs
            // a new pair of methods on every node that should accept it.
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
            
        }
        
        /// <summary>
        /// reel_3icon_1_4_icon_wild_4_Sync(true) and reel_3icon_1_4_icon_wild_4_Sync() take the
        /// same branch. Only an explicit false reaches the direct send.
        /// </summary>
        public void reel_3icon_1_4_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_4 icon_wild_4");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
            }
            else
            {
                _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4"));
            }
        }
        
        /// <summary>
        /// icon_wild_5 is the highest numbered wild literal in this file. Each node from
        /// reel_3icon_1_4 down to reel_3icon_1_0 gets a queued icon_wild_5 method and a _Sync twin.
        /// </summary>
        public void reel_3icon_1_4_icon_wild_5() 
        {
            Log.Info("Sending event reel_3icon_1_4 icon_wild_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
            
        }
        
        /// <summary>
        /// Example of the direct branch: reel_3icon_1_4_icon_wild_5_Sync(false) makes exactly one
        /// SendEvent call with "icon_wild_5" on _reel_3icon_1_4 and returns after it.
        /// </summary>
        public void reel_3icon_1_4_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_4 icon_wild_5");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
            }
            else
            {
                _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5"));
            }
        }
        
        /// <summary>
        /// Although declared after _5, icon_wild_2 is a separate literal. The number carries no
        /// ordering meaning in this class, and sending _2 neither implies nor waits for any other
        /// send.
        /// </summary>
        public void reel_3icon_1_4_icon_wild_2() 
        {
            Log.Info("Sending event reel_3icon_1_4 icon_wild_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
            
        }
        
        public void reel_3icon_1_4_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_4 icon_wild_2");
                // The lambda here and the one in the plain method are separate delegates with
                // identical bodies. A change to one send must be repeated in both, and in the
                // direct branch below.
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
            }
            else
            {
                _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2"));
            }
        }
        
        /// <summary>
        /// Along with icon_empty, icon_wild_3 is one of two event names sent to all six node fields
        /// in this file, including _reel_3icon_2_0.
        /// </summary>
        public void reel_3icon_1_4_icon_wild_3() 
        {
            Log.Info("Sending event reel_3icon_1_4 icon_wild_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            
        }
        
        public void reel_3icon_1_4_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_4 icon_wild_3");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            }
            else
            {
                _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3"));
            }
        }
        
        /// <summary>
        /// icon_empty is the other name sent to all six node fields. For _reel_3icon_1_4 it is the
        /// last of six event names.
        /// </summary>
        public void reel_3icon_1_4_icon_empty() 
        {
            Log.Info("Sending event reel_3icon_1_4 icon_empty");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
            
        }
        
        /// <summary>
        /// The marshal flag applies to one call and is stored nowhere, so a caller can use both
        /// branches on the same node in any mix.
        /// </summary>
        public void reel_3icon_1_4_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_4 icon_empty");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
            }
            else
            {
                _reel_3icon_1_4.StateMachine.SendEvent(new ParamEvent<String>("icon_empty"));
            }
        }
        
        /// <summary>
        /// Making a block for another node means changing three things together: the method names,
        /// the node text in the log lines, and the field in every send. For reel_3icon_1_3 these
        /// are reel_3icon_1_3_, "reel_3icon_1_3 " and _reel_3icon_1_3.
        /// </summary>
        public void reel_3icon_1_3_icon_wild() 
        {
            Log.Info("Sending event reel_3icon_1_3 icon_wild");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
            
        }
        
        /// <summary>
        /// This method uses the same node and the same literal "icon_wild" as the method above. The
        /// _Sync suffix marks a different way of scheduling the send, not a different event.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_3 icon_wild");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
            }
            else
            {
                _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild"));
            }
        }
        
        /// <summary>
        /// To send a numbered wild chosen at run time, a caller must pick among these fixed
        /// methods. For 4 on reel_3icon_1_3, that is reel_3icon_1_3_icon_wild_4 or its _Sync twin.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_4() 
        {
            Log.Info("Sending event reel_3icon_1_3 icon_wild_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
            
        }
        
        public void reel_3icon_1_3_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_3 icon_wild_4");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
            }
            else
            {
                // The ParamEvent here is built on the calling thread, just before SendEvent runs,
                // with no log entry and no use of this.Game.
                _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4"));
            }
        }
        
        public void reel_3icon_1_3_icon_wild_5() 
        {
            Log.Info("Sending event reel_3icon_1_3 icon_wild_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
            
        }
        
        public void reel_3icon_1_3_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_3 icon_wild_5");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
            }
            else
            {
                _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5"));
            }
        }
        
        /// <summary>
        /// For _reel_3icon_1_3, as for the other nodes, the five wild names and icon_empty are
        /// independent sends. Sending _2 here does not affect the _3, _4 or _5 methods.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_2() 
        {
            Log.Info("Sending event reel_3icon_1_3 icon_wild_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
            
        }
        
        public void reel_3icon_1_3_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_3 icon_wild_2");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
            }
            else
            {
                _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2"));
            }
        }
        
        public void reel_3icon_1_3_icon_wild_3() 
        {
            Log.Info("Sending event reel_3icon_1_3 icon_wild_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            
        }
        
        /// <summary>
        /// Calling reel_3icon_1_3_icon_wild_3_Sync with no argument logs first and then marshals,
        /// so the entry exists even if the marshalled send later throws.
        /// </summary>
        public void reel_3icon_1_3_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_3 icon_wild_3");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            }
            else
            {
                _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3"));
            }
        }
        
        public void reel_3icon_1_3_icon_empty() 
        {
            Log.Info("Sending event reel_3icon_1_3 icon_empty");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
            
        }
        
        public void reel_3icon_1_3_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_3 icon_empty");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
            }
            else
            {
                _reel_3icon_1_3.StateMachine.SendEvent(new ParamEvent<String>("icon_empty"));
            }
        }
        
        /// <summary>
        /// The reel_3icon_1_2 block repeats the same six events, each with the same three paths.
        /// Only the field and the node text in the names and log lines differ.
        /// </summary>
        public void reel_3icon_1_2_icon_wild() 
        {
            Log.Info("Sending event reel_3icon_1_2 icon_wild");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
            
        }
        
        public void reel_3icon_1_2_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_2 icon_wild");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
            }
            else
            {
                // With false, no "Sending event reel_3icon_1_2 icon_wild" entry is written.
                // Counting log lines therefore undercounts sends whenever this branch is used.
                _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild"));
            }
        }
        
        public void reel_3icon_1_2_icon_wild_4() 
        {
            Log.Info("Sending event reel_3icon_1_2 icon_wild_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
            
        }
        
        public void reel_3icon_1_2_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_2 icon_wild_4");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
            }
            else
            {
                _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4"));
            }
        }
        
        /// <summary>
        /// The queued icon_wild_5 call for _reel_3icon_1_2 returns at once. A second call made
        /// right after queues a second, independent "icon_wild_5" send.
        /// </summary>
        public void reel_3icon_1_2_icon_wild_5() 
        {
            Log.Info("Sending event reel_3icon_1_2 icon_wild_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
            
        }
        
        public void reel_3icon_1_2_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_2 icon_wild_5");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
            }
            else
            {
                _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5"));
            }
        }
        
        /// <summary>
        /// Like every plain method, this one has no parameters and no return value. The node, the
        /// event and the scheduling are all fixed by the method chosen.
        /// </summary>
        public void reel_3icon_1_2_icon_wild_2() 
        {
            Log.Info("Sending event reel_3icon_1_2 icon_wild_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
            
        }
        
        public void reel_3icon_1_2_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_2 icon_wild_2");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
            }
            else
            {
                _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2"));
            }
        }
        
        public void reel_3icon_1_2_icon_wild_3() 
        {
            Log.Info("Sending event reel_3icon_1_2 icon_wild_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            
        }
        
        public void reel_3icon_1_2_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_2 icon_wild_3");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            }
            else
            {
                _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3"));
            }
        }
        
        /// <summary>
        /// Both icon_empty methods for reel_3icon_1_2 send only the literal "icon_empty". No wild
        /// literal is sent alongside it, and none is cleared by this code.
        /// </summary>
        public void reel_3icon_1_2_icon_empty() 
        {
            Log.Info("Sending event reel_3icon_1_2 icon_empty");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
            
        }
        
        public void reel_3icon_1_2_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_2 icon_empty");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
            }
            else
            {
                _reel_3icon_1_2.StateMachine.SendEvent(new ParamEvent<String>("icon_empty"));
            }
        }
        
        /// <summary>
        /// reel_3icon_1_1 follows the same layout: icon_wild, _4, _5, _2, _3, then icon_empty, each
        /// as a queued method plus a _Sync twin.
        /// </summary>
        public void reel_3icon_1_1_icon_wild() 
        {
            Log.Info("Sending event reel_3icon_1_1 icon_wild");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
            
        }
        
        public void reel_3icon_1_1_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_1 icon_wild");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
            }
            else
            {
                // The direct send uses the same field and literal as the marshalled branch above.
                // Switching a caller to false changes only the thread and the logging, not the
                // event the node receives.
                _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild"));
            }
        }
        
        public void reel_3icon_1_1_icon_wild_4() 
        {
            Log.Info("Sending event reel_3icon_1_1 icon_wild_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
            
        }
        
        public void reel_3icon_1_1_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_1 icon_wild_4");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
            }
            else
            {
                _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4"));
            }
        }
        
        /// <summary>
        /// For reel_3icon_1_1 the queued icon_wild_5 and icon_wild_4 methods are built the same way
        /// and differ only in the final digit of the log text and the literal.
        /// </summary>
        public void reel_3icon_1_1_icon_wild_5() 
        {
            Log.Info("Sending event reel_3icon_1_1 icon_wild_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
            
        }
        
        public void reel_3icon_1_1_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_1 icon_wild_5");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
            }
            else
            {
                _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5"));
            }
        }
        
        public void reel_3icon_1_1_icon_wild_2() 
        {
            Log.Info("Sending event reel_3icon_1_1 icon_wild_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
            
        }
        
        public void reel_3icon_1_1_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_1 icon_wild_2");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
            }
            else
            {
                // The direct branch for "icon_wild_2" on _reel_3icon_1_1 fails at this line if the
                // node or its StateMachine is null. No check precedes it.
                _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2"));
            }
        }
        
        public void reel_3icon_1_1_icon_wild_3() 
        {
            Log.Info("Sending event reel_3icon_1_1 icon_wild_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            
        }
        
        public void reel_3icon_1_1_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_1 icon_wild_3");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            }
            else
            {
                _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3"));
            }
        }
        
        public void reel_3icon_1_1_icon_empty() 
        {
            Log.Info("Sending event reel_3icon_1_1 icon_empty");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
            
        }
        
        /// <summary>
        /// For reel_3icon_1_1_icon_empty_Sync, the default path logs first and then marshals. The
        /// entry therefore appears even if Marshal or the send later fails.
        /// </summary>
        public void reel_3icon_1_1_icon_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_1 icon_empty");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
            }
            else
            {
                _reel_3icon_1_1.StateMachine.SendEvent(new ParamEvent<String>("icon_empty"));
            }
        }
        
        /// <summary>
        /// reel_3icon_1_0 begins the last node block in the file, with the same event order as the
        /// blocks above.
        /// </summary>
        public void reel_3icon_1_0_icon_wild() 
        {
            Log.Info("Sending event reel_3icon_1_0 icon_wild");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
            
        }
        
        public void reel_3icon_1_0_icon_wild_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_0 icon_wild");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild")));
            }
            else
            {
                // Example: reel_3icon_1_0_icon_wild_Sync(false) sends "icon_wild" to
                // _reel_3icon_1_0 on the caller's thread and writes nothing to the log.
                _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild"));
            }
        }
        
        public void reel_3icon_1_0_icon_wild_4() 
        {
            Log.Info("Sending event reel_3icon_1_0 icon_wild_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
            
        }
        
        public void reel_3icon_1_0_icon_wild_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_0 icon_wild_4");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4")));
            }
            else
            {
                _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_4"));
            }
        }
        
        /// <summary>
        /// The queued icon_wild_5 for reel_3icon_1_0 captures only this. The node is resolved when
        /// the delegate runs, as in the other queued methods.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_5() 
        {
            Log.Info("Sending event reel_3icon_1_0 icon_wild_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
            
        }
        
        public void reel_3icon_1_0_icon_wild_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_0 icon_wild_5");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5")));
            }
            else
            {
                _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_5"));
            }
        }
        
        /// <summary>
        /// For reel_3icon_1_0, "icon_wild_2" is a separate literal from "icon_wild" and
        /// "icon_wild_3", so each must be sent through its own method.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_2() 
        {
            Log.Info("Sending event reel_3icon_1_0 icon_wild_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
            
        }
        
        public void reel_3icon_1_0_icon_wild_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_0 icon_wild_2");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2")));
            }
            else
            {
                _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_2"));
            }
        }
        
        /// <summary>
        /// Both the queued method and its twin send "icon_wild_3" to _reel_3icon_1_0, which keeps
        /// this event name reaching every node field in the file.
        /// </summary>
        public void reel_3icon_1_0_icon_wild_3() 
        {
            Log.Info("Sending event reel_3icon_1_0 icon_wild_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            
        }
        
        public void reel_3icon_1_0_icon_wild_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event reel_3icon_1_0 icon_wild_3");
                ContextMarshaller.Marshal(this.Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3")));
            }
            else
            {
                _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_wild_3"));
            }
        }
        
        /// <summary>
        /// This is the last method in the file. It sends "icon_empty" to _reel_3icon_1_0 only
        /// through MarshalAsync, so the caller returns before the node sees the event.
        /// </summary>
        public void reel_3icon_1_0_icon_empty() 
        {
            // The entry reads "Sending event reel_3icon_1_0 icon_empty". As with every queued
            // send, it is written whether or not the later send succeeds.
            Log.Info("Sending event reel_3icon_1_0 icon_empty");
            // Suppose a caller follows this with reel_3icon_1_0_icon_wild_Sync(false). The direct
            // icon_wild send may reach the node before this queued icon_empty, so the node would
            // handle icon_empty last.
            ContextMarshaller.MarshalAsync(this.Game, () => _reel_3icon_1_0.StateMachine.SendEvent(new ParamEvent<String>("icon_empty")));
            
        }
    }
}
