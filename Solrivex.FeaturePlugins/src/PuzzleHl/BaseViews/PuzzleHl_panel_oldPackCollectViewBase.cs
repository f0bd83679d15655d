/*
 * Wraps a loaded scene subtree in a Node that exposes the Modes node and three nodes found beneath
 * it (snowflakeHolder, amount, blackout), and drives their state machines with named string
 * events. The constructor adds the given root as a child and resolves every named node at once, so
 * a subtree lacking any of them fails construction with ViewVerificationException rather than
 * failing later. Callers read the resolved nodes through the read-only properties and change
 * visual states through the event methods. Those send through ContextMarshaller with this node's
 * Game, unless a Sync variant is called with marshal set to false.
 */
#pragma warning disable 1591

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    using Autofac;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Scene;
    using Pulse.Components;
    using Pulse.Events;
    ///<summary>
    ///GENERATED FROM PreviewID=FeaturePlugins.PuzzleHl.BaseViews.PuzzleHl_panel_oldPackCollectViewBaseCS
    ///</summary>
    public class PuzzleHl_panel_oldPackCollectViewBase : Node
    {       
        
        ///<summary>
        ///Node: _root
        ///</summary>	
        protected Node _root;
		
        ///<summary>
        ///Node: root::Modes
        ///</summary>	
        protected Node _modes;
        
        /// <summary>
        /// Returns the subtree passed to the constructor; InitializeComponent sets it before any
        /// lookup, so it is non-null whenever construction succeeded.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        
        ///Property Modes

        public Node Modes
        {
            get { return _modes; }
        }
        
        ///<summary>
        ///Node: root::Modes::snowflakeHolder
        ///</summary>	
        protected Node _snowflakeHolder;
        
        ///Property SnowflakeHolder

        public Node SnowflakeHolder
        {
            get { return _snowflakeHolder; }
        }
        
        ///<summary>
        ///Node: root::Modes::amount
        ///</summary>	
        protected BitmapTextNode _amount;
        
        ///Property Amount

        public BitmapTextNode Amount
        {
            // Resolved with BfSearch<BitmapTextNode> under Modes, so callers get the text node
            // typed and need no cast.
            get { return _amount; }
        }
        
        ///<summary>
        ///Node: root::Modes::blackout
        ///</summary>	
        protected Node _blackout;
        
        ///Property Blackout

        public Node Blackout
        {
            get { return _blackout; }
        }
        
        /// <summary>
        /// The base Node takes the root's Game and ContentManager, and the wrapper copies the
        /// root's BoundingRect so both report the same area.
        /// </summary>
        public PuzzleHl_panel_oldPackCollectViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run, so if a lookup throws, the root has
            // already been added to this node.
            this.AddChild(root);                         
            // If any named node is missing, ViewVerificationException escapes the constructor and
            // no instance reaches the caller.
            this.InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace entry; all real initialization is left to Node.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");                             
            base.OnInitialize();                        
        }
                
        /// <summary>
        /// Adds only a trace entry around Node's own teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();      
        }
        
        /// <summary>
        /// Lookups are chained: Modes is searched from the root, and the other three are searched
        /// starting from Modes rather than from the root. A missing Modes throws before the inner
        /// searches run. Each exception names the field that could not be filled.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            
                        
            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");        
            _snowflakeHolder = _modes.BfSearch<Node>("snowflakeHolder");
            if(_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");        
            _amount = _modes.BfSearch<BitmapTextNode>("amount");
            if(_amount == null) throw new ViewVerificationException("Can not find field _amount");        
            _blackout = _modes.BfSearch<Node>("blackout");
            if(_blackout == null) throw new ViewVerificationException("Can not find field _blackout");        
        }
        
        public void Modes_indicator()
        {
            Log.Info("Sending event Modes indicator");
            // The lambda captures this, so _modes is read when the marshaller runs it, not when
            // this method is called.
            ContextMarshaller.MarshalAsync(Game, ()=>{_modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));});
        }
        
        /// <summary>
        /// Sends the same event as Modes_indicator through ContextMarshaller.Marshal instead of
        /// MarshalAsync. Passing false sends straight to the state machine on the calling thread
        /// and writes no log line.
        /// </summary>
        public void Modes_indicator_Sync(bool marshal = true)
        {            
            if (marshal == true)
            {            
                Log.Info("Sending event Modes indicator");
                ContextMarshaller.Marshal(this.Game, () =>{_modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));});
            }            
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));            
            }
        }
        
        /// <summary>
        /// Sends "anim" to the Modes state machine, logging before handing the send to
        /// MarshalAsync.
        /// </summary>
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");
            ContextMarshaller.MarshalAsync(Game, ()=>{_modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));});
        }
        
        public void Modes_anim_Sync(bool marshal = true)
        {            
            if (marshal == true)
            {            
                Log.Info("Sending event Modes anim");
                ContextMarshaller.Marshal(this.Game, () =>{_modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));});
            }            
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));            
            }
        }
        
        /// <summary>
        /// Sends "empty" to the same machine as indicator and anim, so the resulting state depends
        /// on that machine's transitions, not on this class.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, ()=>{_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));});
        }
        
        public void Modes_empty_Sync(bool marshal = true)
        {            
            if (marshal == true)
            {            
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(this.Game, () =>{_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));});
            }            
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));            
            }
        }
        
        /// <summary>
        /// Targets blackout's own state machine rather than the Modes one, so these events do not
        /// go through the Modes machine.
        /// </summary>
        public void blackout_blackout_on()
        {
            Log.Info("Sending event blackout blackout_on");
            ContextMarshaller.MarshalAsync(Game, ()=>{_blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));});
        }
        
        /// <summary>
        /// marshal defaults to true, so a call with no argument goes through
        /// ContextMarshaller.Marshal and logs.
        /// </summary>
        public void blackout_blackout_on_Sync(bool marshal = true)
        {            
            if (marshal == true)
            {            
                Log.Info("Sending event blackout blackout_on");
                ContextMarshaller.Marshal(this.Game, () =>{_blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));});
            }            
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));            
            }
        }
        
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.MarshalAsync(Game, ()=>{_blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));});
        }
        
        /// <summary>
        /// With false, the event reaches blackout directly and leaves no Info entry.
        /// </summary>
        public void blackout_blackout_off_Sync(bool marshal = true)
        {            
            if (marshal == true)
            {            
                Log.Info("Sending event blackout blackout_off");
                ContextMarshaller.Marshal(this.Game, () =>{_blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));});
            }            
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));            
            }
        }
        
        /// <summary>
        /// Static logger named after this class; being static, it is initialized before the
        /// constructor's first Log.Trace runs.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PuzzleHl_panel_oldPackCollectViewBase));
    }
}
#pragma warning restore 1591
