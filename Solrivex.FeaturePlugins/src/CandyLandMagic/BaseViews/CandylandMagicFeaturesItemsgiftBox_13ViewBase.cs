using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews {
    /// <summary>
    /// Wraps one scene node and turns its state machine events into methods. The node passed in
    /// becomes a child of this view and receives every event.
    /// </summary>
    public class CandylandMagicFeaturesItemsgiftBox_13ViewBase : Node {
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
        /// The Game and ContentManager come from the root, so a null root fails here, before any
        /// child is added.
        /// </summary>
        public CandylandMagicFeaturesItemsgiftBox_13ViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");

            // Bounds are copied before AddChild, so the wrapper starts with the same area as the
            // wrapped node.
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
        /// This runs after AddChild, so _root and SceneRoot stay null for the rest of the
        /// constructor until this line.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
        }

        #endregion
        #region Custom Actions

        #region Root root

        /// <summary>
        /// MarshalAsync queues the send and returns at once. Callers must not expect the new state
        /// on return.
        /// </summary>
        public void Root_challemge() {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
        }
        /// <param name="marshal">If action is executed within the update thread, disabling marshall will make the action happen instantly instead of the next update.</param>
        public void Root_challemge_Sync(bool marshal = true) {
            // The event string must match the root state machine's event name exactly. Renaming
            // this method does not rename the event.
            if (marshal) {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
            } else {
                // The direct send skips both marshalling and logging. It is only valid on the
                // update thread.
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
        /// This is a literal rather than the type name, so it must be kept in step with the class
        /// name by hand.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicFeaturesItemsgiftBox_13ViewBase");

        #endregion
    }
}
