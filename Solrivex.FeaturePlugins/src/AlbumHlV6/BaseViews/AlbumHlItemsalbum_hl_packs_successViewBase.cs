/*
 * Holds a scene subtree as a child and looks up the nodes "type", packsCount, forceWild and rank,
 * giving callers typed access to them. Every event method posts one fixed string to the state
 * machine of "type", forceWild or rank. The posting is done by ContextMarshaller.MarshalAsync, by
 * ContextMarshaller.Marshal, or by a direct SendEvent call. Construction must finish without an
 * exception before any event method can reach a resolved node.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Scene;

using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// contains base variables and base methods for the AlbumHLItemsalbum_hl_packs_successView 
    /// </summary>
    public class AlbumHlItemsalbum_hl_packs_successViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// A static logger named after this class, shared across instances. It writes Trace for
        /// construction and lifecycle, and Info before each marshalled send.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_successViewBase");

        protected Node _root;
        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Lookup anchor for the three remaining nodes, which are found by searching from here and
        /// not from the root.
        /// </summary>
        protected Node _type;
        public Node Type
        {
            get { return _type; }
        }

        /// <summary>
        /// The only handle resolved as a BitmapTextNode. The event methods never touch it, and
        /// callers reach it through PacksCount.
        /// </summary>
        protected BitmapTextNode _packsCount;
        public BitmapTextNode PacksCount
        {
            get { return _packsCount; }
        }

        /// <summary>
        /// The node whose state machine receives the "true" and "false" events.
        /// </summary>
        protected Node _forceWild;
        public Node ForceWild
        {
            get { return _forceWild; }
        }

        /// <summary>
        /// The node whose state machine receives the events "1" through "5".
        /// </summary>
        protected Node _rank;
        public Node Rank
        {
            get { return _rank; }
        }



        /// <summary>
        /// A null root throws a NullReferenceException in the base constructor call, because
        /// root.Game is read there.
        /// </summary>
        public AlbumHlItemsalbum_hl_packs_successViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are taken from the root at this point, before it is attached and before
            // any lookup.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Runs after AddChild, so a ViewVerificationException from here leaves the root
            // already attached to this node.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds a trace line and calls the base; the handles were already resolved in the
        /// constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Adds a trace line and calls the base; the resolved fields stay assigned.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        #region InitializeComponent
        /// <summary>
        /// Searches only for "type" from the root, then searches from _type for each child name.
        /// The null checks run in declaration order, so when two nodes are missing the exception
        /// names the earlier one. The fields after it stay null.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;

            _type = _root.BfSearch<Node>("type");
            if (_type == null)
                throw new ViewVerificationException("Can not find field _type");

            _packsCount = _type.BfSearch<BitmapTextNode>("packsCount");
            if (_packsCount == null)
                throw new ViewVerificationException("Can not find field _packsCount");

            _forceWild = _type.BfSearch<Node>("forceWild");
            if (_forceWild == null)
                throw new ViewVerificationException("Can not find field _forceWild");

            _rank = _type.BfSearch<Node>("rank");
            if (_rank == null)
                throw new ViewVerificationException("Can not find field _rank");
        }
        #endregion


        #region StateMachineEvents

        /// <summary>
        /// Fire-and-forget: MarshalAsync queues the delegate on Game, and the delegate reads _type
        /// only when it executes.
        /// </summary>
        public void type_JOKER_CARD()
        {
	        Log.Info("Sending event type JOKER_CARD");
	        ContextMarshaller.MarshalAsync(Game, delegate { _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")); });
        }
        /// <summary>
        /// The default of true routes through ContextMarshaller.Marshal. Passing false bypasses the
        /// marshaller and sends from the calling thread, without a log line.
        /// </summary>
        public void type_JOKER_CARD_Sync(bool marshal = true)
        {
	        if (marshal)
	        {
		        Log.Info("Sending event type JOKER_CARD");
		        ContextMarshaller.Marshal(Game, delegate { _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")); });
	        }
	        else
	        {
		        _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
	        }
        }

        /// <summary>
        /// Sends "PACK" to the same _type state machine that handles "JOKER_CARD".
        /// </summary>
        public void type_PACK()
        {
	        Log.Info("Sending event type PACK");
	        ContextMarshaller.MarshalAsync(Game, delegate { _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")); });
        }
        public void type_PACK_Sync(bool marshal = true)
        {
	        if (marshal)
	        {
		        Log.Info("Sending event type PACK");
		        ContextMarshaller.Marshal(Game, delegate { _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")); });
	        }
	        else
	        {
		        _type.StateMachine.SendEvent(new ParamEvent<string>("PACK"));
	        }
        }

        /// <summary>
        /// The event carries the text "true", so the state machine matches on the string, not on a
        /// boolean.
        /// </summary>
        public void forceWild_true()
        {
	        Log.Info("Sending event forceWild true");
	        ContextMarshaller.MarshalAsync(Game, delegate { _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")); });
        }
        public void forceWild_true_Sync(bool marshal = true)
        {
	        if (marshal)
	        {
		        Log.Info("Sending event forceWild true");
		        ContextMarshaller.Marshal(Game, delegate { _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")); });
	        }
	        else
	        {
		        _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true"));
	        }
        }

        /// <summary>
        /// Counterpart of forceWild_true that sends the text "false" to the same node.
        /// </summary>
        public void forceWild_false()
        {
	        Log.Info("Sending event forceWild false");
	        ContextMarshaller.MarshalAsync(Game, delegate { _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")); });
        }
        public void forceWild_false_Sync(bool marshal = true)
        {
	        if (marshal)
	        {
		        Log.Info("Sending event forceWild false");
		        ContextMarshaller.Marshal(Game, delegate { _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")); });
	        }
	        else
	        {
		        _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false"));
	        }
        }

        /// <summary>
        /// The rank digit is baked into each method name and payload. This class defines ranks 1
        /// through 5 only, in the order 3, 2, 5, 4, 1.
        /// </summary>
        public void rank_3()
        {
	        Log.Info("Sending event rank 3");
	        ContextMarshaller.MarshalAsync(Game, delegate { _rank.StateMachine.SendEvent(new ParamEvent<string>("3")); });
        }
        public void rank_3_Sync(bool marshal = true)
        {
	        if (marshal)
	        {
		        Log.Info("Sending event rank 3");
		        ContextMarshaller.Marshal(Game, delegate { _rank.StateMachine.SendEvent(new ParamEvent<string>("3")); });
	        }
	        else
	        {
		        _rank.StateMachine.SendEvent(new ParamEvent<string>("3"));
	        }
        }

        public void rank_2()
        {
	        Log.Info("Sending event rank 2");
	        ContextMarshaller.MarshalAsync(Game, delegate { _rank.StateMachine.SendEvent(new ParamEvent<string>("2")); });
        }
        public void rank_2_Sync(bool marshal = true)
        {
	        if (marshal)
	        {
		        Log.Info("Sending event rank 2");
		        ContextMarshaller.Marshal(Game, delegate { _rank.StateMachine.SendEvent(new ParamEvent<string>("2")); });
	        }
	        else
	        {
		        _rank.StateMachine.SendEvent(new ParamEvent<string>("2"));
	        }
        }

        public void rank_5()
        {
	        Log.Info("Sending event rank 5");
	        ContextMarshaller.MarshalAsync(Game, delegate { _rank.StateMachine.SendEvent(new ParamEvent<string>("5")); });
        }
        public void rank_5_Sync(bool marshal = true)
        {
	        if (marshal)
	        {
		        Log.Info("Sending event rank 5");
		        ContextMarshaller.Marshal(Game, delegate { _rank.StateMachine.SendEvent(new ParamEvent<string>("5")); });
	        }
	        else
	        {
		        _rank.StateMachine.SendEvent(new ParamEvent<string>("5"));
	        }
        }

        public void rank_4()
        {
	        Log.Info("Sending event rank 4");
	        ContextMarshaller.MarshalAsync(Game, delegate { _rank.StateMachine.SendEvent(new ParamEvent<string>("4")); });
        }
        public void rank_4_Sync(bool marshal = true)
        {
	        if (marshal)
	        {
		        Log.Info("Sending event rank 4");
		        ContextMarshaller.Marshal(Game, delegate { _rank.StateMachine.SendEvent(new ParamEvent<string>("4")); });
	        }
	        else
	        {
		        _rank.StateMachine.SendEvent(new ParamEvent<string>("4"));
	        }
        }

        public void rank_1()
        {
	        Log.Info("Sending event rank 1");
	        ContextMarshaller.MarshalAsync(Game, delegate { _rank.StateMachine.SendEvent(new ParamEvent<string>("1")); });
        }
        /// <summary>
        /// As an example, rank_1_Sync() logs "Sending event rank 1" and passes the send to Marshal,
        /// while rank_1_Sync(false) calls SendEvent directly and logs nothing.
        /// </summary>
        public void rank_1_Sync(bool marshal = true)
        {
	        if (marshal)
	        {
		        Log.Info("Sending event rank 1");
		        ContextMarshaller.Marshal(Game, delegate { _rank.StateMachine.SendEvent(new ParamEvent<string>("1")); });
	        }
	        else
	        {
		        _rank.StateMachine.SendEvent(new ParamEvent<string>("1"));
	        }
        }
        #endregion
    }
}
