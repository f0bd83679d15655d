/*
 * Wraps a given scene root as this view's single child, copies its bounds, and finds a text part
 * named "amount" and a state part named "chip_type" by breadth-first search, failing construction
 * if either is missing. After that the parts are read-only through properties. Every event method
 * sends one fixed string to the chip_type state machine. The plain form queues it on the game's
 * context with MarshalAsync. The _Sync form either blocks through Marshal or sends it straight
 * away on the calling thread. The event methods depend on _chip_type, which is assigned once in
 * InitializeComponent and is non-null once the constructor returns.
 */
namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
    /// <summary>
    /// Base implementation of HotReelsPopupscash_in_vegas_chipsView. Do not change this file for it gets generated.
    /// </summary>
    public class HotReelsPopupscash_in_vegas_chipsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Holds the node passed to the constructor, which is also this view's only direct child.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Found under the name "amount" and never written by this class, so any text it shows is
        /// set by callers through Amount.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _amount;
        /// <summary>
        /// The target of every chip_type event method below. If construction succeeded, it is never
        /// null.
        /// </summary>
        protected Pulse.Scene.Node _chip_type;

        /// <summary>
        /// Returns the wrapped node passed to the constructor, not this view itself.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// There is no setter, so callers can change the part's content but cannot swap the part
        /// for another node.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Amount
        {
            get { return _amount; }
        }

        /// <summary>
        /// The same node that all chip_type_* methods send their events to.
        /// </summary>
        public Pulse.Scene.Node Chip_type
        {
            get { return _chip_type; }
        }
        /// <summary>
        /// Static, so every instance of this view writes to one logger under this fixed name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupscash_in_vegas_chipsViewBase");

        /// <summary>
        /// The root is attached before the lookup runs, so a missing "amount" or "chip_type" part
        /// throws after the root is already a child of this view.
        /// </summary>
        public HotReelsPopupscash_in_vegas_chipsViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            // Copied before the root is attached, so the view covers the same area as the root
            // from the start.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // The search runs from root, not from this view, so attaching the root first does not
            // change which nodes are found.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs and defers to the base class. A subclass that overrides this should still call
        /// base.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        /// <summary>
        /// Like OnInitialize, this only traces and then calls the base class.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Both parts are looked up breadth-first. A missing "amount" throws before "chip_type" is
        /// searched.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {

            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Pulse.Scene.Node>("chip_type");
            if (_chip_type == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _chip_type");
        }
        /// <summary>
        /// Every chip_type method sends its literal suffix as a string event to the _chip_type
        /// state machine. The names mix number styles and level styles such as "chips_9", "CHIP_1"
        /// and "MEDIUM", and the string must match a state event exactly, including case.
        /// </summary>
        public void chip_type_chips_9()
        {
            // The log line is written before the action is queued, so it appears even if the
            // queued event never runs.
            Log.Info("Sending event chip_type chips_9", null);
            // Queued with MarshalAsync, so the method returns before the state changes.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chips_9")); });
        
        }

        /// <summary>
        /// When marshal is true, this blocks on Marshal until the game's context runs the event.
        /// When marshal is false, the event is sent on the current thread and nothing is logged.
        /// </summary>
        public void chip_type_chips_9_Sync(bool marshal = true)
        {                
            // marshal defaults to true, so a call with no arguments blocks until the event has run
            // on the game's context.
            if (marshal)
            {
                Log.Info("Sending event chip_type chips_9", null);
                // The lambda reads _chip_type when it runs on the game's context, not when Marshal
                // is called.
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chips_9")); });
            }
            else
            {
                // This is a direct call, so any exception from SendEvent reaches the caller here
                // rather than on the game's context.
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("chips_9"));
            }            
        }
        
        /// <summary>
        /// "MEDIUM", "HIGH", "HIGHEST" and "LOW" are separate events from the "CHIP_n" ones, and
        /// they all go to the same state holder.
        /// </summary>
        public void chip_type_MEDIUM()
        {
            Log.Info("Sending event chip_type MEDIUM", null);
            // The ParamEvent is created inside the lambda, so each queued run builds its own event
            // object.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MEDIUM")); });
        
        }

        public void chip_type_MEDIUM_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event chip_type MEDIUM", null);
                // Same blocking path as the other _Sync methods, with "MEDIUM" as the event
                // string.
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MEDIUM")); });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("MEDIUM"));
            }            
        }
        
        /// <summary>
        /// The CHIP_n methods are declared in the order 1, 3, 2, 5, 4. Declaration order has no
        /// effect, and each method only sends its own string.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")); });
        
        }

        /// <summary>
        /// Follows the same pattern as chip_type_chips_9_Sync: true blocks through Marshal, and
        /// false sends without logging.
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")); });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1"));
            }            
        }
        
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3", null);
            // Differs from chip_type_CHIP_1 only in the string "CHIP_3". The target, logging and
            // queuing are the same.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")); });
        
        }

        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")); });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3"));
            }            
        }
        
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2", null);
            // Sends "CHIP_2" asynchronously. The state change happens later, after this method has
            // returned.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")); });
        
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")); });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2"));
            }            
        }
        
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5", null);
            // Sends "CHIP_5" through MarshalAsync, so calling this from the game's context does
            // not run the event right away.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")); });
        
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")); });
            }
            else
            {
                // Pass false only from code already running on the game's context, because this
                // line touches the state machine directly.
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5"));
            }            
        }
        
        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")); });
        
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")); });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4"));
            }            
        }
        
        /// <summary>
        /// "HIGH" and "HIGHEST" are two separate literals, and each is passed to SendEvent exactly
        /// as written.
        /// </summary>
        public void chip_type_HIGH()
        {
            Log.Info("Sending event chip_type HIGH", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HIGH")); });
        
        }

        public void chip_type_HIGH_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event chip_type HIGH", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HIGH")); });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HIGH"));
            }            
        }
        
        /// <summary>
        /// Sends "HIGHEST" as its own event. It does not also send "HIGH".
        /// </summary>
        public void chip_type_HIGHEST()
        {
            Log.Info("Sending event chip_type HIGHEST", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HIGHEST")); });
        
        }

        public void chip_type_HIGHEST_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event chip_type HIGHEST", null);
                // Blocks the caller until the game's context has run the "HIGHEST" event.
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HIGHEST")); });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("HIGHEST"));
            }            
        }
        
        public void chip_type_LOW()
        {
            Log.Info("Sending event chip_type LOW", null);
            // Queues "LOW". Like every asynchronous method here, it returns nothing to show
            // whether the event was handled.
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("LOW")); });
        
        }

        public void chip_type_LOW_Sync(bool marshal = true)
        {                
            if (marshal)
            {
                Log.Info("Sending event chip_type LOW", null);
                Pulse.ContextMarshaller.Marshal(Game, ()=> {  _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("LOW")); });
            }
            else
            {
                // The unmarshalled path for "LOW". Nothing is logged, so this send leaves no trace
                // in the log.
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("LOW"));
            }            
        }
        
    }
}
