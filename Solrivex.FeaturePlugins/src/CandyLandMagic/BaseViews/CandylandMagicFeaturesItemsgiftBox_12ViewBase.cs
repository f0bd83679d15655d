using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews {
    /// <summary>
    /// Wraps one scene node and turns its state machine events into methods. The node passed in
    /// becomes a child of this view and the target of every action below.
    /// </summary>
    public class CandylandMagicFeaturesItemsgiftBox_12ViewBase : Node {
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
        /// The view shares the Game and ContentManager of the given node, so a null root throws
        /// here, before anything is added.
        /// </summary>
        public CandylandMagicFeaturesItemsgiftBox_12ViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");

            // Bounds are copied from the root before it is attached, so the wrapper starts out
            // covering the same area as the node it holds.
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
        /// _root is assigned last, so SceneRoot and every action see null until the constructor has
        /// returned.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
        }

        #endregion
        #region Custom Actions

        #region Root root

        /// <summary>
        /// Queues the send through MarshalAsync and returns at once. The state change appears at a
        /// later update, not when this call returns.
        /// </summary>
        public void Root_challemge() {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
        }
        /// <param name="marshal">If action is executed within the update thread, disabling marshall will make the action happen instantly instead of the next update.</param>
        public void Root_challemge_Sync(bool marshal = true) {
            // The event text must match the name defined in the root's state machine exactly, or
            // the event does nothing useful.
            if (marshal) {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
            } else {
                // Sends on the calling thread and writes no log line. Only call this from the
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
        /// The logger name is a string literal, so renaming the class leaves log entries under the
        /// old name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicFeaturesItemsgiftBox_12ViewBase");

        #endregion
    }
}
