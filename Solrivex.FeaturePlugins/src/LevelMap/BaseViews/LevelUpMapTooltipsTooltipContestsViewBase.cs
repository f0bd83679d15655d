/*
 * Wraps a loaded tooltip subtree as a view node. The constructor adds the given root as a child
 * and resolves only the Modes node, throwing ViewVerificationException when it is absent. Callers
 * then drive the Modes state machine with the hide_tooltip, show_tooltip and empty string events.
 * Each event can be queued through MarshalAsync, sent through Marshal, or sent directly from the
 * _Sync form with marshal false. No input node is looked up, so the class raises no events of its
 * own and keeps the base Dispose.
 */
using System.Linq;

using Pulse.Events;
using Solrivex.Common.View;




namespace Solrivex.FeaturePlugins.LevelMap.BaseViews {
    public class LevelUpMapTooltipsTooltipContestsViewBase : Pulse.Scene.Node {
        // load root as one node and add nodes which required to processing to view root
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// The only node looked up; every event sender in the class targets its StateMachine.
        /// </summary>
        protected Pulse.Scene.Node _modes;

        /// <summary>
        /// Static logger shared by every instance, named after the class.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapTooltipsTooltipContestsViewBase");

        #region Properties

        public Pulse.Scene.Node SceneRoot {
            get {
                return _root;
            }
        }
        public Pulse.Scene.Node Modes {
            get {
                return _modes;
            }
        }
        #endregion

        /// <summary>
        /// root cannot be null, since its Game and ContentManager are read in the base constructor
        /// call.
        /// </summary>
        public LevelUpMapTooltipsTooltipContestsViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            // Copies the root's bounds so the wrapper reports the same rectangle as its content.
            BoundingRect = root.BoundingRect;

            // core initialization of node structure
            AddChild(root);
            // Runs after AddChild, so a missing Modes throws with root already attached.
            InitializeComponent(root);
        }

        #region Event handling routes
        //all nodes should be already loaded from tree here
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
              
        
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #endregion

        #region Initialization
        /// <summary>
        /// A null result from the lookup becomes a ViewVerificationException, so a constructed
        /// instance always has a non-null _modes.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes==null)
               throw new ViewVerificationException("Can not find field _modes");
  }

        #endregion

        #region events process methods
        /* Send events. Message are properly synchronized before pass to model state machine.
        Parameter marshal is useful in case when we are sure about execution context and want save some resources avoid
        unnecessary context switch.
        */        
        public void Modes_hide_tooltip() {
            Log.Info("Sending event Modes hide_tooltip");
			
            // The send runs whenever the marshaller invokes the lambda for Game, and _modes is
            // read at that moment.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"hide_tooltip")));
            
        }
        /// <summary>
        /// marshal false bypasses ContextMarshaller and the Info log, sending hide_tooltip on the
        /// current thread.
        /// </summary>
        public void Modes_hide_tooltip_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event Modes hide_tooltip");
				
            Pulse.ContextMarshaller.Marshal(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"hide_tooltip")));
            
            } else
                _modes.StateMachine.SendEvent(new ParamEvent<string>(@"hide_tooltip"));
        }
        public void Modes_show_tooltip() {
            Log.Info("Sending event Modes show_tooltip");
			
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"show_tooltip")));
            
        }
        /// <summary>
        /// Same choice as Modes_hide_tooltip_Sync, for show_tooltip.
        /// </summary>
        public void Modes_show_tooltip_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event Modes show_tooltip");
				
            Pulse.ContextMarshaller.Marshal(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"show_tooltip")));
            
            } else
                _modes.StateMachine.SendEvent(new ParamEvent<string>(@"show_tooltip"));
        }
        public void Modes_empty() {
            Log.Info("Sending event Modes empty");
			
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"empty")));
            
        }
        /// <summary>
        /// Same choice as Modes_hide_tooltip_Sync, for empty.
        /// </summary>
        public void Modes_empty_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event Modes empty");
				
            Pulse.ContextMarshaller.Marshal(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"empty")));
            
            } else
                _modes.StateMachine.SendEvent(new ParamEvent<string>(@"empty"));
        }

        #endregion
    }
}
