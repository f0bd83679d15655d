using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews {
    /// <summary>
    /// Wraps one scene node and forwards challenge, show, hide and default events to its state
    /// machine. The node is added as this view's child.
    /// </summary>
    public class CandylandMagicFeaturesItemsgiftBox_14ViewBase : Node {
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
        /// The base constructor reads root.Game and root.ContentManager, so root must not be null.
        /// </summary>
        public CandylandMagicFeaturesItemsgiftBox_14ViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");

            // Copying the bounds first gives the wrapper the same area as its node from the moment
            // it is constructed.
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
        /// The field is set only after the node is attached, so SceneRoot returns null until
        /// construction finishes.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
        }

        #endregion
        #region Custom Actions

        #region Root root

        /// <summary>
        /// Returns before the event is handled, because MarshalAsync defers the send to the game's
        /// update.
        /// </summary>
        public void Root_challemge() {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
        }
        /// <param name="marshal">If action is executed within the update thread, disabling marshall will make the action happen instantly instead of the next update.</param>
        public void Root_challemge_Sync(bool marshal = true) {
            // With marshal true, the send goes through Marshal onto the update context. The event
            // string must match the state machine's name exactly.
            if (marshal) {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(this.Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
            } else {
                // With marshal false, the event is sent immediately on the caller's thread, with
                // no log entry. Use this only inside the update thread.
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
        /// The name is fixed text, so a class rename must update it too, or logs will be filed
        /// under a stale name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicFeaturesItemsgiftBox_14ViewBase");

        #endregion
    }
}
