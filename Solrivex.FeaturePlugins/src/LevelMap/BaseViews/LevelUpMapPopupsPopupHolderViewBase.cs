/*
 * Wraps a scene subtree that holds a popup node with a popupHolder node inside it. The constructor
 * adds the root as a child and looks up both nodes, throwing ViewVerificationException if either
 * is missing. Callers show or hide the popup by sending events to the popup node's state machine,
 * and reach popupHolder through its property. No button handlers are attached, so Dispose is not
 * overridden.
 */
namespace Solrivex.FeaturePlugins.LevelMap.BaseViews {
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    public class LevelUpMapPopupsPopupHolderViewBase : Node {
        protected Node _root;
        /// <summary>
        /// _popup is searched under _root, and _popupHolder is searched under _popup. A popupHolder
        /// placed anywhere else in the tree is not found.
        /// </summary>
        protected Node _popup;
        protected Node _popupHolder;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapPopupsPopupHolderViewBase");

        public Node SceneRoot { get { return _root; } }

        public Node Popup { get { return _popup; } }

        public Node PopupHolder { get { return _popupHolder; } }

        public LevelUpMapPopupsPopupHolderViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The popup lookup must succeed first, because its result is the starting point for the
        /// popupHolder search.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _popup = _root.BfSearch<Node>("popup");
            if (_popup == null)
                throw new ViewVerificationException("Can not find field _popup");
            _popupHolder = _popup.BfSearch<Node>("popupHolder");
            if (_popupHolder == null)
                throw new ViewVerificationException("Can not find field _popupHolder");
        }


        /// <summary>
        /// Queues "hide_popup" through Game.MarshalAsync. These event strings differ from the
        /// "show"/"hide" used by the Modes views.
        /// </summary>
        public void popup_hide_popup() {
            Log.Info("Sending event popup hide_popup");
            Game.MarshalAsync(() => _popup.StateMachine.SendEvent(new ParamEvent<string>("hide_popup")));
        }

        /// <summary>
        /// With marshal false, the event is sent directly on the calling thread and is not logged.
        /// </summary>
        public void popup_hide_popup_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event popup hide_popup");
                Game.Marshal(() => _popup.StateMachine.SendEvent(new ParamEvent<string>("hide_popup")));
            } else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("hide_popup"));
            }
        }

        public void popup_show_popup() {
            Log.Info("Sending event popup show_popup");
            Game.MarshalAsync(() => _popup.StateMachine.SendEvent(new ParamEvent<string>("show_popup")));
        }

        public void popup_show_popup_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event popup show_popup");
                Game.Marshal(() => _popup.StateMachine.SendEvent(new ParamEvent<string>("show_popup")));
            } else {
                _popup.StateMachine.SendEvent(new ParamEvent<string>("show_popup"));
            }
        }
    }
}
