/*
 * Wraps a loaded tooltip subtree as a view node. The constructor adds the given root as a child,
 * then resolves Modes from the root and logoPlaceholder from Modes, throwing
 * ViewVerificationException when either is missing. logoPlaceholder is only exposed through a
 * property, and the class itself places nothing in it. Callers drive the Modes state machine with
 * the hide_tooltip, show_tooltip and empty string events. Each event can be queued through
 * MarshalAsync, sent through Marshal, or sent directly by the _Sync form with marshal false.
 */
using System.Linq;

using Pulse.Events;
using Solrivex.Common.View;




namespace Solrivex.FeaturePlugins.LevelMap.BaseViews {
    public class LevelUpMapTooltipsTooltipGameIndicatorViewBase : Pulse.Scene.Node {
        // load root as one node and add nodes which required to processing to view root
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Searched from _root; the state machine events go to this node, and logoPlaceholder is
        /// searched from it.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// Exposed through LogoPlaceholder for callers to fill; the lookup only checks that it
        /// exists.
        /// </summary>
        protected Pulse.Scene.Node _logoPlaceholder;

        /// <summary>
        /// Static logger shared by every instance, named after the class.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapTooltipsTooltipGameIndicatorViewBase");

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
        public Pulse.Scene.Node LogoPlaceholder {
            get {
                return _logoPlaceholder;
            }
        }
        #endregion

        /// <summary>
        /// root cannot be null, since its Game and ContentManager are read in the base constructor
        /// call.
        /// </summary>
        public LevelUpMapTooltipsTooltipGameIndicatorViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;

            // core initialization of node structure
            AddChild(root);
            // Runs after AddChild, so a failed lookup throws with root already attached.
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
        /// _modes has to be resolved first because logoPlaceholder is searched from it rather than
        /// from _root.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes==null)
               throw new ViewVerificationException("Can not find field _modes");
            
            _logoPlaceholder = _modes.BfSearch<Pulse.Scene.Node>("logoPlaceholder");
            if(_logoPlaceholder==null)
               throw new ViewVerificationException("Can not find field _logoPlaceholder");
  }

        #endregion

        #region events process methods
        /* Send events. Message are properly synchronized before pass to model state machine.
        Parameter marshal is useful in case when we are sure about execution context and want save some resources avoid
        unnecessary context switch.
        */        
        public void Modes_hide_tooltip() {
            Log.Info("Sending event Modes hide_tooltip");
			
            // Handed with Game to MarshalAsync; the lambda reads _modes and sends hide_tooltip
            // when the marshaller runs it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"hide_tooltip")));
            
        }
        /// <summary>
        /// marshal true routes through ContextMarshaller.Marshal; false sends on the calling thread
        /// and skips the Info log.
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
