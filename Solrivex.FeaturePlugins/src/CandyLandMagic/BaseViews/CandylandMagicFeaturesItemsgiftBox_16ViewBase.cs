using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews {
    /// <summary>
    /// Wraps one scene node and forwards named events to its state machine. The node becomes this
    /// view's child in the constructor.
    /// </summary>
    public class CandylandMagicFeaturesItemsgiftBox_16ViewBase : Node {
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
        /// Reading root.Game and root.ContentManager means a null root throws before any setup.
        /// </summary>
        public CandylandMagicFeaturesItemsgiftBox_16ViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");

            // Bounds are copied before the node is attached, so the view starts out covering the
            // same area as the node.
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
        /// Assigned last in the constructor; until then SceneRoot and all actions see a null _root.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
        }

        #endregion
        #region Custom Actions

        #region Root root

        /// <summary>
        /// MarshalAsync queues the event for the update, so the new state is not visible when this
        /// returns.
        /// </summary>
        public void Root_challemge() {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
        }
        /// <param name="marshal">If action is executed within the update thread, disabling marshall will make the action happen instantly instead of the next update.</param>
        public void Root_challemge_Sync(bool marshal = true) {
            // The marshalled path logs and routes the send through Marshal. The event text must
            // equal the state machine's event name.
            if (marshal) {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
            } else {
                // The unmarshalled path sends at once and writes no log. Call it only from the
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
        /// The logger is keyed by this literal, which does not follow a class rename.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicFeaturesItemsgiftBox_16ViewBase");

        #endregion
    }
}
