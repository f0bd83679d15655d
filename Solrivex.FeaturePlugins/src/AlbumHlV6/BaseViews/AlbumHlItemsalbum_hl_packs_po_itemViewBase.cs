using System;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary> 
    /// Base view class for scene AlbumHlItemsalbum_hl_packs_po_item. Contains element and controller definitions.
    /// </summary>
    public class AlbumHlItemsalbum_hl_packs_po_itemViewBase : Pulse.Scene.Node
    {
                                                                                
       /// <summary>
       /// Holds the node passed to the constructor and is the only child the wrapper adds.
       /// </summary>
       protected Node _root;
       /// <summary>
       /// Parent of every other element except cardHolder, so a missing "type" node fails
       /// construction before any other lookup runs.
       /// </summary>
       protected Node _type;
       protected BitmapTextNode _packsCount;
       /// <summary>
       /// Receives only the "text_off" and "main_text_on" events from this class.
       /// </summary>
       protected Node _textItemStates;
       /// <summary>
       /// The search result is checked against null right after, so a "cardRT" node of another
       /// type must fail the typed search for this check to catch it.
       /// </summary>
       protected RenderTargetOutputNode _cardRT;
       /// <summary>
       /// Searched under cardRT, not under "type": the card holder must sit inside the render
       /// target subtree or construction throws.
       /// </summary>
       protected Node _cardHolder;
       /// <summary>
       /// Lookups after cardHolder depend on the earlier ones succeeding; the first missing element
       /// stops construction and its message names that field.
       /// </summary>
       protected Node _rank;
       /// <summary>
       /// Looked up last, so if several elements are missing the exception reports the earliest one
       /// in this order, not forceWild.
       /// </summary>
       protected Node _forceWild;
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
       /// Get element TextItemStates 
       /// </summary>
       public Pulse.Scene.Node TextItemStates { get { return _textItemStates; } }
       /// <summary>
       /// Get element CardRT 
       /// </summary>
       public RenderTargetOutputNode CardRT { get { return _cardRT; } }
       /// <summary>
       /// Get element CardHolder 
       /// </summary>
       public Pulse.Scene.Node CardHolder { get { return _cardHolder; } }
       /// <summary>
       /// Get element Rank 
       /// </summary>
       public Pulse.Scene.Node Rank { get { return _rank; } }
       /// <summary>
       /// Get element ForceWild 
       /// </summary>
       public Pulse.Scene.Node ForceWild { get { return _forceWild; } }
        /// <summary>
       /// Constructor of AlbumHlItemsalbum_hl_packs_po_itemViewBase
       /// </summary>      
       public AlbumHlItemsalbum_hl_packs_po_itemViewBase(Pulse.Scene.Node root)
        : base(root.Game, root.ContentManager)
        {
            // The root is attached before the lookups, so a ViewVerificationException from
            // InitializeComponent leaves it already parented to this half-built node.
            Log.Trace("Constructor");
            // Copies the bounds once at construction; later changes to the root's bounds are not
            // copied again by this class.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// Called when the scene is initialzed (after the node is added to parent).
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        /// <summary>
        /// Called when the scene is deinitialzed (after the animation is done).
        /// </summary>
        protected override void OnDeinitialize()
        {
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
            _textItemStates = _type.BfSearch<Pulse.Scene.Node>("textItemStates");
            if(_textItemStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _textItemStates");
            _cardRT = _type.BfSearch<RenderTargetOutputNode>("cardRT");
            if(_cardRT == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardRT");
            _cardHolder = _cardRT.BfSearch<Pulse.Scene.Node>("cardHolder");
            if(_cardHolder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder");
            _rank = _type.BfSearch<Pulse.Scene.Node>("rank");
            if(_rank == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rank");
            _forceWild = _type.BfSearch<Pulse.Scene.Node>("forceWild");
            if(_forceWild == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _forceWild");
   
        }
                        
        /// <summary>
        /// Send event type JOKER_CARD
        /// </summary>      
        public void type_JOKER_CARD()
        {
            Log.Info("Sending event type JOKER_CARD");
            // Returns before the event is delivered; several calls in a row are queued onto the
            // game context in the order made.
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "type_JOKER_CARD" (used for unit-tests only)
        /// </summary>
        public void type_JOKER_CARD_Sync(bool marshal=true)
        {
            // Passing false skips both the log entry and marshalling, sending on the caller's
            // thread; use it only when already on the game's context.
            if(marshal == true)
            {
                Log.Info("Sending event type JOKER_CARD");
                // Blocks until the send has run on the game context, which lets a test assert the
                // new state straight after the call.
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
                });
            }
            else
            {
               _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
            }
        }
                
        /// <summary>
        /// Send event type GUARANTEED
        /// </summary>      
        public void type_GUARANTEED()
        {
            // GUARANTEED is a type event only this item view sends; the piggy view offers only
            // JOKER_CARD and PACK.
            Log.Info("Sending event type GUARANTEED");
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _type.StateMachine.SendEvent(new ParamEvent<string>("GUARANTEED"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "type_GUARANTEED" (used for unit-tests only)
        /// </summary>
        public void type_GUARANTEED_Sync(bool marshal=true)
        {
            if(marshal == true)
            {
                Log.Info("Sending event type GUARANTEED");
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _type.StateMachine.SendEvent(new ParamEvent<string>("GUARANTEED"));
                });
            }
            else
            {
               _type.StateMachine.SendEvent(new ParamEvent<string>("GUARANTEED"));
            }
        }
                
        /// <summary>
        /// Send event type PACK
        /// </summary>      
        public void type_PACK()
        {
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
        /// Send event textItemStates text_off
        /// </summary>      
        public void textItemStates_text_off()
        {
            // The text events go to textItemStates only; they do not change the type, rank or
            // forceWild states.
            Log.Info("Sending event textItemStates text_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "textItemStates_text_off" (used for unit-tests only)
        /// </summary>
        public void textItemStates_text_off_Sync(bool marshal=true)
        {
            if(marshal == true)
            {
                Log.Info("Sending event textItemStates text_off");
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
                });
            }
            else
            {
               _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
            }
        }
                
        /// <summary>
        /// Send event textItemStates main_text_on
        /// </summary>      
        public void textItemStates_main_text_on()
        {
            Log.Info("Sending event textItemStates main_text_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
            {
                _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
            });
        }
        
        /// <summary>
        /// Synchronous version of "textItemStates_main_text_on" (used for unit-tests only)
        /// </summary>
        public void textItemStates_main_text_on_Sync(bool marshal=true)
        {
            if(marshal == true)
            {
                Log.Info("Sending event textItemStates main_text_on");
                Pulse.ContextMarshaller.Marshal(Game, delegate()
                {
                   _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
                });
            }
            else
            {
               _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
            }
        }
                
        /// <summary>
        /// Send event rank 3
        /// </summary>      
        public void rank_3()
        {
            // The rank digit is sent as a string event; the scene's state machine must define a
            // state for each of "1" to "5".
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
               _rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
        }
                
        /// <summary>
        /// Send event forceWild true
        /// </summary>      
        public void forceWild_true()
        {
            // Same "true"/"false" event names as the piggy view, so both scenes must use matching
            // state names for forceWild.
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
        /// Static per class and created when the type is first used; the name is fixed text and
        /// must be changed by hand if the class is renamed.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_po_itemViewBase", null);
                
    }
}
