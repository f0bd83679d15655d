using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews {
    /// <summary>
    /// Wraps one scene node and exposes its challenge, show, hide and default events. All sends go
    /// to the node passed in.
    /// </summary>
    public class CandylandMagicFeaturesItemsgiftBox_17ViewBase : Node {
        #region Members

        protected Node _root;
        public Node SceneRoot { 
            get { 
                return _root;
            }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// The root's Game and ContentManager are used for the base, so root must be non-null.
        /// </summary>
        public CandylandMagicFeaturesItemsgiftBox_17ViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");

            // Taking the bounds before AddChild makes the view's initial area match the wrapped
            // node.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Initializes components defined with tool.
            InitializeComponent(root);
        }

        #endregion
        #region Initialize/Deinitialize

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The field is written after the child is attached, so it is null during the earlier
        /// constructor steps.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
        }

        #endregion
        #region Custom Actions

        #region Root root

        /// <summary>
        /// Asynchronous: the event is queued via MarshalAsync and handled on a later update.
        /// </summary>
        public void Root_challemge() {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
        }
        /// <param name="marshal">If action is executed within the update thread, disabling marshall will make the action happen instantly instead of the next update.</param>
        public void Root_challemge_Sync(bool marshal = true) {
            // Marshal sends on the update context. The event name must match the one defined in
            // the root state machine exactly.
            if (marshal) {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
            } else {
                // This sends directly on the caller's thread without logging, and is valid only
                // within the update thread.
                _root.StateMachine.SendEvent(new ParamEvent<string>("challemge"));
            }
        }

        public void Root_challemge_show() {
            Log.Info("Sending event Root challemge_show");
            ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
        }
        /// <param name="marshal">If action is executed within the update thread, disabling marshall will make the action happen instantly instead of the next update.</param>
        public void Root_challemge_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Root challemge_show");
                ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
            } else {
                _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show"));
            }
        }

        public void Root_challemge_hide() {
            Log.Info("Sending event Root challemge_hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
        }
        /// <param name="marshal">If action is executed within the update thread, disabling marshall will make the action happen instantly instead of the next update.</param>
        public void Root_challemge_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Root challemge_hide");
                ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
            } else {
                _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide"));
            }
        }

        public void Root_default() {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        /// <param name="marshal">If action is executed within the update thread, disabling marshall will make the action happen instantly instead of the next update.</param>
        public void Root_default_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
            } else {
                _root.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        #endregion

        #endregion
        #region Components
        #endregion
        #region Logger

        /// <summary>
        /// A fixed string names this logger, so it must be changed by hand if the class is renamed.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicFeaturesItemsgiftBox_17ViewBase");

        #endregion
    }
}
