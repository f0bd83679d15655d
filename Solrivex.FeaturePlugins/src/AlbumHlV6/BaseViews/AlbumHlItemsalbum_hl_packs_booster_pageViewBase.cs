/*
 * Binds a scene subtree to typed fields and exposes one method per fixed state-machine event on
 * those nodes. The constructor copies the root's bounding rectangle, adds the root as its own
 * child and then finds each named descendant by breadth-first search, throwing
 * ViewVerificationException at the first one missing. Only "type" is looked up from the root;
 * packsCount, forceWild and rank are searched inside "type", so they must sit under it. Each plain
 * event method logs and hands the send to ContextMarshaller.MarshalAsync, while each _Sync variant
 * uses ContextMarshaller.Marshal or, with marshal false, sends on the calling thread without
 * logging.
 */
#region using

using Solrivex.Common.View;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Scene;

#endregion

//
// AlbumHlItemsalbum_hl_packs_booster_pageViewBase
// Items/album_hl_packs/booster_page/view
//
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public class AlbumHlItemsalbum_hl_packs_booster_pageViewBase : Node
    {
        /// <summary>
        /// Holds the subtree passed to the constructor, which is the same node added as a child and
        /// returned by SceneRoot; it is the starting point for the breadth-first lookup of _type.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Set from a search of the root and then used as the search scope for the three fields
        /// below, so a packsCount, forceWild or rank node placed elsewhere in the tree is not found
        /// and construction fails.
        /// </summary>
        protected Node _type;
        /// <summary>
        /// Looked up with the BitmapTextNode type argument, so a node named packsCount of another
        /// type counts as missing and throws ViewVerificationException.
        /// </summary>
        protected BitmapTextNode _packsCount;
        protected Node _forceWild;
        protected Node _rank;

        /// <summary>
        /// These getters return the fields exactly as resolved during construction; a completed
        /// constructor leaves none of them null, because every failed lookup throws first.
        /// </summary>
        public Node SceneRoot
        {
            get => _root;
        }

        public Node Type
        {
            get => _type;
        }

        public BitmapTextNode PacksCount
        {
            get => _packsCount;
        }

        public Node ForceWild
        {
            get => _forceWild;
        }

        public Node Rank
        {
            get => _rank;
        }

        /// <summary>
        /// Game and ContentManager are read from root, so root must not be null; the Node base
        /// constructor runs before any lookup.
        /// </summary>
        public AlbumHlItemsalbum_hl_packs_booster_pageViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The wrapper takes the wrapped scene's bounds as its own, as they stand at
            // construction time.
            BoundingRect = root.BoundingRect;
            // The root is attached before InitializeComponent runs, so if a lookup throws, the
            // root has already been added to this node.
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #region InitializeComponent

        /// <summary>
        /// Static initialization creates the logger before any instance constructor runs, so the
        /// constructor's Trace call can use it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_booster_pageViewBase", null);

        #region User code (available for adding using's and other code) 

        #endregion // User code

        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            // variables initialization
            _root = root;

            _type = _root.BfSearch<Node>("type");
            if (_type == null) throw new ViewVerificationException("Can not find field _type");

            _packsCount = _type.BfSearch<BitmapTextNode>("packsCount");
            if (_packsCount == null) throw new ViewVerificationException("Can not find field _packsCount");

            _forceWild = _type.BfSearch<Node>("forceWild");
            if (_forceWild == null) throw new ViewVerificationException("Can not find field _forceWild");

            _rank = _type.BfSearch<Node>("rank");
            if (_rank == null) throw new ViewVerificationException("Can not find field _rank");

            #region Connecting user's custom components

            #endregion // Connecting user's custom components

            #region Attach to events
            #endregion // Attach to events
        }
        #endregion // InitializeComponent

        #region EventsDock methods

        /// <summary>
        /// Sends event type : JOKER_CARD.
        /// </summary>
        public void type_JOKER_CARD()
        {
            Log.Info("Sending event type JOKER_CARD");
            // The lambda reads _type when the marshalled delegate runs, not when this method is
            // called, and it builds a new ParamEvent for each send.
            ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
        }

        /// <summary>
        /// Sends event synchronously : type : JOKER_CARD.
        /// </summary>
        public void type_JOKER_CARD_Sync(bool marshal = true)
        {
            // Only the marshalled branch logs; the direct branch below skips the Info message.
            if (marshal == true)
            {
                Log.Info("Sending event type JOKER_CARD");
                ContextMarshaller.Marshal(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
            }
            else
            {
                // Sent on whatever thread called this method, with no marshalling through Game.
                _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
            }
        }

        /// <summary>
        /// Sends event type : PACK.
        /// </summary>
        public void type_PACK()
        {
            Log.Info("Sending event type PACK");
            ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")));
        }

        /// <summary>
        /// Sends event synchronously : type : PACK.
        /// </summary>
        public void type_PACK_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event type PACK");
                ContextMarshaller.Marshal(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")));
            }
            else
            {
                _type.StateMachine.SendEvent(new ParamEvent<string>("PACK"));
            }
        }

        /// <summary>
        /// Sends event forceWild : true.
        /// </summary>
        public void forceWild_true()
        {
            Log.Info("Sending event forceWild true");
            // The event payload is the string "true", not a boolean; the forceWild_false methods
            // send the string "false" in the same way.
            ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
        }

        /// <summary>
        /// Sends event synchronously : forceWild : true.
        /// </summary>
        public void forceWild_true_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event forceWild true");
                ContextMarshaller.Marshal(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
            }
            else
            {
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true"));
            }
        }

        /// <summary>
        /// Sends event forceWild : false.
        /// </summary>
        public void forceWild_false()
        {
            Log.Info("Sending event forceWild false");
            ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
        }

        /// <summary>
        /// Sends event synchronously : forceWild : false.
        /// </summary>
        public void forceWild_false_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event forceWild false");
                ContextMarshaller.Marshal(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
            }
            else
            {
                _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false"));
            }
        }

        /// <summary>
        /// Sends event rank : 3.
        /// </summary>
        public void rank_3()
        {
            Log.Info("Sending event rank 3");
            // Each rank method sends its digit as a string, so rank_3 sends "3" to the rank node's
            // state machine; the five rank methods differ only in that literal.
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }

        /// <summary>
        /// Sends event synchronously : rank : 3.
        /// </summary>
        public void rank_3_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event rank 3");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }

        /// <summary>
        /// Sends event rank : 2.
        /// </summary>
        public void rank_2()
        {
            Log.Info("Sending event rank 2");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }

        /// <summary>
        /// Sends event synchronously : rank : 2.
        /// </summary>
        public void rank_2_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event rank 2");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }

        /// <summary>
        /// Sends event rank : 5.
        /// </summary>
        public void rank_5()
        {
            Log.Info("Sending event rank 5");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
        }

        /// <summary>
        /// Sends event synchronously : rank : 5.
        /// </summary>
        public void rank_5_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event rank 5");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
            }
        }

        /// <summary>
        /// Sends event rank : 4.
        /// </summary>
        public void rank_4()
        {
            Log.Info("Sending event rank 4");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
        }

        /// <summary>
        /// Sends event synchronously : rank : 4.
        /// </summary>
        public void rank_4_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event rank 4");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
            }
        }

        /// <summary>
        /// Sends event rank : 1.
        /// </summary>
        public void rank_1()
        {
            Log.Info("Sending event rank 1");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
        }

        /// <summary>
        /// Sends event synchronously : rank : 1.
        /// </summary>
        public void rank_1_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event rank 1");
                ContextMarshaller.Marshal(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
            }
            else
            {
                _rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
        }

        #endregion // EventsDock methods
    }
}
