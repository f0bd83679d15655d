/*
 * Wraps a loaded scene tree in a view, finds a fixed set of named child nodes in it, and exposes
 * them through read-only properties. The constructor attaches the given root as a child and then
 * resolves every node, each search starting from the node found one level up. If any name is
 * missing, construction stops with a ViewVerificationException. Public methods send string-named
 * events to the state machines of the Modes node, the roundActiveStates node and the four prize
 * controller nodes, either through ContextMarshaller or directly. Clicks on the close button are
 * relayed as the closeBtnClicked event until Dispose unsubscribes.
 */
using System;
using System.Runtime.CompilerServices;
using MetroLog;
using MetroLog.Targets;
using Pulse;
using Pulse.Scene;
using Event = Pulse.Events.Event;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    /// <summary>
    /// Base view for the rounds map popup. Every node field is assigned once, in
    /// InitializeComponent, during construction, so the properties are non-null on any instance
    /// that finished constructing. The event-sending methods come in pairs: one uses
    /// ContextMarshaller.MarshalAsync, and one uses ContextMarshaller.Marshal or, when asked, calls
    /// the state machine directly.
    /// </summary>
    public class ValdariaPopupsRoundsMapViewBase : Node
    {
    //Public event declarations
    
        public event Action closeBtnClicked;
    
    
    // Private fields
        protected Node _root;
        /// <summary>
        /// The fields mirror the node hierarchy. Modes sits under the root; closeBtn and
        /// roundActiveStates sit under Modes. The prize controllers sit under roundActiveStates.
        /// </summary>
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected Node _roundActiveStates;
        /// <summary>
        /// Each prize controller N has five child fields. itemFieldSize, prizeTxt and bgFieldSize
        /// are found under prizeController_N. amount and boosterHolder are found under that
        /// controller's itemFieldSize.
        /// </summary>
        protected Node _prizeController_4;
        protected Node _prizeController_4itemFieldSize;
        protected BitmapTextNode _prizeController_4itemFieldSizeamount;
        protected Node _prizeController_4itemFieldSizeboosterHolder;
        protected BitmapTextNode _prizeController_4prizeTxt;
        protected Node _prizeController_4bgFieldSize;
        protected Node _prizeController_2;
        protected Node _prizeController_2itemFieldSize;
        protected BitmapTextNode _prizeController_2itemFieldSizeamount;
        protected Node _prizeController_2itemFieldSizeboosterHolder;
        protected BitmapTextNode _prizeController_2prizeTxt;
        protected Node _prizeController_2bgFieldSize;
        protected Node _prizeController_3;
        protected Node _prizeController_3itemFieldSize;
        protected BitmapTextNode _prizeController_3itemFieldSizeamount;
        protected Node _prizeController_3itemFieldSizeboosterHolder;
        protected BitmapTextNode _prizeController_3prizeTxt;
        protected Node _prizeController_3bgFieldSize;
        protected Node _prizeController_1;
        protected Node _prizeController_1itemFieldSize;
        protected BitmapTextNode _prizeController_1itemFieldSizeamount;
        protected Node _prizeController_1itemFieldSizeboosterHolder;
        protected BitmapTextNode _prizeController_1prizeTxt;
        protected Node _prizeController_1bgFieldSize;


    // Public members
        public Node SceneRoot
        {
            // Returns the node passed to the constructor, which is also this view's child.
            get
            {
                return _root;
            }
        }
        
        public Node Modes
        {
            get { return _modes; }
        }
        
        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }
        
        public Node RoundActiveStates
        {
            get { return _roundActiveStates; }
        }
        
        /// <summary>
        /// The prize controller properties hand out the same node instances the view holds. Changes
        /// made through them act on the live scene.
        /// </summary>
        public Node PrizeController_4
        {
            get { return _prizeController_4; }
        }
        
        public Node PrizeController_4itemFieldSize
        {
            get { return _prizeController_4itemFieldSize; }
        }
        
        public BitmapTextNode PrizeController_4itemFieldSizeamount
        {
            get { return _prizeController_4itemFieldSizeamount; }
        }
        
        public Node PrizeController_4itemFieldSizeboosterHolder
        {
            get { return _prizeController_4itemFieldSizeboosterHolder; }
        }
        
        public BitmapTextNode PrizeController_4prizeTxt
        {
            get { return _prizeController_4prizeTxt; }
        }
        
        public Node PrizeController_4bgFieldSize
        {
            get { return _prizeController_4bgFieldSize; }
        }
        
        public Node PrizeController_2
        {
            get { return _prizeController_2; }
        }
        
        public Node PrizeController_2itemFieldSize
        {
            get { return _prizeController_2itemFieldSize; }
        }
        
        public BitmapTextNode PrizeController_2itemFieldSizeamount
        {
            get { return _prizeController_2itemFieldSizeamount; }
        }
        
        public Node PrizeController_2itemFieldSizeboosterHolder
        {
            get { return _prizeController_2itemFieldSizeboosterHolder; }
        }
        
        public BitmapTextNode PrizeController_2prizeTxt
        {
            get { return _prizeController_2prizeTxt; }
        }
        
        public Node PrizeController_2bgFieldSize
        {
            get { return _prizeController_2bgFieldSize; }
        }
        
        public Node PrizeController_3
        {
            get { return _prizeController_3; }
        }
        
        public Node PrizeController_3itemFieldSize
        {
            get { return _prizeController_3itemFieldSize; }
        }
        
        public BitmapTextNode PrizeController_3itemFieldSizeamount
        {
            get { return _prizeController_3itemFieldSizeamount; }
        }
        
        public Node PrizeController_3itemFieldSizeboosterHolder
        {
            get { return _prizeController_3itemFieldSizeboosterHolder; }
        }
        
        public BitmapTextNode PrizeController_3prizeTxt
        {
            get { return _prizeController_3prizeTxt; }
        }
        
        public Node PrizeController_3bgFieldSize
        {
            get { return _prizeController_3bgFieldSize; }
        }
        
        public Node PrizeController_1
        {
            get { return _prizeController_1; }
        }
        
        public Node PrizeController_1itemFieldSize
        {
            get { return _prizeController_1itemFieldSize; }
        }
        
        public BitmapTextNode PrizeController_1itemFieldSizeamount
        {
            get { return _prizeController_1itemFieldSizeamount; }
        }
        
        public Node PrizeController_1itemFieldSizeboosterHolder
        {
            get { return _prizeController_1itemFieldSizeboosterHolder; }
        }
        
        public BitmapTextNode PrizeController_1prizeTxt
        {
            get { return _prizeController_1prizeTxt; }
        }
        
        public Node PrizeController_1bgFieldSize
        {
            get { return _prizeController_1bgFieldSize; }
        }
        
    //Constructor and initialize methods

        public ValdariaPopupsRoundsMapViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // The order matters. The base constructor takes Game and ContentManager from the root.
            // The bounds are copied before the root is attached. InitializeComponent runs last, so
            // a missing node throws after the root is already a child of this view.
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            InitializeComponent(root);
        }
    
        /// <summary>
        /// Only logs and defers to the base. An override in a subclass should still call
        /// base.OnInitialize to keep the base behaviour.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
    
        /// <summary>
        /// Only logs and defers to the base, like OnInitialize. An override in a subclass should
        /// still call base.OnDeinitialize.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
    
        /// <summary>
        /// Resolves the nodes top-down, each search scoped to the parent found just before. Modes
        /// is searched from root; closeBtn and roundActiveStates from Modes. The controllers are
        /// searched from roundActiveStates in the order 4, 2, 3, 1, and each controller's children
        /// from that controller. Because of this scoping, the repeated names itemFieldSize, amount,
        /// boosterHolder, prizeTxt and bgFieldSize resolve to a different node for each controller.
        /// The first null result throws with the field's name, and the fields after it stay
        /// unassigned. The Clicked handler is attached only after every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if(_closeBtn == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _roundActiveStates = _modes.BfSearch<Node>("roundActiveStates");
            if(_roundActiveStates == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _roundActiveStates");
            _prizeController_4 = _roundActiveStates.BfSearch<Node>("prizeController_4");
            if(_prizeController_4 == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_4");
            _prizeController_4itemFieldSize = _prizeController_4.BfSearch<Node>("itemFieldSize");
            if(_prizeController_4itemFieldSize == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_4itemFieldSize");
            _prizeController_4itemFieldSizeamount = _prizeController_4itemFieldSize.BfSearch<BitmapTextNode>("amount");
            if(_prizeController_4itemFieldSizeamount == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_4itemFieldSizeamount");
            _prizeController_4itemFieldSizeboosterHolder = _prizeController_4itemFieldSize.BfSearch<Node>("boosterHolder");
            if(_prizeController_4itemFieldSizeboosterHolder == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_4itemFieldSizeboosterHolder");
            _prizeController_4prizeTxt = _prizeController_4.BfSearch<BitmapTextNode>("prizeTxt");
            if(_prizeController_4prizeTxt == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_4prizeTxt");
            _prizeController_4bgFieldSize = _prizeController_4.BfSearch<Node>("bgFieldSize");
            if(_prizeController_4bgFieldSize == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_4bgFieldSize");
            _prizeController_2 = _roundActiveStates.BfSearch<Node>("prizeController_2");
            if(_prizeController_2 == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_2");
            _prizeController_2itemFieldSize = _prizeController_2.BfSearch<Node>("itemFieldSize");
            if(_prizeController_2itemFieldSize == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_2itemFieldSize");
            _prizeController_2itemFieldSizeamount = _prizeController_2itemFieldSize.BfSearch<BitmapTextNode>("amount");
            if(_prizeController_2itemFieldSizeamount == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_2itemFieldSizeamount");
            _prizeController_2itemFieldSizeboosterHolder = _prizeController_2itemFieldSize.BfSearch<Node>("boosterHolder");
            if(_prizeController_2itemFieldSizeboosterHolder == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_2itemFieldSizeboosterHolder");
            _prizeController_2prizeTxt = _prizeController_2.BfSearch<BitmapTextNode>("prizeTxt");
            if(_prizeController_2prizeTxt == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_2prizeTxt");
            _prizeController_2bgFieldSize = _prizeController_2.BfSearch<Node>("bgFieldSize");
            if(_prizeController_2bgFieldSize == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_2bgFieldSize");
            _prizeController_3 = _roundActiveStates.BfSearch<Node>("prizeController_3");
            if(_prizeController_3 == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_3");
            _prizeController_3itemFieldSize = _prizeController_3.BfSearch<Node>("itemFieldSize");
            if(_prizeController_3itemFieldSize == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_3itemFieldSize");
            _prizeController_3itemFieldSizeamount = _prizeController_3itemFieldSize.BfSearch<BitmapTextNode>("amount");
            if(_prizeController_3itemFieldSizeamount == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_3itemFieldSizeamount");
            _prizeController_3itemFieldSizeboosterHolder = _prizeController_3itemFieldSize.BfSearch<Node>("boosterHolder");
            if(_prizeController_3itemFieldSizeboosterHolder == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_3itemFieldSizeboosterHolder");
            _prizeController_3prizeTxt = _prizeController_3.BfSearch<BitmapTextNode>("prizeTxt");
            if(_prizeController_3prizeTxt == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_3prizeTxt");
            _prizeController_3bgFieldSize = _prizeController_3.BfSearch<Node>("bgFieldSize");
            if(_prizeController_3bgFieldSize == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_3bgFieldSize");
            _prizeController_1 = _roundActiveStates.BfSearch<Node>("prizeController_1");
            if(_prizeController_1 == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_1");
            _prizeController_1itemFieldSize = _prizeController_1.BfSearch<Node>("itemFieldSize");
            if(_prizeController_1itemFieldSize == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_1itemFieldSize");
            _prizeController_1itemFieldSizeamount = _prizeController_1itemFieldSize.BfSearch<BitmapTextNode>("amount");
            if(_prizeController_1itemFieldSizeamount == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_1itemFieldSizeamount");
            _prizeController_1itemFieldSizeboosterHolder = _prizeController_1itemFieldSize.BfSearch<Node>("boosterHolder");
            if(_prizeController_1itemFieldSizeboosterHolder == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_1itemFieldSizeboosterHolder");
            _prizeController_1prizeTxt = _prizeController_1.BfSearch<BitmapTextNode>("prizeTxt");
            if(_prizeController_1prizeTxt == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_1prizeTxt");
            _prizeController_1bgFieldSize = _prizeController_1.BfSearch<Node>("bgFieldSize");
            if(_prizeController_1bgFieldSize == null)            
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeController_1bgFieldSize");

            _closeBtn.Clicked += OncloseBtnClicked;
        }
    
        /// <summary>
        /// Sends "hide" to the Modes state machine through ContextMarshaller.MarshalAsync with
        /// Game. The log line is written before the send is handed off. A new ParamEvent is built
        /// inside the lambda each time it runs.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }
        
        /// <summary>
        /// With marshal true (the default), logs and routes the send through
        /// ContextMarshaller.Marshal with Game. With false, it writes no log line and calls
        /// SendEvent on the calling thread before returning.
        /// </summary>
        public void Modes_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
            
        }
        
        /// <summary>
        /// Same path as Modes_hide, but with the "show" event name.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
        }
        
        /// <summary>
        /// Same as Modes_hide_Sync, with "show". Passing false skips both logging and the
        /// marshaller.
        /// </summary>
        public void Modes_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
            
        }
        
        /// <summary>
        /// The roundActiveStates machine takes five event names: round_1 to round_4 and
        /// round_empty. This one sends "round_2" through MarshalAsync.
        /// </summary>
        public void roundActiveStates_round_2()
        {
            Log.Info("Sending event roundActiveStates round_2");
            ContextMarshaller.MarshalAsync(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_2")));
        }
        
        /// <summary>
        /// Sends "round_2" to roundActiveStates, through Marshal by default, or directly and
        /// without logging when marshal is false.
        /// </summary>
        public void roundActiveStates_round_2_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event roundActiveStates round_2");
                ContextMarshaller.Marshal(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_2")));
            }
            else
            {
                _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_2"));
            }
            
        }
        
        /// <summary>
        /// Sends "round_1" to roundActiveStates through MarshalAsync.
        /// </summary>
        public void roundActiveStates_round_1()
        {
            Log.Info("Sending event roundActiveStates round_1");
            ContextMarshaller.MarshalAsync(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_1")));
        }
        
        /// <summary>
        /// Sends "round_1", through Marshal by default, or directly when marshal is false.
        /// </summary>
        public void roundActiveStates_round_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event roundActiveStates round_1");
                ContextMarshaller.Marshal(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_1")));
            }
            else
            {
                _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_1"));
            }
            
        }
        
        /// <summary>
        /// Sends "round_4" to roundActiveStates through MarshalAsync.
        /// </summary>
        public void roundActiveStates_round_4()
        {
            Log.Info("Sending event roundActiveStates round_4");
            ContextMarshaller.MarshalAsync(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_4")));
        }
        
        /// <summary>
        /// Sends "round_4", through Marshal by default, or directly when marshal is false.
        /// </summary>
        public void roundActiveStates_round_4_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event roundActiveStates round_4");
                ContextMarshaller.Marshal(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_4")));
            }
            else
            {
                _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_4"));
            }
            
        }
        
        /// <summary>
        /// Sends "round_3" to roundActiveStates through MarshalAsync.
        /// </summary>
        public void roundActiveStates_round_3()
        {
            Log.Info("Sending event roundActiveStates round_3");
            ContextMarshaller.MarshalAsync(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_3")));
        }
        
        /// <summary>
        /// Sends "round_3", through Marshal by default, or directly when marshal is false.
        /// </summary>
        public void roundActiveStates_round_3_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event roundActiveStates round_3");
                ContextMarshaller.Marshal(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_3")));
            }
            else
            {
                _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_3"));
            }
            
        }
        
        /// <summary>
        /// Sends "round_empty" to roundActiveStates through MarshalAsync.
        /// </summary>
        public void roundActiveStates_round_empty()
        {
            Log.Info("Sending event roundActiveStates round_empty");
            ContextMarshaller.MarshalAsync(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_empty")));
        }
        
        /// <summary>
        /// Sends "round_empty", through Marshal by default, or directly and without logging when
        /// marshal is false.
        /// </summary>
        public void roundActiveStates_round_empty_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event roundActiveStates round_empty");
                ContextMarshaller.Marshal(Game, () => _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_empty")));
            }
            else
            {
                _roundActiveStates.StateMachine.SendEvent(new ParamEvent<String>("round_empty"));
            }
            
        }
        
        /// <summary>
        /// Each prize controller's state machine takes two event names, prizeController_booster and
        /// prizeController_default. Only the target node differs between the controller methods.
        /// This one sends the booster event to prizeController_4 through MarshalAsync.
        /// </summary>
        public void prizeController_4_prizeController_booster()
        {
            Log.Info("Sending event prizeController_4 prizeController_booster");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController_4.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster")));
        }
        
        /// <summary>
        /// Sends prizeController_booster to prizeController_4, through Marshal by default, or
        /// directly when marshal is false.
        /// </summary>
        public void prizeController_4_prizeController_booster_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_4 prizeController_booster");
                ContextMarshaller.Marshal(Game, () => _prizeController_4.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster")));
            }
            else
            {
                _prizeController_4.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster"));
            }
            
        }
        
        /// <summary>
        /// Sends prizeController_default to prizeController_4 through MarshalAsync.
        /// </summary>
        public void prizeController_4_prizeController_default()
        {
            Log.Info("Sending event prizeController_4 prizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController_4.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default")));
        }
        
        /// <summary>
        /// Sends prizeController_default to prizeController_4, through Marshal by default, or
        /// directly when marshal is false.
        /// </summary>
        public void prizeController_4_prizeController_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_4 prizeController_default");
                ContextMarshaller.Marshal(Game, () => _prizeController_4.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default")));
            }
            else
            {
                _prizeController_4.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default"));
            }
            
        }
        
        /// <summary>
        /// Sends prizeController_booster to prizeController_2 through MarshalAsync.
        /// </summary>
        public void prizeController_2_prizeController_booster()
        {
            Log.Info("Sending event prizeController_2 prizeController_booster");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster")));
        }
        
        /// <summary>
        /// Sends prizeController_booster to prizeController_2, through Marshal by default, or
        /// directly when marshal is false.
        /// </summary>
        public void prizeController_2_prizeController_booster_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_2 prizeController_booster");
                ContextMarshaller.Marshal(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster")));
            }
            else
            {
                _prizeController_2.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster"));
            }
            
        }
        
        /// <summary>
        /// Sends prizeController_default to prizeController_2 through MarshalAsync.
        /// </summary>
        public void prizeController_2_prizeController_default()
        {
            Log.Info("Sending event prizeController_2 prizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default")));
        }
        
        /// <summary>
        /// Sends prizeController_default to prizeController_2, through Marshal by default, or
        /// directly when marshal is false.
        /// </summary>
        public void prizeController_2_prizeController_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_2 prizeController_default");
                ContextMarshaller.Marshal(Game, () => _prizeController_2.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default")));
            }
            else
            {
                _prizeController_2.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default"));
            }
            
        }
        
        /// <summary>
        /// Sends prizeController_booster to prizeController_3 through MarshalAsync.
        /// </summary>
        public void prizeController_3_prizeController_booster()
        {
            Log.Info("Sending event prizeController_3 prizeController_booster");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster")));
        }
        
        /// <summary>
        /// Sends prizeController_booster to prizeController_3, through Marshal by default, or
        /// directly when marshal is false.
        /// </summary>
        public void prizeController_3_prizeController_booster_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_3 prizeController_booster");
                ContextMarshaller.Marshal(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster")));
            }
            else
            {
                _prizeController_3.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster"));
            }
            
        }
        
        /// <summary>
        /// Sends prizeController_default to prizeController_3 through MarshalAsync.
        /// </summary>
        public void prizeController_3_prizeController_default()
        {
            Log.Info("Sending event prizeController_3 prizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default")));
        }
        
        /// <summary>
        /// Sends prizeController_default to prizeController_3, through Marshal by default, or
        /// directly when marshal is false.
        /// </summary>
        public void prizeController_3_prizeController_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_3 prizeController_default");
                ContextMarshaller.Marshal(Game, () => _prizeController_3.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default")));
            }
            else
            {
                _prizeController_3.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default"));
            }
            
        }
        
        /// <summary>
        /// Sends prizeController_booster to prizeController_1 through MarshalAsync.
        /// </summary>
        public void prizeController_1_prizeController_booster()
        {
            Log.Info("Sending event prizeController_1 prizeController_booster");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController_1.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster")));
        }
        
        /// <summary>
        /// Sends prizeController_booster to prizeController_1, through Marshal by default, or
        /// directly when marshal is false.
        /// </summary>
        public void prizeController_1_prizeController_booster_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_1 prizeController_booster");
                ContextMarshaller.Marshal(Game, () => _prizeController_1.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster")));
            }
            else
            {
                _prizeController_1.StateMachine.SendEvent(new ParamEvent<String>("prizeController_booster"));
            }
            
        }
        
        /// <summary>
        /// Sends prizeController_default to prizeController_1 through MarshalAsync.
        /// </summary>
        public void prizeController_1_prizeController_default()
        {
            Log.Info("Sending event prizeController_1 prizeController_default");
            ContextMarshaller.MarshalAsync(Game, () => _prizeController_1.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default")));
        }
        
        /// <summary>
        /// Sends prizeController_default to prizeController_1, through Marshal by default, or
        /// directly and without logging when marshal is false.
        /// </summary>
        public void prizeController_1_prizeController_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event prizeController_1 prizeController_default");
                ContextMarshaller.Marshal(Game, () => _prizeController_1.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default")));
            }
            else
            {
                _prizeController_1.StateMachine.SendEvent(new ParamEvent<String>("prizeController_default"));
            }
            
        }
        
        /// <summary>
        /// Handler attached to _closeBtn.Clicked in InitializeComponent. It always logs, then
        /// raises closeBtnClicked only when there is at least one subscriber. With no subscribers,
        /// a click only produces the log line. An override in a subclass must call base to keep
        /// raising the event.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if(closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
    
        /// <summary>
        /// One static logger, shared by all instances, and used by the constructor, the lifecycle
        /// overrides and every event-sending method.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ValdariaPopupsRoundsMapViewBase");
    
        /// <summary>
        /// Detaches the click handler before base disposal, so the button no longer calls into this
        /// view. The null check covers the case where _closeBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
