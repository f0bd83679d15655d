/*
 * Wraps a loaded scene subtree as a view node. The constructor adds the given root as a child, and
 * InitializeComponent then looks up the named nodes it needs, throwing ViewVerificationException
 * as soon as one is missing. Callers drive two node state machines, the one on Modes and the one
 * on shieldStates, by sending named string events. Each event has a plain method that hands the
 * send to ContextMarshaller.MarshalAsync and a _Sync method that uses Marshal, or sends directly
 * when marshal is false. Clicks on itemBtn are relayed to the public itemBtnClicked event, and
 * Dispose detaches that handler.
 */
using System;
using System.Linq;

using Pulse.Events;
using Solrivex.Common.View;




namespace Solrivex.FeaturePlugins.LevelMap.BaseViews {
    /// <summary>
    /// The fields are protected so subclasses can use the resolved nodes directly, and subclasses
    /// can override OnitemBtnClicked to change what a click does.
    /// </summary>
    public class LevelUpMapShieldViewBase : Pulse.Scene.Node {
        // load root as one node and add nodes which required to processing to view root
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Found by searching from _root; its Clicked event is hooked at the end of
        /// InitializeComponent and unhooked in Dispose.
        /// </summary>
        protected Pulse.Scene.ButtonNode _itemBtn;
        /// <summary>
        /// The remaining lookups search from this node, and its StateMachine receives the
        /// done_anim, anim, done and regular events.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.Node _avatarHolder;
        protected Pulse.Scene.Node _featureHolder;
        protected Pulse.Scene.MultilineBitmapTextNode _levelText;
        /// <summary>
        /// Receives the gold_green, green, green_gold and gold events; it is found by searching
        /// from _modes, not from _root.
        /// </summary>
        protected Pulse.Scene.Node _shieldStates;

        /// <summary>
        /// One static logger shared by every instance and named after the class: Trace marks
        /// lifecycle steps, Info marks each sent event and each click.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapShieldViewBase");

        #region Properties

        /// <summary>
        /// Returns the root passed to the constructor, which is also a child of this node.
        /// </summary>
        public Pulse.Scene.Node SceneRoot {
            get {
                return _root;
            }
        }
        public Pulse.Scene.ButtonNode ItemBtn {
            get {
                return _itemBtn;
            }
        }
        public Pulse.Scene.Node Modes {
            get {
                return _modes;
            }
        }
        public Pulse.Scene.Node AvatarHolder {
            get {
                return _avatarHolder;
            }
        }
        public Pulse.Scene.Node FeatureHolder {
            get {
                return _featureHolder;
            }
        }
        public Pulse.Scene.MultilineBitmapTextNode LevelText {
            get {
                return _levelText;
            }
        }
        public Pulse.Scene.Node ShieldStates {
            get {
                return _shieldStates;
            }
        }
        #endregion

        /// <summary>
        /// root must not be null, because its Game and ContentManager are read for the base
        /// constructor call before anything else runs.
        /// </summary>
        public LevelUpMapShieldViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            // The wrapper copies the root's bounds so that it reports the same rectangle as the
            // content it holds.
            BoundingRect = root.BoundingRect;

            // core initialization of node structure
            AddChild(root);
            // Runs after AddChild, so a missing node throws out of the constructor after root has
            // already been attached.
            InitializeComponent(root);
        }

        #region Event handling routes
        //all nodes should be already loaded from tree here
        protected override void OnInitialize() {
            // Only logs and defers to the base class; the node fields were already resolved in the
            // constructor.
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
        /// Order matters. _modes must be resolved before the next four lookups, which search from
        /// it. The click handler is attached only after every lookup has succeeded, so a failed
        /// lookup never leaves a subscription behind.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _itemBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("itemBtn");
            if(_itemBtn==null)
               throw new ViewVerificationException("Can not find field _itemBtn");
            
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes==null)
               throw new ViewVerificationException("Can not find field _modes");
            
