/*
 * Drives the visual states of the board's road prize spaces by sending named string events to each
 * space's state machine. Each space field from _roadPrize_14 to _roadPrize_18 gets methods per
 * event name, mostly in pairs. The fire-and-forget variant logs and hands the send to
 * ContextMarshaller.MarshalAsync with Game as target. The _Sync variant either goes through
 * ContextMarshaller.Marshal or calls SendEvent directly on the current thread. The only payload is
 * the event string, wrapped in a fresh ParamEvent<string>, and the space fields and Game are read
 * at each send rather than stored here.
 */
namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    using global::Solrivex.Shared;
    using global::Solrivex.Common;
    
    using global::Solrivex.BaseViews;
    
    using global::Autofac;
    using global::Autofac.Features.Indexed;
    
    using global::Solrivex.Features;
    
    using global::Pulse;
    using global::Pulse.Scene;
    using global::Pulse.Events;
    
    
    using global::MetroLog;
    
    using global::Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews;
    
    /// <summary>
    /// Class BoardGameBoardGameViewBase
    /// </summary>
    public partial class BoardGameBoardGameViewBase : global::Pulse.Scene.Node
    {
        /// <summary>
        /// With marshal true, the send runs through Game's context and the call waits on it. With
        /// marshal false, the state machine is driven directly on the calling thread, so the caller
        /// must already be on that context.
        /// </summary>
        public void roadPrize_18_wild_reel_Sync(bool marshal = true)
        {
            // Only the marshalled branch writes a log line. A direct send leaves no trace in the
            // log, so log searches for an event will miss those calls.
            if (marshal) {
                // The log line is written on the calling thread before Marshal is invoked, so it
                // records the attempt. The entry already exists even when the send that follows
                // throws.
                Log.Info("Sending event roadPrize_18 wild_reel");
                // The event name must match a transition in the prize space's state machine
                // exactly. Renaming the string here without changing the state machine breaks that
                // visual state.
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
            } else {
                (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));
            }        
        }
    
        /// <summary>
        /// This fire-and-forget variant returns before the state changes. Read the space's state
        /// only after the game context has processed the queued send.
        /// </summary>
        public void roadPrize_18_wild()
        {
            // The async and _Sync variants log identical text, so a search for "roadPrize_18 wild"
            // returns both kinds of send and the log alone cannot tell which method produced an
            // entry.
            Log.Info("Sending event roadPrize_18 wild");
            // The lambda reads _roadPrize_18 when it runs on the game context, not when this
            // method is called. A field reassigned in between gets the event instead.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("wild")));
        }
    
        /// <summary>
        /// Use this variant when the next step depends on the space already showing the wild state.
        /// </summary>
        public void roadPrize_18_wild_Sync(bool marshal = true)
        {
            // The event string appears three times in this method: in the log text, in the
            // marshalled lambda and in the direct send. Renaming an event means editing all three
            // so the log keeps matching what is actually sent.
            if (marshal) {
                Log.Info("Sending event roadPrize_18 wild");
                // The ParamEvent<string> is created inside the lambda, so each send builds its own
                // event object on whichever thread runs the lambda, not on the caller's thread.
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("wild")));
            } else {
                (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("wild"));
            }        
        }
    
        /// <summary>
        /// add_fs_1 and add_fs are separate event names. Each space reacts only to the ones its
        /// state machine defines.
        /// </summary>
        public void roadPrize_18_add_fs_1()
        {
            Log.Info("Sending event roadPrize_18 add_fs_1");
            // Game is evaluated here, at the call, and fixes which context receives the queued
            // send. The space field inside the lambda is read only later, so the two reads can
            // observe different moments.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
        }
    
        /// <summary>
        /// This method sends the same add_fs_1 string to the same state machine as
        /// roadPrize_18_add_fs_1, so the state reached is the same; the two differ only in how the
        /// send reaches the state machine.
        /// </summary>
        public void roadPrize_18_add_fs_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_18 add_fs_1");
                // If SendEvent throws inside this lambda, the exception arises on the thread that
                // runs the lambda. Whether it is passed back to this caller depends on
                // ContextMarshaller, and nothing in this method catches it.
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
            } else {
                (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));
            }        
        }
    
        /// <summary>
        /// extra_turn changes only what this space shows. The extra turn itself is decided
        /// elsewhere.
        /// </summary>
        public void roadPrize_18_extra_turn()
        {
            Log.Info("Sending event roadPrize_18 extra_turn");
            // ParamEvent<string> carries only the name extra_turn, so no turn count, player or
            // amount reaches the state machine from this call.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
        }
    
        public void roadPrize_18_extra_turn_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_18 extra_turn");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
            } else {
                (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));
            }        
        }
    
        /// <summary>
        /// Spaces 15 to 18 each have a coin pair using the identical literal "coin". Renaming that
        /// event in the state machines therefore means changing every coin method of all four
        /// spaces.
        /// </summary>
        public void roadPrize_18_coin()
        {
            Log.Info("Sending event roadPrize_18 coin");
            // The lambda captures this rather than the space node, so the whole view stays
            // reachable for as long as the marshaller holds the queued delegate.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("coin")));
        }
    
        public void roadPrize_18_coin_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_18 coin");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("coin")));
            } else {
                (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("coin"));
            }        
        }
    
        /// <summary>
        /// empty is sent like any other prize event. It clears nothing by itself, and the result
        /// depends on the transitions the state machine has from its current state.
        /// </summary>
        public void roadPrize_18_empty()
        {
            Log.Info("Sending event roadPrize_18 empty");
            // Nothing in this class orders this queued empty against other sends to the same
            // space. A coin sent just after it through roadPrize_18_coin relies on the
            // marshaller's processing order to arrive second.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
    
        /// <summary>
        /// Calling this with marshal false from a thread other than the game's drives the state
        /// machine off its context.
        /// </summary>
        public void roadPrize_18_empty_Sync(bool marshal = true)
        {
            // With marshal false, a null _roadPrize_18 throws NullReferenceException straight to
            // the caller. With marshal true, the null is only reached inside the lambda, on the
            // thread that runs it.
            if (marshal) {
                Log.Info("Sending event roadPrize_18 empty");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                (_roadPrize_18).StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }        
        }
    
        /// <summary>
        /// roadPrize_17 uses the same three call patterns as roadPrize_18, with one method pair per
        /// event name.
        /// </summary>
        public void roadPrize_17_wilds()
        {
            // wilds and wild are different event strings, and a transition keyed on one is not
            // triggered by the other. Choose the method whose literal matches the state machine's
            // transition name.
            Log.Info("Sending event roadPrize_17 wilds");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("wilds")));
        }
    
        /// <summary>
        /// Sending the same event twice sends it twice. Whether the second send has any effect is
        /// up to the state machine.
        /// </summary>
        public void roadPrize_17_wilds_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_17 wilds");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("wilds")));
            } else {
                (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("wilds"));
            }        
        }
    
        /// <summary>
        /// add_fs is sent as its own string and is not an alias of add_fs_1.
        /// </summary>
        public void roadPrize_17_add_fs()
        {
            Log.Info("Sending event roadPrize_17 add_fs");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
        }
    
        public void roadPrize_17_add_fs_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_17 add_fs");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
            } else {
                (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("add_fs"));
            }        
        }
    
        /// <summary>
        /// Space 17 has three wild-related event names, wild_reel, wild and wilds. Each has its own
        /// method pair and is a separate transition name to the state machine.
        /// </summary>
        public void roadPrize_17_wild_reel()
        {
            Log.Info("Sending event roadPrize_17 wild_reel");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
        }
    
        public void roadPrize_17_wild_reel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_17 wild_reel");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
            } else {
                (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));
            }        
        }
    
        public void roadPrize_17_wild()
        {
            Log.Info("Sending event roadPrize_17 wild");
            // wild for space 17 uses the same literal as wild for space 18, so one event name in
            // the state machines serves both spaces. Each method still sends only to its own
            // field.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("wild")));
        }
    
        public void roadPrize_17_wild_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_17 wild");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("wild")));
            } else {
                (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("wild"));
            }        
        }
    
        /// <summary>
        /// This method matches roadPrize_18_add_fs_1 except for the field and the number in the log
        /// text. Those two differences are all that separates corresponding methods of any two
        /// spaces.
        /// </summary>
        public void roadPrize_17_add_fs_1()
        {
            Log.Info("Sending event roadPrize_17 add_fs_1");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
        }
    
        public void roadPrize_17_add_fs_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_17 add_fs_1");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
            } else {
                (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));
            }        
        }
    
        public void roadPrize_17_extra_turn()
        {
            Log.Info("Sending event roadPrize_17 extra_turn");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
        }
    
        public void roadPrize_17_extra_turn_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_17 extra_turn");
                // The lambda captures nothing from the caller but this, so the send carries no
                // caller data; the event name is fixed at compile time.
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
            } else {
                (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));
            }        
        }
    
        public void roadPrize_17_coin()
        {
            // The space number in the log text is typed by hand. When a method is copied to
            // another space, the log text, the field in the lambda and, in _Sync methods, the
            // direct-send field must change together, or the log names a different space than the
            // one that receives the event.
            Log.Info("Sending event roadPrize_17 coin");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("coin")));
        }
    
        public void roadPrize_17_coin_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_17 coin");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("coin")));
            } else {
                (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("coin"));
            }        
        }
    
        public void roadPrize_17_empty()
        {
            Log.Info("Sending event roadPrize_17 empty");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
    
        /// <summary>
        /// marshal defaults to true, so a plain roadPrize_17_empty_Sync() call takes the
        /// ContextMarshaller.Marshal path. The direct path runs only when false is passed
        /// explicitly.
        /// </summary>
        public void roadPrize_17_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_17 empty");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                (_roadPrize_17).StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }        
        }
    
        /// <summary>
        /// roadPrize_16 has the same set of event names as roadPrize_17.
        /// </summary>
        public void roadPrize_16_wilds()
        {
            // Per-space log filters depend on the 16 in this text matching the _roadPrize_16 field
            // used by the lambda below.
            Log.Info("Sending event roadPrize_16 wilds");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("wilds")));
        }
    
        public void roadPrize_16_wilds_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_16 wilds");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("wilds")));
            } else {
                (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("wilds"));
            }        
        }
    
        /// <summary>
        /// add_fs for space 16 is a separate event from add_fs_1 on the same space; a call to one
        /// never sends the other.
        /// </summary>
        public void roadPrize_16_add_fs()
        {
            Log.Info("Sending event roadPrize_16 add_fs");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
        }
    
        public void roadPrize_16_add_fs_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_16 add_fs");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
            } else {
                (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("add_fs"));
            }        
        }
    
        public void roadPrize_16_wild_reel()
        {
            Log.Info("Sending event roadPrize_16 wild_reel");
            // This method returns nothing, so the caller gets no sign of whether the state machine
            // had a transition for wild_reel.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
        }
    
        public void roadPrize_16_wild_reel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_16 wild_reel");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
            } else {
                (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));
            }        
        }
    
        public void roadPrize_16_wild()
        {
            Log.Info("Sending event roadPrize_16 wild");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("wild")));
        }
    
        public void roadPrize_16_wild_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_16 wild");
                // Space 16's wild send keeps the shared shape: the log line is written only in the
                // marshalled branch, and the literal "wild" is the same on both paths.
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("wild")));
            } else {
                (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("wild"));
            }        
        }
    
        public void roadPrize_16_add_fs_1()
        {
            Log.Info("Sending event roadPrize_16 add_fs_1");
            // The string add_fs_1 is passed as is, with no mapping or lookup, so the state machine
            // must define that exact name for space 16 to react.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
        }
    
        public void roadPrize_16_add_fs_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_16 add_fs_1");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
            } else {
                (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));
            }        
        }
    
        public void roadPrize_16_extra_turn()
        {
            Log.Info("Sending event roadPrize_16 extra_turn");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
        }
    
        public void roadPrize_16_extra_turn_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_16 extra_turn");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
            } else {
                (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));
            }        
        }
    
        public void roadPrize_16_coin()
        {
            Log.Info("Sending event roadPrize_16 coin");
            // This method sends coin only. Any later change, such as to empty, takes a separate
            // send through its own method.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("coin")));
        }
    
        public void roadPrize_16_coin_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_16 coin");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("coin")));
            } else {
                (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("coin"));
            }        
        }
    
        public void roadPrize_16_empty()
        {
            Log.Info("Sending event roadPrize_16 empty");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
    
        public void roadPrize_16_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_16 empty");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                (_roadPrize_16).StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }        
        }
    
        /// <summary>
        /// roadPrize_15 follows the same pattern. Each method targets only _roadPrize_15.
        /// </summary>
        public void roadPrize_15_wilds()
        {
            Log.Info("Sending event roadPrize_15 wilds");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("wilds")));
        }
    
        public void roadPrize_15_wilds_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_15 wilds");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("wilds")));
            } else {
                (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("wilds"));
            }        
        }
    
        /// <summary>
        /// add_fs on space 15 goes only to _roadPrize_15. Sending it to several spaces takes one
        /// call per space, in whatever order the caller makes them.
        /// </summary>
        public void roadPrize_15_add_fs()
        {
            Log.Info("Sending event roadPrize_15 add_fs");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
        }
    
        public void roadPrize_15_add_fs_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_15 add_fs");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
            } else {
                (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("add_fs"));
            }        
        }
    
        public void roadPrize_15_wild_reel()
        {
            Log.Info("Sending event roadPrize_15 wild_reel");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
        }
    
        public void roadPrize_15_wild_reel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_15 wild_reel");
                // wild_reel here reaches space 15 only. Spaces 14, 16 and 17 have their own
                // wild_reel methods with the same literal.
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
            } else {
                (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));
            }        
        }
    
        public void roadPrize_15_wild()
        {
            Log.Info("Sending event roadPrize_15 wild");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("wild")));
        }
    
        public void roadPrize_15_wild_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_15 wild");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("wild")));
            } else {
                (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("wild"));
            }        
        }
    
        public void roadPrize_15_add_fs_1()
        {
            Log.Info("Sending event roadPrize_15 add_fs_1");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
        }
    
        public void roadPrize_15_add_fs_1_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_15 add_fs_1");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
            } else {
                (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));
            }        
        }
    
        public void roadPrize_15_extra_turn()
        {
            Log.Info("Sending event roadPrize_15 extra_turn");
            // The log message is the only trace this method leaves. No return value, flag or
            // counter records that extra_turn was sent to space 15.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
        }
    
        public void roadPrize_15_extra_turn_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_15 extra_turn");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("extra_turn")));
            } else {
                (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("extra_turn"));
            }        
        }
    
        public void roadPrize_15_coin()
        {
            Log.Info("Sending event roadPrize_15 coin");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("coin")));
        }
    
        public void roadPrize_15_coin_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_15 coin");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("coin")));
            } else {
                (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("coin"));
            }        
        }
    
        /// <summary>
        /// Space 15's empty follows the same async path. Nothing here checks the space's current
        /// state first, so empty is sent whatever the space shows at the time.
        /// </summary>
        public void roadPrize_15_empty()
        {
            Log.Info("Sending event roadPrize_15 empty");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
    
        /// <summary>
        /// Async and sync sends to the same space can interleave. An async send queued earlier may
        /// still be processed after a sync send that returns first.
        /// </summary>
        public void roadPrize_15_empty_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_15 empty");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("empty")));
            } else {
                (_roadPrize_15).StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }        
        }
    
        /// <summary>
        /// roadPrize_14 uses the same naming and marshalling rules as the spaces above.
        /// </summary>
        public void roadPrize_14_wilds()
        {
            // Space 14 uses the same event names as spaces 15 to 17 for wilds, add_fs, wild_reel,
            // wild and add_fs_1, with the same literals and the same log text pattern.
            Log.Info("Sending event roadPrize_14 wilds");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("wilds")));
        }
    
        public void roadPrize_14_wilds_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_14 wilds");
                // The direct branch sends the same event type and string as the marshalled one, so
                // the state machine cannot tell from the event which branch sent it.
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("wilds")));
            } else {
                (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("wilds"));
            }        
        }
    
        public void roadPrize_14_add_fs()
        {
            Log.Info("Sending event roadPrize_14 add_fs");
            // MarshalAsync receives Game as its target, not _roadPrize_14. Every space's send
            // therefore goes to the same context, whichever node it addresses.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
        }
    
        public void roadPrize_14_add_fs_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_14 add_fs");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("add_fs")));
            } else {
                (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("add_fs"));
            }        
        }
    
        public void roadPrize_14_wild_reel()
        {
            Log.Info("Sending event roadPrize_14 wild_reel");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
        }
    
        /// <summary>
        /// wild_reel_Sync for space 14 uses the same literal as the async wild_reel above. Changing
        /// one without the other would make the two variants drive different transitions.
        /// </summary>
        public void roadPrize_14_wild_reel_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_14 wild_reel");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("wild_reel")));
            } else {
                (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("wild_reel"));
            }        
        }
    
        public void roadPrize_14_wild()
        {
            Log.Info("Sending event roadPrize_14 wild");
            // This method does no caching or batching. Each call builds its own closure and hands
            // one send to MarshalAsync, so n calls queue n sends.
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("wild")));
        }
    
        public void roadPrize_14_wild_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event roadPrize_14 wild");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("wild")));
            } else {
                (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("wild"));
            }        
        }
    
        public void roadPrize_14_add_fs_1()
        {
            Log.Info("Sending event roadPrize_14 add_fs_1");
            global::Pulse.ContextMarshaller.MarshalAsync(Game, () => (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
        }
    
        /// <summary>
        /// As with every _Sync method, the default marshal value of true makes the call wait on
        /// Game's context. A call from that context itself should pass false.
        /// </summary>
        public void roadPrize_14_add_fs_1_Sync(bool marshal = true)
        {
            // Both branches send the same add_fs_1 string to _roadPrize_14. The flag changes only
            // the thread the send runs on and whether a log line is written, never the event
            // itself.
            if (marshal) {
                Log.Info("Sending event roadPrize_14 add_fs_1");
                global::Pulse.ContextMarshaller.Marshal(Game, () => (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1")));
            } else {
                (_roadPrize_14).StateMachine.SendEvent(new ParamEvent<string>("add_fs_1"));
            }        
        }
    }
}
