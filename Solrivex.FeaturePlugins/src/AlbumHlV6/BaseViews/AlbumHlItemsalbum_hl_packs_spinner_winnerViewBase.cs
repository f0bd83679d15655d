/*
 * Wraps a prebuilt scene subtree, exposes typed handles to named nodes inside it, and offers
 * one-line triggers for those nodes' state machines. The constructor adds the given root as a
 * child and copies its bounds. It then resolves "type" under the root, and packsCount, forceWild
 * and rank under "type", throwing if any of them is absent. Each event method sends a fixed string
 * event to one node's state machine in one of three ways: queued with
 * ContextMarshaller.MarshalAsync, passed to ContextMarshaller.Marshal, or sent directly on the
 * calling thread.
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
    /// contains base variables and base methods for the AlbumHLItemsalbum_hl_packs_spinner_winnerView 
    /// </summary>
    public class AlbumHlItemsalbum_hl_packs_spinner_winnerViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger shared by every instance and named after the class; it records the trace
        /// lines from construction and the lifecycle overrides, and the Info line written before
        /// each marshalled event.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlItemsalbum_hl_packs_spinner_winnerViewBase");

        protected Node _root;
        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Parent for the other lookups: packsCount, forceWild and rank are searched under this
        /// node rather than under the root, so in the scene they must sit beneath "type".
        /// </summary>
        protected Node _type;
        public Node Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Resolved with BitmapTextNode as the type argument; no method here changes it, and the
        /// property hands it to callers.
        /// </summary>
        protected BitmapTextNode _packsCount;
        public BitmapTextNode PacksCount
        {
            get { return _packsCount; }
        }

        /// <summary>
        /// Target of the forceWild_true and forceWild_false events.
        /// </summary>
        protected Node _forceWild;
        public Node ForceWild
        {
            get { return _forceWild; }
        }

        /// <summary>
        /// Receives the rank events, whose payloads are the strings "1" to "5".
        /// </summary>
        protected Node _rank;
        public Node Rank
        {
            get { return _rank; }
        }



        /// <summary>
        /// The base constructor reads root.Game and root.ContentManager, so a null root fails with
        /// a NullReferenceException before any other step. If a lookup later throws, the root has
        /// already been added as a child of this partly built node.
        /// </summary>
        public AlbumHlItemsalbum_hl_packs_spinner_winnerViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copied before the root is attached, so the wrapper reports the same bounding
            // rectangle as the content it holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Lookups run last, after the root is attached; a missing node throws out of the
            // constructor.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and defers to the base; no lookup or event send happens here.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// The resolved handles are not cleared here, so they still point at the subtree after
        /// deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        #region InitializeComponent
        /// <summary>
        /// The order is fixed: "type" comes first from the root, and each other name is then
        /// searched from _type. A missing "type" therefore stops the method before the dependent
        /// searches run. The first missing name throws a ViewVerificationException that names the
        /// field, and the fields after it stay null.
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
        /// Queues the "JOKER_CARD" event for _type with MarshalAsync and returns at once. The
        /// delegate reads the _type field when it runs, and the log line is written when the event
        /// is queued, not when it is delivered.
        /// </summary>
        public void type_JOKER_CARD()
        {
	        Log.Info("Sending event type JOKER_CARD");
	        ContextMarshaller.MarshalAsync(Game, delegate { _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")); });
        }
        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal instead
        /// of MarshalAsync. With false, it skips both the marshaller and the log line and calls
        /// SendEvent directly on the calling thread.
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
        /// Same pattern with "PACK"; JOKER_CARD and PACK go to the same state machine on _type.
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
        /// The payload is the lowercase string "true", not a bool value.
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
        /// The payload is the string "false"; it goes to the same _forceWild state machine as
        /// "true".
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
        /// Each rank has its own method pair sending the digit as a string. Only the ranks 1 to 5
        /// have methods, declared in the order 3, 2, 5, 4, 1.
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
        /// For example, rank_1_Sync(false) sends "1" directly to _rank.StateMachine and writes no
        /// Info entry.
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
