/*
 * Wraps a loaded tooltip subtree as a view node. The constructor adds the given root as a child,
 * then resolves Modes from the root and okBtn from Modes, throwing ViewVerificationException if
 * either is missing. The Modes state machine is driven by the hide_tooltip, show_tooltip and empty
 * string events. Each event can be sent through MarshalAsync, through Marshal, or directly when
 * its _Sync form gets marshal false. Clicks on okBtn are forwarded to the okBtnClicked event until
 * Dispose detaches the handler.
 */
using System;
using System.Linq;

using Pulse.Events;
using Solrivex.Common.View;




namespace Solrivex.FeaturePlugins.LevelMap.BaseViews {
    public class LevelUpMapTooltipsTooltipChallengeViewBase : Pulse.Scene.Node {
        // load root as one node and add nodes which required to processing to view root
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Searched from _root. okBtn is looked up from this node, so the button has to be
        /// reachable from Modes.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.ButtonNode _okBtn;

        /// <summary>
        /// One static logger per class, shared by all instances; Trace covers lifecycle steps, Info
        /// covers events and clicks.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapTooltipsTooltipChallengeViewBase");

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
        public Pulse.Scene.ButtonNode OkBtn {
            get {
                return _okBtn;
            }
        }
        #endregion

        /// <summary>
        /// root is dereferenced in the base constructor call, so a null root fails before anything
        /// is logged.
        /// </summary>
        public LevelUpMapTooltipsTooltipChallengeViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;

            // core initialization of node structure
            AddChild(root);
            // The lookups run after AddChild, so a missing node throws out of the constructor with
            // root already attached.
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
        /// _modes is resolved first because okBtn is searched from it, and Clicked is subscribed
        /// only after both lookups succeed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes==null)
               throw new ViewVerificationException("Can not find field _modes");
            
            _okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
            if(_okBtn==null)
               throw new ViewVerificationException("Can not find field _okBtn");
            

            _okBtn.Clicked += OnokBtnClicked;
  }

        #endregion

        #region events process methods
        /* Send events. Message are properly synchronized before pass to model state machine.
        Parameter marshal is useful in case when we are sure about execution context and want save some resources avoid
        unnecessary context switch.
        */        
        public void Modes_hide_tooltip() {
            Log.Info("Sending event Modes hide_tooltip");
			
            // The lambda is handed with Game to MarshalAsync, and it reads _modes when the
            // marshaller runs it, not when it is queued.
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"hide_tooltip")));
            
        }
        /// <summary>
        /// marshal true routes through ContextMarshaller.Marshal; false sends hide_tooltip on the
        /// calling thread and skips the Info log.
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


        /* Trigger basic UI events */
        protected virtual void OnokBtnClicked() {
            Log.Info("okBtnClicked");
			// With no subscribers to okBtnClicked, a click is logged and otherwise ignored.
			if(okBtnClicked!=null)
				okBtnClicked();

        }


        /* Events specific to basic view */
        public  event Action okBtnClicked;

        /* service block */
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // _okBtn is null if construction stopped before its lookup succeeded, so the handler
            // is removed only when the button was found.
            if(_okBtn!=null)
                _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }

        #endregion
    }
}
