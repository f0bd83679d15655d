/*
 * Wraps a node tree in a Node subclass that checks for its type, forceWild and rank parts, exposes
 * them, and drives their state machines. It has no text parts, buttons or events. The constructor
 * copies the root's bounds, adds the root as a child, and then runs InitializeComponent.
 * InitializeComponent finds each part by breadth-first search by name and throws
 * ViewVerificationException at the first one missing. forceWild and rank are searched from the
 * type node, not from the root. Each state method sends one fixed string event through
 * ContextMarshaller.MarshalAsync or Marshal, or sends it directly when a _Sync method gets marshal
 * false.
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
    /// Callers reach the three parts through the properties, which are filled by
    /// InitializeComponent during construction.
    /// </summary>
    public class AlbumHlItemsalbum_hl_packs_endlessOfferViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances. It traces lifecycle steps and logs each
        /// marshalled state event at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AlbumHlItemsalbum_hl_packs_endlessOfferViewBase>();
        
        
        /// <summary>
        /// The tree given to the constructor. It is used as the search start and also attached as
        /// this node's child.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Searched from _root. It is then the starting point for the forceWild and rank lookups.
        /// </summary>
        protected Node _type;
        /// <summary>
        /// Found by searching from _type rather than from _root.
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
        /// See the <see cref="ForceWild" /> property.
        /// </summary>
        public Node ForceWild { get => _forceWild; }
        
        /// <summary>
        /// See the <see cref="Rank" /> property.
        /// </summary>
        public Node Rank { get => _rank; }
        
        /// <summary>
        /// Copies the bounds and attaches the root before verifying the parts. A missing part
        /// therefore throws ViewVerificationException out of the constructor with the root already
        /// attached.
        /// </summary>
        public AlbumHlItemsalbum_hl_packs_endlessOfferViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Gives the wrapper the same bounding rectangle as the tree it contains.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        
        /// <summary>
        /// Adds only a trace line before the base deinitialization.
        /// </summary>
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
            _forceWild = _type.BfSearch<Node>("forceWild");
            if (_forceWild == null) throw new ViewVerificationException("Can not find field _forceWild");
            _rank = _type.BfSearch<Node>("rank");
            if (_rank == null) throw new ViewVerificationException("Can not find field _rank");
        }
        #endregion

        #region State Activation

        /// <summary>
        /// Hands a lambda that sends "JOKER_CARD" to _type's state machine, together with Game, to
        /// ContextMarshaller.MarshalAsync. The method itself does not wait for it.
        /// </summary>
        public void type_JOKER_CARD()
        {
            Log.Info("Sending event type JOKER_CARD");
            ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
        }
        
        /// <summary>
        /// When marshal is true (the default), it logs and goes through ContextMarshaller.Marshal.
        /// When false, it sends on the calling thread with no log line. Every _Sync method here
        /// uses this same split.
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
        /// JOKER_CARD and PACK are the only two events sent to the type state machine.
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
        /// forceWild gets the strings "true" and "false" as ParamEvent&lt;string&gt;, like every
        /// other event in this class.
        /// </summary>
        public void forceWild_true()
        {
            Log.Info("Sending event forceWild true");
            ContextMarshaller.MarshalAsync(Game, () => _forceWild.StateMachine.SendEvent(new ParamEvent<string>("true")));
        }
        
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
        /// Ranks "1" to "5" each get a fixed-string method pair, declared in the order 3, 2, 5, 4,
        /// 1. There is no method that takes a rank as a number.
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
        /// As in the other rank methods, marshal false sends "1" straight to _rank and writes no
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
