/*
 * Wraps a node tree built elsewhere in a Node subclass that exposes its named parts, switches
 * their visual states and passes on button clicks. The constructor copies the root's bounds, adds
 * the root as a child, and then runs InitializeComponent. InitializeComponent finds each part by a
 * breadth-first search by name and throws ViewVerificationException at the first part it cannot
 * find. Each state method sends a fixed string event to the state machine of the type, rank or
 * forceWild node, through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or
 * directly. Clicks on OkBtn and InfoBtn reach the public events through virtual handlers, and
 * Dispose detaches those handlers from the buttons.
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
    /// Subclasses can override OnOkBtnClicked and OnInfoBtnClicked to react to clicks. Callers
    /// reach the parts through the properties, which return the fields that InitializeComponent
    /// fills in during construction.
    /// </summary>
    public class AlbumHlItemsalbum_hl_packs_compensation_inboxViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances. Trace lines mark lifecycle calls, and Info lines
        /// mark each click and each state event sent through the marshaller.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AlbumHlItemsalbum_hl_packs_compensation_inboxViewBase>();
        
        
        /// <summary>
        /// The tree passed to the constructor. It is both the starting point for every search and a
        /// child of this node.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found from _root. _packsCount and _rank are then searched from this node rather than
        /// from _root.
        /// </summary>
        protected Node _type;
        /// <summary>
        /// This class only exposes the pack count text node and never sets its text.
        /// </summary>
        protected BitmapTextNode _packsCount;
        protected Node _rank;
        /// <summary>
        /// Its Clicked event is wired to OnOkBtnClicked in InitializeComponent and unwired in
        /// Dispose.
        /// </summary>
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;
        /// <summary>
        /// Searched from _root, unlike _packsCount and _rank, which are searched from _type.
        /// </summary>
        protected Node _forceWild;
        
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
        /// See the <see cref="Rank" /> property.
        /// </summary>
        public Node Rank { get => _rank; }
        
        /// <summary>
        /// See the <see cref="OkBtn" /> property.
        /// </summary>
        public ButtonNode OkBtn { get => _okBtn; }
        
        /// <summary>
        /// See the <see cref="InfoBtn" /> property.
        /// </summary>
        public ButtonNode InfoBtn { get => _infoBtn; }
        
        /// <summary>
        /// See the <see cref="ForceWild" /> property.
        /// </summary>
        public Node ForceWild { get => _forceWild; }
        
        /// <summary>
        /// Raised with no arguments by OnOkBtnClicked. InfoBtnClicked is raised the same way by
        /// OnInfoBtnClicked.
        /// </summary>
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        
        /// <summary>
        /// The base Node gets the root's Game and ContentManager, so the wrapper and its child
        /// share them. The bounds are copied and the root attached before the lookups run. As a
        /// result, a failed lookup throws ViewVerificationException out of the constructor after
        /// the root has already been added as a child.
        /// </summary>
        public AlbumHlItemsalbum_hl_packs_compensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounding rectangle so this wrapper covers the same area as the
            // tree it holds.
            BoundingRect = root.BoundingRect;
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
            _rank = _type.BfSearch<Node>("rank");
            if (_rank == null) throw new ViewVerificationException("Can not find field _rank");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _forceWild = _root.BfSearch<Node>("forceWild");
            if (_forceWild == null) throw new ViewVerificationException("Can not find field _forceWild");
            
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        #endregion

        #region State Activation

        /// <summary>
        /// Sends "JOKER_CARD" to the type state machine by passing a lambda and Game to
        /// ContextMarshaller.MarshalAsync. The lambda captures this, and nothing in this method
        /// waits for the send to finish.
        /// </summary>
        public void type_JOKER_CARD()
        {
            Log.Info("Sending event type JOKER_CARD");
            ContextMarshaller.MarshalAsync(Game, () => _type.StateMachine.SendEvent(new ParamEvent<string>("JOKER_CARD")));
        }
        
        /// <summary>
        /// With marshal true (the default), it logs and sends through ContextMarshaller.Marshal.
        /// With false, it calls SendEvent directly on the calling thread and writes no log line.
        /// Every _Sync method below follows this same pattern.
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
        /// JOKER_CARD and PACK are the only two events this class sends to the type state machine.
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
        /// The rank methods send the fixed strings "1" to "5" to the rank state machine, one pair
        /// of methods per value, declared in the order 3, 2, 5, 4, 1. No method takes a rank
        /// number, so no other value can be sent from here.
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
        
        /// <summary>
        /// The forceWild events are the strings "true" and "false", sent as
        /// ParamEvent&lt;string&gt; like every other event, not as bool values.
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
        #endregion

        #region Event handling

        /// <summary>
        /// Subscribed to _okBtn.Clicked in InitializeComponent. An override that does not call base
        /// stops OkBtnClicked from being raised.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            
            // The null check avoids a NullReferenceException when no handler is subscribed.
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
        
        #endregion

        #region Disposal

        /// <summary>
        /// Detaches both click handlers whatever the value of disposing, then defers to the base.
        /// Without this, the buttons' Clicked events would keep a reference to this view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
                if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
                if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            
            base.Dispose(disposing);
        }
        #endregion
    }
}
