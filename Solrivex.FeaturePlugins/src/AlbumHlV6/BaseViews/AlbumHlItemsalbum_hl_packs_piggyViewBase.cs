/*
 * Wraps a loaded scene node so callers can reach four of its named elements and drive their state
 * machines with string events. The constructor adopts the given root as its own child and takes
 * its bounds. It then resolves the elements by name: "type" is looked up under the root, and
 * "packsCount", "forceWild" and "rank" under "type". A ViewVerificationException is thrown if any
 * of them is absent. Each public event method builds a ParamEvent<string> with a fixed name and
 * sends it to one element's StateMachine. It does so either through Pulse.ContextMarshaller for
 * the Game or, in the _Sync form with marshal false, directly on the calling thread.
 */
using System;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary> 
    /// Base view class for scene AlbumHlItemsalbum_hl_packs_piggy. Contains element and controller definitions.
    /// </summary>
    public class AlbumHlItemsalbum_hl_packs_piggyViewBase : Pulse.Scene.Node
    {
                                                                                
       /// <summary>
       /// Set by InitializeComponent during construction. Because a failed lookup throws out of the
       /// constructor, an instance that finishes construction has all five element fields assigned
       /// non-null values.
       /// </summary>
       protected Node _root;
       /// <summary>
       /// Parent under which the other three elements are searched, and the receiver of the
       /// JOKER_CARD and PACK events.
       /// </summary>
       protected Node _type;
       /// <summary>
       /// Exposed only through PacksCount; no event method in this class touches it, so whatever
       /// text it shows is set by callers.
       /// </summary>
       protected BitmapTextNode _packsCount;
       /// <summary>
       /// Receives the string events "true" and "false", not bool values.
       /// </summary>
       protected Node _forceWild;
       /// <summary>
       /// Receives rank events as strings; rank_3() for example sends ParamEvent&lt;string&gt;("3")
       /// to this node's StateMachine.
       /// </summary>
       protected Node _rank;
       /// <summary>
       /// Scene root in view hierarchy
       /// </summary>   
       public Pulse.Scene.Node SceneRoot { get { return _root; } }
       /// <summary>
       /// Get element Type 
       /// </summary>
       public Pulse.Scene.Node Type { get { return _type; } }
       /// <summary>
       /// Get element PacksCount 
       /// </summary>
       public BitmapTextNode PacksCount { get { return _packsCount; } }
       /// <summary>
       /// Get element ForceWild 
       /// </summary>
       public Pulse.Scene.Node ForceWild { get { return _forceWild; } }
       /// <summary>
       /// Get element Rank 
       /// </summary>
       public Pulse.Scene.Node Rank { get { return _rank; } }
        /// <summary>
       /// Constructor of AlbumHlItemsalbum_hl_packs_piggyViewBase
       /// </summary>      
       public AlbumHlItemsalbum_hl_packs_piggyViewBase(Pulse.Scene.Node root)
        : base(root.Game, root.ContentManager)
        {
            // Log is a static field, so its initializer has already run before this first instance
            // call, even though it is declared at the end of the class.
            Log.Trace("Constructor");
            // The wrapper reports the same bounds as the scene it wraps; this is assigned once
            // here and nothing in this class updates it afterwards.
            BoundingRect = root.BoundingRect;
            // Attaches the loaded scene beneath this node. The lookups in InitializeComponent
            // start from root itself rather than from this node, so they do not depend on this
            // call.
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// Called when the scene is initialzed (after the node is added to parent).
        /// </summary>
        protected override void OnInitialize()
        {
            // Only adds a trace entry; all initialization work is left to the base Node.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        /// <summary>
        /// Called when the scene is deinitialzed (after the animation is done).
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Same pattern as OnInitialize: it traces, then defers entirely to the base class.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Retrieves all components and link all controls
        /// </summary>
        /// <param name="root">The root scene</param>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _type = _root.BfSearch<Pulse.Scene.Node>("type");
            if(_type == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _type");
            _packsCount = _type.BfSearch<BitmapTextNode>("packsCount");
            if(_packsCount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _packsCount");
            _forceWild = _type.BfSearch<Pulse.Scene.Node>("forceWild");
            if(_forceWild == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _forceWild");
            _rank = _type.BfSearch<Pulse.Scene.Node>("rank");
            if(_rank == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rank");
   
        }
                        
        /// <summary>
        /// Send event type JOKER_CARD
        /// </summary>      
        public void type_JOKER_CARD()
        {
            // The log entry is written on the calling side before the send is handed off, so it
            // records the request rather than the delivery.
            Log.Info("Sending event type JOKER_CARD");
            // Hands the send to Pulse.ContextMarshaller for this view's Game instead of touching
            // the state machine from the calling thread.
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                // The delegate reads _type when it runs, not when it is created.
                _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "type_JOKER_CARD" (used for unit-tests only)
        /// </summary>
        public void type_JOKER_CARD_Sync(bool marshal=true)
        {
            // Only the marshalled branch logs; the direct branch below sends without any log
            // entry.
            if(marshal == true)
            {
                Log.Info("Sending event type JOKER_CARD");
                // Unlike type_JOKER_CARD, this path uses Marshal instead of MarshalAsync.
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
                });
            }
            else
            {
               // Sends directly on the calling thread, bypassing ContextMarshaller entirely.
               _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
            }
        }
                
        /// <summary>
        /// Send event type PACK
        /// </summary>      
        public void type_PACK()
        {
            // PACK and JOKER_CARD go to the same _type state machine. Which state results depends
            // on that machine, not on this class.
            Log.Info("Sending event type PACK");
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _type.StateMachine.SendEvent(new ParamEvent<string>("PACK"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "type_PACK" (used for unit-tests only)
        /// </summary>
        public void type_PACK_Sync(bool marshal=true)
        {
            if(marshal == true)
            {
                Log.Info("Sending event type PACK");
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _type.StateMachine.SendEvent(new ParamEvent<string>("PACK"));
                });
            }
            else
            {
               _type.StateMachine.SendEvent(new ParamEvent<string>("PACK"));
            }
        }
                
        /// <summary>
        /// Send event forceWild true
        /// </summary>      
        public void forceWild_true()
        {
            // forceWild_true and forceWild_false differ only in the event string, "true" or
            // "false", sent to _forceWild.
            Log.Info("Sending event forceWild true");
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "forceWild_true" (used for unit-tests only)
        /// </summary>
        public void forceWild_true_Sync(bool marshal=true)
        {
            // Passing marshal false skips both the log and the marshaller, so the event reaches
            // _forceWild immediately on the caller's thread.
            if(marshal == true)
            {
                Log.Info("Sending event forceWild true");
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true"));
                });
            }
            else
            {
               _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true"));
            }
        }
                
        /// <summary>
        /// Send event forceWild false
        /// </summary>      
        public void forceWild_false()
        {
            Log.Info("Sending event forceWild false");
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "forceWild_false" (used for unit-tests only)
        /// </summary>
        public void forceWild_false_Sync(bool marshal=true)
        {
            if(marshal == true)
            {
                Log.Info("Sending event forceWild false");
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false"));
                });
            }
            else
            {
               _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false"));
            }
        }
                
        /// <summary>
        /// Send event rank 3
        /// </summary>      
        public void rank_3()
        {
            // The rank methods appear in the order 3, 2, 5, 4, 1. Each sends its digit as a
            // string, so rank_5() posts "5".
            Log.Info("Sending event rank 3");
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "rank_3" (used for unit-tests only)
        /// </summary>
        public void rank_3_Sync(bool marshal=true)
        {
            // As with every _Sync method, the default marshal=true routes through Marshal. Only an
            // explicit false sends inline.
            if(marshal == true)
            {
                Log.Info("Sending event rank 3");
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
                });
            }
            else
            {
               _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }
                
        /// <summary>
        /// Send event rank 2
        /// </summary>      
        public void rank_2()
        {
            Log.Info("Sending event rank 2");
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "rank_2" (used for unit-tests only)
        /// </summary>
        public void rank_2_Sync(bool marshal=true)
        {
            // The same shape as rank_3_Sync, with the event string "2".
            if(marshal == true)
            {
                Log.Info("Sending event rank 2");
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
                });
            }
            else
            {
               _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }
                
        /// <summary>
        /// Send event rank 5
        /// </summary>      
        public void rank_5()
        {
            Log.Info("Sending event rank 5");
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "rank_5" (used for unit-tests only)
        /// </summary>
        public void rank_5_Sync(bool marshal=true)
        {
            if(marshal == true)
            {
                Log.Info("Sending event rank 5");
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
                });
            }
            else
            {
               _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
            }
        }
                
        /// <summary>
        /// Send event rank 4
        /// </summary>      
        public void rank_4()
        {
            Log.Info("Sending event rank 4");
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "rank_4" (used for unit-tests only)
        /// </summary>
        public void rank_4_Sync(bool marshal=true)
        {
            if(marshal == true)
            {
                Log.Info("Sending event rank 4");
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
                });
            }
            else
            {
               _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
            }
        }
                
        /// <summary>
        /// Send event rank 1
        /// </summary>      
        public void rank_1()
        {
            // Last of the rank events; no other rank values have methods in this class.
            Log.Info("Sending event rank 1");
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "rank_1" (used for unit-tests only)
        /// </summary>
        public void rank_1_Sync(bool marshal=true)
        {
            if(marshal == true)
            {
                Log.Info("Sending event rank 1");
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
                });
            }
            else
            {
               // Direct send of "1" to _rank with no log entry, matching the other unmarshalled
               // branches.
               _rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
        }

        /// <summary>
        /// Logger named after the class and shared by all instances; as a static readonly field it
        /// is created once for the type.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_piggyViewBase", null);
                
    }
}