            _avatarHolder = _modes.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_avatarHolder==null)
               throw new ViewVerificationException("Can not find field _avatarHolder");
            
            _featureHolder = _modes.BfSearch<Pulse.Scene.Node>("featureHolder");
            if(_featureHolder==null)
               throw new ViewVerificationException("Can not find field _featureHolder");
            
            _levelText = _modes.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("levelText");
            if(_levelText==null)
               throw new ViewVerificationException("Can not find field _levelText");
            
            _shieldStates = _modes.BfSearch<Pulse.Scene.Node>("shieldStates");
            if(_shieldStates==null)
               throw new ViewVerificationException("Can not find field _shieldStates");
            

            _itemBtn.Clicked += OnitemBtnClicked;
  }

        #endregion

        #region events process methods
        /* Send events. Message are properly synchronized before pass to model state machine.
        Parameter marshal is useful in case when we are sure about execution context and want save some resources avoid
        unnecessary context switch.
        */        
        public void Modes_done_anim() {
            // The send is wrapped in a lambda and passed with Game to MarshalAsync, so the state
            // machine gets done_anim when the marshaller runs the lambda. The lambda reads the
            // _modes field at that moment, not when it was queued.
            Log.Info("Sending event Modes done_anim");
			
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"done_anim")));
            
        }
        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With false, done_anim
        /// is sent on the calling thread and the Info log line is skipped.
        /// </summary>
        public void Modes_done_anim_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event Modes done_anim");
				
            Pulse.ContextMarshaller.Marshal(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"done_anim")));
            
            } else
                _modes.StateMachine.SendEvent(new ParamEvent<string>(@"done_anim"));
        }
        /// <summary>
        /// Same path as Modes_done_anim, with the anim event.
        /// </summary>
        public void Modes_anim() {
            Log.Info("Sending event Modes anim");
			
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"anim")));
            
        }
        /// <summary>
        /// Mirrors Modes_done_anim_Sync for anim: marshal false sends at once and logs nothing.
        /// </summary>
        public void Modes_anim_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event Modes anim");
				
            Pulse.ContextMarshaller.Marshal(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"anim")));
            
            } else
                _modes.StateMachine.SendEvent(new ParamEvent<string>(@"anim"));
        }
        /// <summary>
        /// Same path as Modes_done_anim, with the done event.
        /// </summary>
        public void Modes_done() {
            Log.Info("Sending event Modes done");
			
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"done")));
            
        }
        public void Modes_done_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event Modes done");
				
            Pulse.ContextMarshaller.Marshal(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"done")));
            
            } else
                _modes.StateMachine.SendEvent(new ParamEvent<string>(@"done"));
        }
        /// <summary>
        /// Same path as Modes_done_anim, with the regular event.
        /// </summary>
        public void Modes_regular() {
            Log.Info("Sending event Modes regular");
			
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"regular")));
            
        }
        public void Modes_regular_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event Modes regular");
				
            Pulse.ContextMarshaller.Marshal(Game, () =>
        		_modes.StateMachine.SendEvent(new ParamEvent<string>(@"regular")));
            
            } else
                _modes.StateMachine.SendEvent(new ParamEvent<string>(@"regular"));
        }
        /// <summary>
        /// From here on the senders target _shieldStates instead of _modes. Each of its four events
        /// has both an async form and a _Sync form.
        /// </summary>
        public void shieldStates_gold_green() {
            Log.Info("Sending event shieldStates gold_green");
			
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"gold_green")));
            
        }
        /// <summary>
        /// marshal false sends gold_green directly on the calling thread and skips the log.
        /// </summary>
        public void shieldStates_gold_green_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event shieldStates gold_green");
				
            Pulse.ContextMarshaller.Marshal(Game, () =>
        		_shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"gold_green")));
            
            } else
                _shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"gold_green"));
        }
        public void shieldStates_green() {
            Log.Info("Sending event shieldStates green");
			
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"green")));
            
        }
        public void shieldStates_green_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event shieldStates green");
				
            Pulse.ContextMarshaller.Marshal(Game, () =>
        		_shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"green")));
            
            } else
                _shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"green"));
        }
        public void shieldStates_green_gold() {
            Log.Info("Sending event shieldStates green_gold");
			
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"green_gold")));
            
        }
        public void shieldStates_green_gold_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event shieldStates green_gold");
				
            Pulse.ContextMarshaller.Marshal(Game, () =>
        		_shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"green_gold")));
            
            } else
                _shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"green_gold"));
        }
        public void shieldStates_gold() {
            Log.Info("Sending event shieldStates gold");
			
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
        		_shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"gold")));
            
        }
        public void shieldStates_gold_Sync(bool marshal = true) {
            if(marshal)
            {
                Log.Info("Sending event shieldStates gold");
				
            Pulse.ContextMarshaller.Marshal(Game, () =>
        		_shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"gold")));
            
            } else
                _shieldStates.StateMachine.SendEvent(new ParamEvent<string>(@"gold"));
        }


        /* Trigger basic UI events */
        protected virtual void OnitemBtnClicked() {
            // Called by _itemBtn.Clicked; the null check skips raising the event when
            // itemBtnClicked has no subscribers.
            Log.Info("itemBtnClicked");
			if(itemBtnClicked!=null)
				itemBtnClicked();

        }


        /* Events specific to basic view */
        public  event Action itemBtnClicked;

        /* service block */
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // _itemBtn stays null when its lookup failed during construction, so the check avoids
            // a NullReferenceException here.
            if(_itemBtn!=null)
                _itemBtn.Clicked -= OnitemBtnClicked;
            // Base disposal runs last, after the click handler has been removed.
            base.Dispose(disposing);
        }

        #endregion
    }
}
