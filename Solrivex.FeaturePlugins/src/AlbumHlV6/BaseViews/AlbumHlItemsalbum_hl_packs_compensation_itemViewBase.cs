/*
 * Wraps a node tree in a Node subclass that checks for its type, packsCount, forceWild and rank
 * parts, exposes them, and switches their states. It has no buttons or events. The constructor
 * copies the root's bounds, adds the root as a child, and then runs InitializeComponent.
 * InitializeComponent finds each part by breadth-first search by name and throws
 * ViewVerificationException at the first one missing. Every part except type is searched from the
 * type node rather than from the root. Each state method sends one fixed string event to a part's
 * state machine, through ContextMarshaller.MarshalAsync or Marshal, or directly when a _Sync
 * method gets marshal false.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using MetroLog;
using Pulse.Scene;
using Pulse.Graphics;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// Callers read the parts through the properties, which return the fields that
    /// InitializeComponent fills in during construction.
    /// </summary>
    public class AlbumHlItemsalbum_hl_packs_compensation_itemViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances. It writes Trace lines for lifecycle steps and
        /// Info lines for each marshalled event.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AlbumHlItemsalbum_hl_packs_compensation_itemViewBase>();
        
        
        /// <summary>
        /// The tree passed to the constructor. It is kept as the search start and is also attached
        /// as this node's child.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The only part searched from _root. The other three are searched from this node.
        /// </summary>
        protected Node _type;
        /// <summary>
        /// This class exposes the node but never writes its text.
        /// </summary>
        protected BitmapTextNode _packsCount;
        /// <summary>
        /// Searched from _type here, so the lookup looks for it from the type node, not from the
        /// root.
        /// </summary>
        protected Node _forceWild;
        protected Node _rank;
        
        /// <summary>
        /// See the <see cref="SceneRoot" /> property.
        /// </summary>
        public Node SceneRoot { get => _root; }
        
        /// <summary>
        /// See the <see cref="Type" /> property.
        /// </summary>
        public Node Type { get => _type; }
        
        /// <summary>
        /// See the <see cref="PacksCount" /> property.
        /// </summary>
        public BitmapTextNode PacksCount { get => _packsCount; }
        
        /// <summary>
        /// See the <see cref="ForceWild" /> property.
        /// </summary>
        public Node ForceWild { get => _forceWild; }
        
        /// <summary>
        /// See the <see cref="Rank" /> property.
        /// </summary>
        public Node Rank { get => _rank; }
        
        /// <summary>
        /// Runs in a fixed order: copy the bounds, attach the root, then verify. If a part is
        /// missing, the exception leaves the constructor after the root is already attached as a
        /// child.
        /// </summary>
        public AlbumHlItemsalbum_hl_packs_compensation_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds so the wrapper covers the same rectangle as the tree it
            // holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace line; the base Node does the actual work.
        /// </summary>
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
        
        #region Property Verification

        /// <summary>
        /// Initializes and verifies all the properties declared in the corresponding
        /// Kinetic Scene Composer file.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _type = _root.BfSearch<Node>("type");
            if (_type == null) throw new ViewVerificationException("Can not find field _type");
            _packsCount = _type.BfSearch<BitmapTextNode>("packsCount");
            if (_packsCount == null) throw new ViewVerificationException("Can not find field _packsCount");
            _forceWild = _type.BfSearch<Node>("forceWild");
            if (_forceWild == null) throw new ViewVerificationException("Can not find field _forceWild");
            _rank = _type.BfSearch<Node>("rank");
            if (_rank == null) throw new ViewVerificationException("Can not find field _rank");
        }
        #endregion

        #region State Activation

        /// <summary>
        /// Passes a lambda that sends "JOKER_CARD" to the type state machine, together with Game,
        /// to ContextMarshaller.MarshalAsync. The method returns without waiting on it.
        /// </summary>
        public void type_JOKER_CARD()
        {
            Log.Info("Sending event type JOKER_CARD");
            ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
        }
        
        /// <summary>
        /// marshal true (the default) logs and sends through ContextMarshaller.Marshal. marshal
        /// false calls SendEvent directly on the calling thread with no log line. All _Sync methods
        /// in this class share this pattern.
        /// </summary>
        public void type_JOKER_CARD_Sync(bool marshal = true)
        {
            if (marshal == true)
            {
                Log.Info("Sending event type JOKER_CARD");
                ContextMarshaller.Marshal(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
            }
            else
            {
                _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD"));
            }
        }
        
        /// <summary>
        /// PACK and JOKER_CARD are the two events this class can send to the type state machine.
        /// </summary>
        public void type_PACK()
        {
            Log.Info("Sending event type PACK");
            ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("PACK")));
        }
        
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
        /// "true" and "false" go to the forceWild state machine as ParamEvent&lt;string&gt;
        /// strings, not as bool values.
        /// </summary>
        public void forceWild_true()
        {
            Log.Info("Sending event forceWild true");
            ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
        }
        
        /// <summary>
        /// Same marshal switch as type_JOKER_CARD_Sync, aimed at _forceWild.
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
        
        public void forceWild_false()
        {
            Log.Info("Sending event forceWild false");
            ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("false")));
        }
        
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
        /// Each rank value from "1" to "5" has a method pair, declared in the order 3, 2, 5, 4, 1.
        /// Each method sends its fixed string to _rank, and no method accepts an arbitrary rank.
        /// </summary>
        public void rank_3()
        {
            Log.Info("Sending event rank 3");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }
        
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
        
        public void rank_2()
        {
            Log.Info("Sending event rank 2");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }
        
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
        
        public void rank_5()
        {
            Log.Info("Sending event rank 5");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("5")));
        }
        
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
        
        public void rank_4()
        {
            Log.Info("Sending event rank 4");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("4")));
        }
        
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
        
        public void rank_1()
        {
            Log.Info("Sending event rank 1");
            ContextMarshaller.MarshalAsync(Game, () => _rank.StateMachine.SendEvent(new ParamEvent<string>("1")));
        }
        
        /// <summary>
        /// Like the other rank methods, the unmarshalled branch sends "1" directly and skips the
        /// log line.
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
        #endregion
    }
}
