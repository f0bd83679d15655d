using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;
namespace Solrivex.BaseViews.Popups {
    /// <summary>
    /// This is a base class for Popups_fiends_celebration_friends_celebrating_tooltip view
    /// it provides direct access to view elements and basic view operations.
    /// </summary>
    public class PopupsFiendsCelebrationFriendsCelebratingTooltipViewBase : Node {
        /// <summary>
        /// Initializes Popups_fiends_celebration_friends_celebrating_tooltip and sets bounding rect to the size of root.
        /// Once <see cref="root"/> changes, the size should be changed too.
        /// </summary>
        /// <param name="root">Root node for the view. Should be updated to reflect new view content.</param>
        public PopupsFiendsCelebrationFriendsCelebratingTooltipViewBase(Node root): base(root.Game, root.ContentManager) {
            // Runs before any scene lookup, so the trace is written even when a missing element
            // makes construction throw.
            Log.Trace("Constructor");
            // The bounds are copied once from the root at construction; later changes to the
            // root's size are not picked up automatically.
            BoundingRect = root.BoundingRect;
            // The root must be attached before the lookups below, and the whole view is rejected
            // with an exception if any named element is missing.
            AddChild(root);
            // All the lookups happen here, so a constructed instance always holds a non-null
            // reference for every element field.
            InitializeComponent(root);
        }

        /// <summary>
        /// Called when the node is initialized. Wanted behaviour (<see cref="Node.RequestInitialize"/> XOR <see cref="Node.RequestDeinitialize"/>) behaviour is guaranteed during the execution.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Called when the node is deinitialized. Wanted behaviour (<see cref="Node.RequestInitialize"/> XOR <see cref="Node.RequestDeinitialize"/>) behaviour is guaranteed during the execution.
        /// Do modify scene node state (visibility, hittable, processed) when a transition is performed - use states' BeforeEnter()
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes scene element references and connects event handlers
        /// </summary>
        /// <param name="root">The scene node manager</param>
        private void InitializeComponent(Node root) {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _nameTxt = _modes.BfSearch<BitmapTextNode>("nameTxt");
            if (_nameTxt == null) throw new ViewVerificationException("Can not find field _nameTxt");
        }
        #pragma warning disable
                /// <summary>
                /// One logger is shared by every instance of this view, under a fixed name that
                /// matches the class.
                /// </summary>
                private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsFiendsCelebrationFriendsCelebratingTooltipViewBase", null);
        #pragma warning enable
        /// <summary>
        /// Set exactly once, in InitializeComponent, and never reassigned by this class.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Root of the scene
        /// </summary>
        public Node SceneRoot {
            get { return _root; }
        }
        /// <summary>
        /// The state node that receives the tooltip_0, tooltip_1 and default events below; nameTxt
        /// is searched for only beneath it.
        /// </summary>
        protected Node _modes;
        public Node Modes {
            get { return _modes; }
        }
        protected BitmapTextNode _nameTxt;
        public BitmapTextNode NameTxt {
            get { return _nameTxt; }
        }
        /// <summary>
        /// Modes tooltip_1 event dispatcher
        /// </summary>
        public void Modes_tooltip_1() {
            // Send event to Modes (context: Game.Context)
            Log.Info("Sending event Modes tooltip_1");
            // The async form queues the send on the game context and returns at once, so the state
            // may not have changed when this method returns.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1"));
            });/* Auto-generated statement */
        }

        /// <summary>
        /// Modes tooltip_1 synchronous event dispatcher
        /// </summary>
        /// <param name="marshal">Invoke the action on the game context</param>
        public void Modes_tooltip_1_Sync(bool marshal = true) {
            // Send event to Modes (context: Game.Context)
            if(marshal) {
                Log.Info("Sending event Modes tooltip_1");
                // The sync form blocks until the send has run on the game context, so the new
                // state is in place on return.
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1"));
                });/* Auto-generated statement */
            } else {
                // Sends directly on the calling thread; pass false only when already running on
                // the game context.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_1"));
            }
        }

        /// <summary>
        /// Modes tooltip_0 event dispatcher
        /// </summary>
        public void Modes_tooltip_0() {
            // Send event to Modes (context: Game.Context)
            Log.Info("Sending event Modes tooltip_0");
            // Same queued pattern as tooltip_1; only the event name differs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0"));
            });/* Auto-generated statement */
        }

        /// <summary>
        /// Modes tooltip_0 synchronous event dispatcher
        /// </summary>
        /// <param name="marshal">Invoke the action on the game context</param>
        public void Modes_tooltip_0_Sync(bool marshal = true) {
            // Send event to Modes (context: Game.Context)
            if(marshal) {
                Log.Info("Sending event Modes tooltip_0");
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0"));
                });/* Auto-generated statement */
            } else {
                // Sends without marshalling; the caller must already be on the game context.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_0"));
            }
        }

        /// <summary>
        /// Modes default event dispatcher
        /// </summary>
        public void Modes_default() {
            // Send event to Modes (context: Game.Context)
            Log.Info("Sending event Modes default");
            // The event names must match the state machine's own names exactly, or the event has
            // no effect here.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });/* Auto-generated statement */
        }

        /// <summary>
        /// Modes default synchronous event dispatcher
        /// </summary>
        /// <param name="marshal">Invoke the action on the game context</param>
        public void Modes_default_Sync(bool marshal = true) {
            // Send event to Modes (context: Game.Context)
            if(marshal) {
                Log.Info("Sending event Modes default");
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
                });/* Auto-generated statement */
            } else {
                // Sends without marshalling; the caller must already be on the game context.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
    }
}
