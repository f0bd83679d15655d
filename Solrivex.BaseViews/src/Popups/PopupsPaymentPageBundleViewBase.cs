/*
 * Wraps a prebuilt popup scene root as the child of this node, finds its named sub-nodes once with
 * breadth-first searches scoped to a parent, and then serves as a thin command layer over them.
 * Commands go outward: each public method logs, then sends one fixed string event to one node's
 * state machine, queued on the Game context, marshalled, or sent directly. Clicks come back
 * inward: each tooltip button's Clicked goes through a virtual handler into a public event. Every
 * command reads the resolved fields, so construction must finish before any command runs, and
 * Dispose detaches the click routing before the base tears down the tree.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using Solrivex.Common.View;
using Solrivex.BaseViews;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// View base for the payment popup. It holds one "Modes" node with six bundle layouts,
    /// BundleStates_0 to BundleStates_5. Each layout owns a tooltip button, three booster holders
    /// and a subscribe holder. Every element is resolved once, in the constructor. The rest of the
    /// class only sends string events to the state machines of those nodes and forwards tooltip
    /// clicks.
    /// </summary>
    public class PopupsPaymentPageBundleViewBase : Node
    {
        /// <summary>
        /// One shared logger for every instance. Trace lines mark the lifecycle, and Info lines
        /// mark each state event and click.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPaymentPageBundleViewBase", null);
    
        /// <summary>
        /// The scene node passed to the constructor. It is the first child of this view and the
        /// starting point of every lookup.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        
        /// <summary>
        /// Parent of the six layout nodes. It receives the "right_side" and "left_side" events.
        /// </summary>
        public Node Modes { get { return _modes; } }
        
        /// <summary>
        /// Layout 5 is declared and resolved before layouts 0 to 4. The order of these members
        /// follows the scene, not the number in the name.
        /// </summary>
        public Node BundleStates_5 { get { return _bundleStates_5; } }
        
        /// <summary>
        /// Each layout has its own button named "btnBundleTooltip". The per-layout field is what
        /// tells them apart.
        /// </summary>
        public ButtonNode BundleStates_5btnBundleTooltip { get { return _bundleStates_5btnBundleTooltip; } }
        
        /// <summary>
        /// The search for this node runs only under layout 5, so it is a different node from the
        /// boosterHolder_2 of every other layout even though they all share the name. It is
        /// non-null once the constructor returns, because a missed lookup throws instead of leaving
        /// the field null. This class sends it no events and only exposes it through this getter.
        /// </summary>
        public Node BundleStates_5boosterHolder_2 { get { return _bundleStates_5boosterHolder_2; } }
        
        /// <summary>
        /// Subscribe holder of layout 5, found under that layout in the same way as the booster
        /// holders. The class only exposes it. The bundle_subscribe event goes to the layout node's
        /// state machine, not to this holder.
        /// </summary>
        public Node BundleStates_5boosterSubscribeHolder { get { return _bundleStates_5boosterSubscribeHolder; } }
        
        /// <summary>
        /// The middle booster holder of layout 5. It is looked up after the subscribe holder, and
        /// the getters follow that lookup order rather than the numbers in the names.
        /// </summary>
        public Node BundleStates_5boosterHolder_1 { get { return _bundleStates_5boosterHolder_1; } }
        
        /// <summary>
        /// The last holder of layout 5 to be resolved. A failed lookup here still throws, even
        /// though the layout's other four children have already been assigned.
        /// </summary>
        public Node BundleStates_5boosterHolder_0 { get { return _bundleStates_5boosterHolder_0; } }
        
        /// <summary>
        /// Getter for layout 0. It has the same shape as layout 5, and the layout methods below
        /// reach it only through its own field, so an event sent to another layout never reaches
        /// this one.
        /// </summary>
        public Node BundleStates_0 { get { return _bundleStates_0; } }
        
        /// <summary>
        /// Tooltip button of layout 0. Its Clicked goes to OnBundleStates_0btnBundleTooltipClicked
        /// and from there to BundleStates_0btnBundleTooltipClicked. Its hover and up methods change
        /// only the button's own state machine.
        /// </summary>
        public ButtonNode BundleStates_0btnBundleTooltip { get { return _bundleStates_0btnBundleTooltip; } }
        
        public Node BundleStates_0boosterHolder_2 { get { return _bundleStates_0boosterHolder_2; } }
        
        public Node BundleStates_0boosterSubscribeHolder { get { return _bundleStates_0boosterSubscribeHolder; } }
        
        public Node BundleStates_0boosterHolder_1 { get { return _bundleStates_0boosterHolder_1; } }
        
        public Node BundleStates_0boosterHolder_0 { get { return _bundleStates_0boosterHolder_0; } }
        
        /// <summary>
        /// Layout 1 node. It was resolved under _modes, so if another node named BundleStates_1
        /// exists elsewhere under the root, it is not the one returned here.
        /// </summary>
        public Node BundleStates_1 { get { return _bundleStates_1; } }
        
        public ButtonNode BundleStates_1btnBundleTooltip { get { return _bundleStates_1btnBundleTooltip; } }
        
        public Node BundleStates_1boosterHolder_2 { get { return _bundleStates_1boosterHolder_2; } }
        
        public Node BundleStates_1boosterSubscribeHolder { get { return _bundleStates_1boosterSubscribeHolder; } }
        
        public Node BundleStates_1boosterHolder_1 { get { return _bundleStates_1boosterHolder_1; } }
        
        public Node BundleStates_1boosterHolder_0 { get { return _bundleStates_1boosterHolder_0; } }
        
        /// <summary>
        /// Layout 2 node. It is the target of every BundleStates_2_ method and the search scope for
        /// its five children.
        /// </summary>
        public Node BundleStates_2 { get { return _bundleStates_2; } }
        
        public ButtonNode BundleStates_2btnBundleTooltip { get { return _bundleStates_2btnBundleTooltip; } }
        
        public Node BundleStates_2boosterHolder_2 { get { return _bundleStates_2boosterHolder_2; } }
        
        public Node BundleStates_2boosterSubscribeHolder { get { return _bundleStates_2boosterSubscribeHolder; } }
        
        public Node BundleStates_2boosterHolder_1 { get { return _bundleStates_2boosterHolder_1; } }
        
        public Node BundleStates_2boosterHolder_0 { get { return _bundleStates_2boosterHolder_0; } }
        
        /// <summary>
        /// Layout 3 node. Like the other layouts, it has no getter-side check, because the
        /// constructor already guarantees that it is non-null.
        /// </summary>
        public Node BundleStates_3 { get { return _bundleStates_3; } }
        
        public ButtonNode BundleStates_3btnBundleTooltip { get { return _bundleStates_3btnBundleTooltip; } }
        
        public Node BundleStates_3boosterHolder_2 { get { return _bundleStates_3boosterHolder_2; } }
        
        public Node BundleStates_3boosterSubscribeHolder { get { return _bundleStates_3boosterSubscribeHolder; } }
        
        public Node BundleStates_3boosterHolder_1 { get { return _bundleStates_3boosterHolder_1; } }
        
        public Node BundleStates_3boosterHolder_0 { get { return _bundleStates_3boosterHolder_0; } }
        
        /// <summary>
        /// Layout 4 node. It is the last layout resolved, so a scene that lacks only this layout
        /// fails after all the earlier fields are set.
        /// </summary>
        public Node BundleStates_4 { get { return _bundleStates_4; } }
        
        /// <summary>
        /// Tooltip button of layout 4. Its click reaches BundleStates_4btnBundleTooltipClicked
        /// through OnBundleStates_4btnBundleTooltipClicked.
        /// </summary>
        public ButtonNode BundleStates_4btnBundleTooltip { get { return _bundleStates_4btnBundleTooltip; } }
        
        public Node BundleStates_4boosterHolder_2 { get { return _bundleStates_4boosterHolder_2; } }
        
        public Node BundleStates_4boosterSubscribeHolder { get { return _bundleStates_4boosterSubscribeHolder; } }
        
        public Node BundleStates_4boosterHolder_1 { get { return _bundleStates_4boosterHolder_1; } }
        
        public Node BundleStates_4boosterHolder_0 { get { return _bundleStates_4boosterHolder_0; } }
        
        /// <summary>
        /// Set once in InitializeComponent and never reassigned in this class. Subclasses can reach
        /// the fields directly, but replacing one would leave its Clicked subscription on the old
        /// node.
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// Read by the Modes_ commands and used as the search scope for the six layouts. The queued
        /// lambdas read this field when they run, not when they are queued. A subclass that changed
        /// it would redirect later sends, but the layouts already found under the old node would
        /// stay as they are.
        /// </summary>
        protected Node _modes;
        
        /// <summary>
        /// Layout 5 node. It is the first layout assigned, and it scopes the searches for the
        /// tooltip button and the holders that belong to it.
        /// </summary>
        protected Node _bundleStates_5;
        
        /// <summary>
        /// This field is subscribed in InitializeComponent and read again in Dispose. It must still
        /// point at the same button at that time, or the removal targets a different node and the
        /// original subscription stays attached.
        /// </summary>
        protected ButtonNode _bundleStates_5btnBundleTooltip;
        
        protected Node _bundleStates_5boosterHolder_2;
        
        protected Node _bundleStates_5boosterSubscribeHolder;
        
        protected Node _bundleStates_5boosterHolder_1;
        
        protected Node _bundleStates_5boosterHolder_0;
        
        protected Node _bundleStates_0;
        
        /// <summary>
        /// Tooltip button of layout 0. The same subscribe and unsubscribe pairing as for layout 5
        /// applies.
        /// </summary>
        protected ButtonNode _bundleStates_0btnBundleTooltip;
        
        protected Node _bundleStates_0boosterHolder_2;
        
        protected Node _bundleStates_0boosterSubscribeHolder;
        
        protected Node _bundleStates_0boosterHolder_1;
        
        protected Node _bundleStates_0boosterHolder_0;
        
        protected Node _bundleStates_1;
        
        protected ButtonNode _bundleStates_1btnBundleTooltip;
        
        protected Node _bundleStates_1boosterHolder_2;
        
        protected Node _bundleStates_1boosterSubscribeHolder;
        
        protected Node _bundleStates_1boosterHolder_1;
        
        protected Node _bundleStates_1boosterHolder_0;
        
        protected Node _bundleStates_2;
        
        protected ButtonNode _bundleStates_2btnBundleTooltip;
        
        protected Node _bundleStates_2boosterHolder_2;
        
        protected Node _bundleStates_2boosterSubscribeHolder;
        
        protected Node _bundleStates_2boosterHolder_1;
        
        protected Node _bundleStates_2boosterHolder_0;
        
        protected Node _bundleStates_3;
        
        protected ButtonNode _bundleStates_3btnBundleTooltip;
        
        protected Node _bundleStates_3boosterHolder_2;
        
        protected Node _bundleStates_3boosterSubscribeHolder;
        
        protected Node _bundleStates_3boosterHolder_1;
        
        protected Node _bundleStates_3boosterHolder_0;
        
        protected Node _bundleStates_4;
        
        protected ButtonNode _bundleStates_4btnBundleTooltip;
        
        protected Node _bundleStates_4boosterHolder_2;
        
        protected Node _bundleStates_4boosterSubscribeHolder;
        
        protected Node _bundleStates_4boosterHolder_1;
        
        /// <summary>
        /// The last lookup in InitializeComponent. Once this is set without a throw, the six
        /// Clicked subscriptions follow.
        /// </summary>
        protected Node _bundleStates_4boosterHolder_0;
        
        /// <summary>
        /// Raised from the matching protected handler when the layout 5 tooltip button reports a
        /// click. A listener may subscribe at any time after construction. Clicks before that are
        /// only logged.
        /// </summary>
        public event Action BundleStates_5btnBundleTooltipClicked;
        
        /// <summary>
        /// This event is raised only by OnBundleStates_0btnBundleTooltipClicked, so a subclass
        /// override that does not call base silences it. A listener added here receives clicks from
        /// the layout 0 button only.
        /// </summary>
        public event Action BundleStates_0btnBundleTooltipClicked;
        
        /// <summary>
        /// Fires for the layout 1 tooltip button alone. It carries no arguments, so the layout is
        /// known only from the event that fired.
        /// </summary>
        public event Action BundleStates_1btnBundleTooltipClicked;
        
        public event Action BundleStates_2btnBundleTooltipClicked;
        
        public event Action BundleStates_3btnBundleTooltipClicked;
        
        /// <summary>
        /// The last of the six click events. Each one is tied to its own button, and no single
        /// event reports clicks from all layouts.
        /// </summary>
        public event Action BundleStates_4btnBundleTooltipClicked;
        
        /// <summary>
        /// A null root fails with a NullReferenceException before any of this body runs, because
        /// the base call reads root.Game. BoundingRect is copied before the root is attached, so
        /// the view and its content share one rectangle. The lookups run only after AddChild. If
        /// one throws, the exception leaves the constructor with the root already attached and no
        /// view returned to the caller.
        /// </summary>
        public PopupsPaymentPageBundleViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // This Trace line comes before any lookup, so when construction fails, the log shows
            // "Constructor" with no later lifecycle lines from this view.
            Log.Trace("Constructor");
            // The view takes the root's bounds as its own instead of computing them from its
            // children.
            BoundingRect = root.BoundingRect;
            // From this point the root is a child of the view. A lookup failure after this leaves
            // it attached to a view object that the caller never receives.
            AddChild(root);
            // This must stay last. Every element has to be resolved before any public method can
            // send events to it.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Only logs and defers to the base. This is a hook for subclasses, which should still call
        /// base.
        /// </summary>
        protected override void OnInitialize()
        {
            // Written on entry, before the base initializes, so the log entry appears ahead of
            // anything the base does.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        
        /// <summary>
        /// Mirror of OnInitialize. Only logs and defers to the base.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Written before the base deinitializes, so it shows up even if the base call throws.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Resolves every scene element with a breadth-first search, and throws
        /// ViewVerificationException on the first one that is missing, so a broken scene fails at
        /// construction time rather than later on a null field. Layout nodes are searched under
        /// _modes, and each layout's children are searched under that layout node. This scoping is
        /// required because all six layouts use the same child names ("btnBundleTooltip",
        /// "boosterHolder_0" and so on). Searching from _root instead would return the same nearest
        /// match for every layout. Within a layout, a breadth-first search picks the shallowest
        /// node with the name, so a deeper duplicate is never chosen. The six Clicked subscriptions
        /// come only after all 44 lookups succeed. A scene that fails verification therefore never
        /// has handlers attached. A layout missing any one of its six children aborts the whole
        /// view.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _bundleStates_5 = _modes.BfSearch<Node>("BundleStates_5");
            if (_bundleStates_5 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_5");
            _bundleStates_5btnBundleTooltip = _bundleStates_5.BfSearch<ButtonNode>("btnBundleTooltip");
            if (_bundleStates_5btnBundleTooltip == null)
                throw new ViewVerificationException("Can not find field _bundleStates_5btnBundleTooltip");
            _bundleStates_5boosterHolder_2 = _bundleStates_5.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_5boosterHolder_2 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_5boosterHolder_2");
            _bundleStates_5boosterSubscribeHolder = _bundleStates_5.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_5boosterSubscribeHolder == null)
                throw new ViewVerificationException("Can not find field _bundleStates_5boosterSubscribeHolder");
            _bundleStates_5boosterHolder_1 = _bundleStates_5.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_5boosterHolder_1 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_5boosterHolder_1");
            _bundleStates_5boosterHolder_0 = _bundleStates_5.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_5boosterHolder_0 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_5boosterHolder_0");
            _bundleStates_0 = _modes.BfSearch<Node>("BundleStates_0");
            if (_bundleStates_0 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_0");
            _bundleStates_0btnBundleTooltip = _bundleStates_0.BfSearch<ButtonNode>("btnBundleTooltip");
            if (_bundleStates_0btnBundleTooltip == null)
                throw new ViewVerificationException("Can not find field _bundleStates_0btnBundleTooltip");
            _bundleStates_0boosterHolder_2 = _bundleStates_0.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_0boosterHolder_2 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_0boosterHolder_2");
            _bundleStates_0boosterSubscribeHolder = _bundleStates_0.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_0boosterSubscribeHolder == null)
                throw new ViewVerificationException("Can not find field _bundleStates_0boosterSubscribeHolder");
            _bundleStates_0boosterHolder_1 = _bundleStates_0.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_0boosterHolder_1 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_0boosterHolder_1");
            _bundleStates_0boosterHolder_0 = _bundleStates_0.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_0boosterHolder_0 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_0boosterHolder_0");
            _bundleStates_1 = _modes.BfSearch<Node>("BundleStates_1");
            if (_bundleStates_1 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_1");
            _bundleStates_1btnBundleTooltip = _bundleStates_1.BfSearch<ButtonNode>("btnBundleTooltip");
            if (_bundleStates_1btnBundleTooltip == null)
                throw new ViewVerificationException("Can not find field _bundleStates_1btnBundleTooltip");
            _bundleStates_1boosterHolder_2 = _bundleStates_1.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_1boosterHolder_2 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_1boosterHolder_2");
            _bundleStates_1boosterSubscribeHolder = _bundleStates_1.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_1boosterSubscribeHolder == null)
                throw new ViewVerificationException("Can not find field _bundleStates_1boosterSubscribeHolder");
            _bundleStates_1boosterHolder_1 = _bundleStates_1.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_1boosterHolder_1 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_1boosterHolder_1");
            _bundleStates_1boosterHolder_0 = _bundleStates_1.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_1boosterHolder_0 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_1boosterHolder_0");
            _bundleStates_2 = _modes.BfSearch<Node>("BundleStates_2");
            if (_bundleStates_2 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_2");
            _bundleStates_2btnBundleTooltip = _bundleStates_2.BfSearch<ButtonNode>("btnBundleTooltip");
            if (_bundleStates_2btnBundleTooltip == null)
                throw new ViewVerificationException("Can not find field _bundleStates_2btnBundleTooltip");
            _bundleStates_2boosterHolder_2 = _bundleStates_2.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_2boosterHolder_2 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_2boosterHolder_2");
            _bundleStates_2boosterSubscribeHolder = _bundleStates_2.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_2boosterSubscribeHolder == null)
                throw new ViewVerificationException("Can not find field _bundleStates_2boosterSubscribeHolder");
            _bundleStates_2boosterHolder_1 = _bundleStates_2.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_2boosterHolder_1 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_2boosterHolder_1");
            _bundleStates_2boosterHolder_0 = _bundleStates_2.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_2boosterHolder_0 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_2boosterHolder_0");
            _bundleStates_3 = _modes.BfSearch<Node>("BundleStates_3");
            if (_bundleStates_3 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_3");
            _bundleStates_3btnBundleTooltip = _bundleStates_3.BfSearch<ButtonNode>("btnBundleTooltip");
            if (_bundleStates_3btnBundleTooltip == null)
                throw new ViewVerificationException("Can not find field _bundleStates_3btnBundleTooltip");
            _bundleStates_3boosterHolder_2 = _bundleStates_3.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_3boosterHolder_2 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_3boosterHolder_2");
            _bundleStates_3boosterSubscribeHolder = _bundleStates_3.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_3boosterSubscribeHolder == null)
                throw new ViewVerificationException("Can not find field _bundleStates_3boosterSubscribeHolder");
            _bundleStates_3boosterHolder_1 = _bundleStates_3.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_3boosterHolder_1 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_3boosterHolder_1");
            _bundleStates_3boosterHolder_0 = _bundleStates_3.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_3boosterHolder_0 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_3boosterHolder_0");
            _bundleStates_4 = _modes.BfSearch<Node>("BundleStates_4");
            if (_bundleStates_4 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_4");
            _bundleStates_4btnBundleTooltip = _bundleStates_4.BfSearch<ButtonNode>("btnBundleTooltip");
            if (_bundleStates_4btnBundleTooltip == null)
                throw new ViewVerificationException("Can not find field _bundleStates_4btnBundleTooltip");
            _bundleStates_4boosterHolder_2 = _bundleStates_4.BfSearch<Node>("boosterHolder_2");
            if (_bundleStates_4boosterHolder_2 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_4boosterHolder_2");
            _bundleStates_4boosterSubscribeHolder = _bundleStates_4.BfSearch<Node>("boosterSubscribeHolder");
            if (_bundleStates_4boosterSubscribeHolder == null)
                throw new ViewVerificationException("Can not find field _bundleStates_4boosterSubscribeHolder");
            _bundleStates_4boosterHolder_1 = _bundleStates_4.BfSearch<Node>("boosterHolder_1");
            if (_bundleStates_4boosterHolder_1 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_4boosterHolder_1");
            _bundleStates_4boosterHolder_0 = _bundleStates_4.BfSearch<Node>("boosterHolder_0");
            if (_bundleStates_4boosterHolder_0 == null)
                throw new ViewVerificationException("Can not find field _bundleStates_4boosterHolder_0");
            _bundleStates_5btnBundleTooltip.Clicked += OnBundleStates_5btnBundleTooltipClicked;
            _bundleStates_0btnBundleTooltip.Clicked += OnBundleStates_0btnBundleTooltipClicked;
            _bundleStates_1btnBundleTooltip.Clicked += OnBundleStates_1btnBundleTooltipClicked;
            _bundleStates_2btnBundleTooltip.Clicked += OnBundleStates_2btnBundleTooltipClicked;
            _bundleStates_3btnBundleTooltip.Clicked += OnBundleStates_3btnBundleTooltipClicked;
            _bundleStates_4btnBundleTooltip.Clicked += OnBundleStates_4btnBundleTooltipClicked;
        }
        
        /// <summary>
        /// Asks the Modes state machine to switch to the right-side arrangement. The send is handed
        /// to the game context through MarshalAsync, so this returns without waiting for the
        /// transition. The string must match an event name defined for the Modes node in the scene.
        /// A misspelt name still compiles and is only caught at run time, if at all.
        /// </summary>
        public void Modes_right_side()
        {
            // Written at call time on the caller's thread, before the queued send runs, so the log
            // records when a request was made and not when the state machine received it.
            Log.Info("Sending event Modes right_side");
            // The lambda captures this and reads _modes only when it runs, and a new ParamEvent is
            // built for each call. Two quick calls therefore queue two separate sends of the same
            // event.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("right_side")));
        }
        
        /// <summary>
        /// Same event as Modes_right_side, but sent through Marshal instead of MarshalAsync. Pass
        /// marshal = false only when already running on the game's context. That branch calls the
        /// state machine directly on the calling thread and writes no log line.
        /// </summary>
        public void Modes_right_side_Sync(bool marshal = true)
        {
            // Only the marshalled branch logs. Direct sends are therefore missing from the Info
            // log.
            if (marshal)
            {
                {
                    // This line runs on the caller's thread before the hand-off, so the marshalled
                    // form logs exactly as the async form does.
                    Log.Info("Sending event Modes right_side");
                    // Passes the same Game context as the async form. The only difference is
                    // Marshal instead of MarshalAsync. The event string must match
                    // Modes_right_side exactly, or the two forms would behave differently.
                    ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("right_side")));
                }
            }
            else
            {
                // Direct call on the current thread, with no context hand-off.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("right_side"));
            }
        }
        
        /// <summary>
        /// Asks the Modes state machine to switch to the left-side arrangement, without waiting. It
        /// is the counterpart of Modes_right_side and uses the same queued path.
        /// </summary>
        public void Modes_left_side()
        {
            // Logged before the hand-off, with the same message format as right_side. The two
            // directions can be told apart in the log only by the final word.
            Log.Info("Sending event Modes left_side");
            // Sends "left_side" to the same Modes state machine that receives "right_side". Which
            // arrangement shows depends on which event reaches it last.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("left_side")));
        }
        
        /// <summary>
        /// Blocking or direct form of Modes_left_side. The same rule applies: marshal = false is
        /// for callers already on the game context, and it skips the log line.
        /// </summary>
        public void Modes_left_side_Sync(bool marshal = true)
        {
            // The default is true, so Modes_left_side_Sync() and Modes_left_side_Sync(true) take
            // the same marshalled, logged path. Only an explicit false skips both the log and the
            // hand-off.
            if (marshal)
            {
                {
                    Log.Info("Sending event Modes left_side");
                    ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("left_side")));
                }
            }
            else
            {
                // No Game context is involved here. Called from a thread other than the game's,
                // the state machine is used from that thread.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("left_side"));
            }
        }
        
        /// <summary>
        /// Sends "bundle_subscribe" to layout 5. Every layout exposes the same five events:
        /// bundle_subscribe, hide, bundle_1, bundle_2 and bundle_3. Each event goes only to the
        /// layout named in the method, so switching all layouts takes one call per layout.
        /// </summary>
        public void BundleStates_5_bundle_subscribe()
        {
            // Example: BundleStates_5_bundle_subscribe() logs "Sending event BundleStates_5
            // bundle_subscribe" right away, then queues the send. The state machine receives the
            // event later, on the Game context.
            Log.Info("Sending event BundleStates_5 bundle_subscribe");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
        }
        
        /// <summary>
        /// Synchronous pair of BundleStates_5_bundle_subscribe. Each layout method below has the
        /// same pair, with the same marshal flag rule: false means call directly on the current
        /// thread, with no log.
        /// </summary>
        public void BundleStates_5_bundle_subscribe_Sync(bool marshal = true)
        {
            // Example: BundleStates_5_bundle_subscribe_Sync(false) writes no log and calls
            // SendEvent("bundle_subscribe") on _bundleStates_5 at once. With no argument, it logs
            // first and then goes through Marshal.
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_5 bundle_subscribe");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
                }
            }
            else
            {
                _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe"));
            }
        }
        
        /// <summary>
        /// Sends "hide" to layout 5 only. Other layouts and the Modes node keep their current
        /// state.
        /// </summary>
        public void BundleStates_5_hide()
        {
            // Like every send here, this does not check whether layout 5 is currently shown. The
            // state machine alone decides what "hide" does from its present state.
            Log.Info("Sending event BundleStates_5 hide");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void BundleStates_5_hide_Sync(bool marshal = true)
        {
            // The same branch shape as every _Sync method. Only the event string and the target
            // field change from one method to the next.
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_5 hide");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                }
            }
            else
            {
                // A direct send. Any exception from the state machine reaches the caller of
                // BundleStates_5_hide_Sync(false) on its own thread.
                _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// bundle_1, bundle_2 and bundle_3 are separate events, not one event with a number
        /// argument. Each ParamEvent carries only its name string.
        /// </summary>
        public void BundleStates_5_bundle_1()
        {
            // A queued request to show the first bundle on layout 5 only. It does not hide layouts
            // 0 to 4, and a separate hide call is needed for each of those.
            Log.Info("Sending event BundleStates_5 bundle_1");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
        }
        
        public void BundleStates_5_bundle_1_Sync(bool marshal = true)
        {
            // With marshal = true, the log and then the Marshal call run in that order on the
            // caller's thread.
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_5 bundle_1");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
                }
            }
            else
            {
                _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_1"));
            }
        }
        
        public void BundleStates_5_bundle_2()
        {
            // Sends "bundle_2", one of the three separate bundle events. The number in the name is
            // part of the string and is not a parameter.
            Log.Info("Sending event BundleStates_5 bundle_2");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
        }
        
        public void BundleStates_5_bundle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_5 bundle_2");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
                }
            }
            else
            {
                _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_2"));
            }
        }
        
        public void BundleStates_5_bundle_3()
        {
            // The last of the three bundle events for layout 5. Like the others, it reaches only
            // _bundleStates_5.
            Log.Info("Sending event BundleStates_5 bundle_3");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
        }
        
        public void BundleStates_5_bundle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_5 bundle_3");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
                }
            }
            else
            {
                _bundleStates_5.StateMachine.SendEvent(new ParamEvent<string>("bundle_3"));
            }
        }
        
        /// <summary>
        /// Sends "hover" to the layout 5 tooltip button's own state machine. This changes only the
        /// button's visual state and does not raise BundleStates_5btnBundleTooltipClicked. Clicks
        /// come only from the button's Clicked event.
        /// </summary>
        public void BundleStates_5btnBundleTooltip_hover()
        {
            // Targets the button node's own state machine, not the layout's. The layout 5 node
            // receives nothing from this call.
            Log.Info("Sending event BundleStates_5btnBundleTooltip hover");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_5btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        
        public void BundleStates_5btnBundleTooltip_hover_Sync(bool marshal = true)
        {
            // The marshal flag follows the same rule as in the layout methods. False sends "hover"
            // to the button directly, with no log line.
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_5btnBundleTooltip hover");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_5btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
                }
            }
            else
            {
                _bundleStates_5btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        
        /// <summary>
        /// Sends "up" to the layout 5 tooltip button. Like hover, it drives the button state
        /// directly and raises no click.
        /// </summary>
        public void BundleStates_5btnBundleTooltip_up()
        {
            // "up" is sent without a preceding "hover". This class adds no ordering between the
            // two, so any sequence is left to the button's state machine.
            Log.Info("Sending event BundleStates_5btnBundleTooltip up");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_5btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void BundleStates_5btnBundleTooltip_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_5btnBundleTooltip up");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_5btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
                }
            }
            else
            {
                _bundleStates_5btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Layout 0 counterpart of BundleStates_5_bundle_subscribe. The event string is identical,
        /// and only the target node differs.
        /// </summary>
        public void BundleStates_0_bundle_subscribe()
        {
            // The log text names layout 0, so log lines can be matched to a layout even though all
            // six layouts send identical event strings.
            Log.Info("Sending event BundleStates_0 bundle_subscribe");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
        }
        
        public void BundleStates_0_bundle_subscribe_Sync(bool marshal = true)
        {
            // This is the marshalled path for layout 0. Apart from the target field and the log
            // text, it matches layout 5's pair.
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_0 bundle_subscribe");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
                }
            }
            else
            {
                _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe"));
            }
        }
        
        public void BundleStates_0_hide()
        {
            // Hides only layout 0. Showing a different layout afterwards needs its own call, such
            // as BundleStates_1_bundle_1.
            Log.Info("Sending event BundleStates_0 hide");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void BundleStates_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_0 hide");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                }
            }
            else
            {
                _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        public void BundleStates_0_bundle_1()
        {
            // Sends the same "bundle_1" string that layout 5 uses. The target field is what makes
            // this a layout 0 command.
            Log.Info("Sending event BundleStates_0 bundle_1");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
        }
        
        public void BundleStates_0_bundle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_0 bundle_1");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
                }
            }
            else
            {
                _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_1"));
            }
        }
        
        public void BundleStates_0_bundle_2()
        {
            Log.Info("Sending event BundleStates_0 bundle_2");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
        }
        
        public void BundleStates_0_bundle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_0 bundle_2");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
                }
            }
            else
            {
                _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_2"));
            }
        }
        
        public void BundleStates_0_bundle_3()
        {
            // The last bundle event for layout 0. The lambda reads _bundleStates_0 when it runs on
            // the Game context.
            Log.Info("Sending event BundleStates_0 bundle_3");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
        }
        
        public void BundleStates_0_bundle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_0 bundle_3");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
                }
            }
            else
            {
                _bundleStates_0.StateMachine.SendEvent(new ParamEvent<string>("bundle_3"));
            }
        }
        
        /// <summary>
        /// Hover for the layout 0 tooltip button only. The other five buttons are untouched.
        /// </summary>
        public void BundleStates_0btnBundleTooltip_hover()
        {
            // Drives the hover state of the layout 0 button only. It raises no click, and
            // BundleStates_0btnBundleTooltipClicked stays silent.
            Log.Info("Sending event BundleStates_0btnBundleTooltip hover");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_0btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        
        public void BundleStates_0btnBundleTooltip_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_0btnBundleTooltip hover");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_0btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
                }
            }
            else
            {
                _bundleStates_0btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        
        public void BundleStates_0btnBundleTooltip_up()
        {
            // Sends "up" to the layout 0 button, on the same queued path as hover.
            Log.Info("Sending event BundleStates_0btnBundleTooltip up");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_0btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void BundleStates_0btnBundleTooltip_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_0btnBundleTooltip up");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_0btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
                }
            }
            else
            {
                _bundleStates_0btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Layout 1 counterpart of the bundle_subscribe event.
        /// </summary>
        public void BundleStates_1_bundle_subscribe()
        {
            // Layout 1 uses its own field, so this queued send cannot reach layout 0 or layout 5,
            // which share the same event names.
            Log.Info("Sending event BundleStates_1 bundle_subscribe");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
        }
        
        public void BundleStates_1_bundle_subscribe_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_1 bundle_subscribe");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
                }
            }
            else
            {
                _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe"));
            }
        }
        
        public void BundleStates_1_hide()
        {
            Log.Info("Sending event BundleStates_1 hide");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void BundleStates_1_hide_Sync(bool marshal = true)
        {
            // With the default flag, the "Sending event BundleStates_1 hide" line appears before
            // Marshal is called.
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_1 hide");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                }
            }
            else
            {
                _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        public void BundleStates_1_bundle_1()
        {
            // Example: a call to show bundle 1 on layout 1 together with bundle 2 on layout 2
            // takes two calls, BundleStates_1_bundle_1() and BundleStates_2_bundle_2(), each
            // queued on its own.
            Log.Info("Sending event BundleStates_1 bundle_1");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
        }
        
        public void BundleStates_1_bundle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_1 bundle_1");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
                }
            }
            else
            {
                _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_1"));
            }
        }
        
        public void BundleStates_1_bundle_2()
        {
            Log.Info("Sending event BundleStates_1 bundle_2");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
        }
        
        public void BundleStates_1_bundle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_1 bundle_2");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
                }
            }
            else
            {
                _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_2"));
            }
        }
        
        public void BundleStates_1_bundle_3()
        {
            Log.Info("Sending event BundleStates_1 bundle_3");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
        }
        
        public void BundleStates_1_bundle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_1 bundle_3");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
                }
            }
            else
            {
                _bundleStates_1.StateMachine.SendEvent(new ParamEvent<string>("bundle_3"));
            }
        }
        
        public void BundleStates_1btnBundleTooltip_hover()
        {
            // Targets the layout 1 tooltip button's state machine. Layout 1 itself is unaffected.
            Log.Info("Sending event BundleStates_1btnBundleTooltip hover");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_1btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        
        public void BundleStates_1btnBundleTooltip_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_1btnBundleTooltip hover");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_1btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
                }
            }
            else
            {
                _bundleStates_1btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        
        public void BundleStates_1btnBundleTooltip_up()
        {
            Log.Info("Sending event BundleStates_1btnBundleTooltip up");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_1btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void BundleStates_1btnBundleTooltip_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_1btnBundleTooltip up");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_1btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
                }
            }
            else
            {
                _bundleStates_1btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Layout 2 counterpart of the bundle_subscribe event.
        /// </summary>
        public void BundleStates_2_bundle_subscribe()
        {
            // The layout 2 counterpart of the subscribe send. It uses the same Game context and
            // the same MarshalAsync path.
            Log.Info("Sending event BundleStates_2 bundle_subscribe");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
        }
        
        public void BundleStates_2_bundle_subscribe_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_2 bundle_subscribe");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
                }
            }
            else
            {
                _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe"));
            }
        }
        
        public void BundleStates_2_hide()
        {
            Log.Info("Sending event BundleStates_2 hide");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void BundleStates_2_hide_Sync(bool marshal = true)
        {
            // The same flag rule: false is meant for callers already on the game's context, and it
            // leaves no Info line.
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_2 hide");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                }
            }
            else
            {
                _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        public void BundleStates_2_bundle_1()
        {
            Log.Info("Sending event BundleStates_2 bundle_1");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
        }
        
        public void BundleStates_2_bundle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_2 bundle_1");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
                }
            }
            else
            {
                _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_1"));
            }
        }
        
        public void BundleStates_2_bundle_2()
        {
            Log.Info("Sending event BundleStates_2 bundle_2");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
        }
        
        public void BundleStates_2_bundle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_2 bundle_2");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
                }
            }
            else
            {
                _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_2"));
            }
        }
        
        public void BundleStates_2_bundle_3()
        {
            Log.Info("Sending event BundleStates_2 bundle_3");
            // Sends "bundle_3" to layout 2 only, queued, with a fresh ParamEvent for each call.
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
        }
        
        public void BundleStates_2_bundle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_2 bundle_3");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
                }
            }
            else
            {
                _bundleStates_2.StateMachine.SendEvent(new ParamEvent<string>("bundle_3"));
            }
        }
        
        public void BundleStates_2btnBundleTooltip_hover()
        {
            Log.Info("Sending event BundleStates_2btnBundleTooltip hover");
            // Hover for the layout 2 button. Like the other hover methods, it raises no click
            // event.
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_2btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        
        public void BundleStates_2btnBundleTooltip_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_2btnBundleTooltip hover");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_2btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
                }
            }
            else
            {
                _bundleStates_2btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        
        public void BundleStates_2btnBundleTooltip_up()
        {
            Log.Info("Sending event BundleStates_2btnBundleTooltip up");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_2btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void BundleStates_2btnBundleTooltip_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_2btnBundleTooltip up");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_2btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
                }
            }
            else
            {
                _bundleStates_2btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Layout 3 counterpart of the bundle_subscribe event.
        /// </summary>
        public void BundleStates_3_bundle_subscribe()
        {
            Log.Info("Sending event BundleStates_3 bundle_subscribe");
            // Layout 3 has the same five layout events. Only the field and the log text differ
            // here.
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
        }
        
        public void BundleStates_3_bundle_subscribe_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_3 bundle_subscribe");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
                }
            }
            else
            {
                _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe"));
            }
        }
        
        public void BundleStates_3_hide()
        {
            Log.Info("Sending event BundleStates_3 hide");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void BundleStates_3_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_3 hide");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                }
            }
            else
            {
                // A direct send to layout 3 from the current thread, with no log and no context
                // hand-off.
                _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        public void BundleStates_3_bundle_1()
        {
            Log.Info("Sending event BundleStates_3 bundle_1");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
        }
        
        public void BundleStates_3_bundle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_3 bundle_1");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
                }
            }
            else
            {
                _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_1"));
            }
        }
        
        public void BundleStates_3_bundle_2()
        {
            Log.Info("Sending event BundleStates_3 bundle_2");
            // The queued bundle_2 request for layout 3. It returns before the state machine
            // handles it.
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
        }
        
        public void BundleStates_3_bundle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_3 bundle_2");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
                }
            }
            else
            {
                _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_2"));
            }
        }
        
        public void BundleStates_3_bundle_3()
        {
            Log.Info("Sending event BundleStates_3 bundle_3");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
        }
        
        public void BundleStates_3_bundle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_3 bundle_3");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
                }
            }
            else
            {
                _bundleStates_3.StateMachine.SendEvent(new ParamEvent<string>("bundle_3"));
            }
        }
        
        public void BundleStates_3btnBundleTooltip_hover()
        {
            Log.Info("Sending event BundleStates_3btnBundleTooltip hover");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_3btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        
        public void BundleStates_3btnBundleTooltip_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_3btnBundleTooltip hover");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_3btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
                }
            }
            else
            {
                _bundleStates_3btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        
        public void BundleStates_3btnBundleTooltip_up()
        {
            Log.Info("Sending event BundleStates_3btnBundleTooltip up");
            // Sends "up" to the layout 3 button's state machine without going through the click
            // path.
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_3btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void BundleStates_3btnBundleTooltip_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_3btnBundleTooltip up");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_3btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
                }
            }
            else
            {
                _bundleStates_3btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Layout 4 counterpart of the bundle_subscribe event.
        /// </summary>
        public void BundleStates_4_bundle_subscribe()
        {
            Log.Info("Sending event BundleStates_4 bundle_subscribe");
            // Layout 4 is the last layout with these commands. Its subscribe send follows the same
            // queued pattern.
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
        }
        
        public void BundleStates_4_bundle_subscribe_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_4 bundle_subscribe");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe")));
                }
            }
            else
            {
                _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_subscribe"));
            }
        }
        
        public void BundleStates_4_hide()
        {
            Log.Info("Sending event BundleStates_4 hide");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void BundleStates_4_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_4 hide");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                }
            }
            else
            {
                // Direct hide for layout 4 with no log. Use it only when the caller is already on
                // the game's context.
                _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        public void BundleStates_4_bundle_1()
        {
            Log.Info("Sending event BundleStates_4 bundle_1");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
        }
        
        public void BundleStates_4_bundle_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_4 bundle_1");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_1")));
                }
            }
            else
            {
                _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_1"));
            }
        }
        
        public void BundleStates_4_bundle_2()
        {
            Log.Info("Sending event BundleStates_4 bundle_2");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
        }
        
        public void BundleStates_4_bundle_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_4 bundle_2");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_2")));
                }
            }
            else
            {
                _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_2"));
            }
        }
        
        public void BundleStates_4_bundle_3()
        {
            Log.Info("Sending event BundleStates_4 bundle_3");
            // The last bundle event for the last layout. It reaches _bundleStates_4 when the
            // queued lambda runs.
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
        }
        
        public void BundleStates_4_bundle_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_4 bundle_3");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_3")));
                }
            }
            else
            {
                _bundleStates_4.StateMachine.SendEvent(new ParamEvent<string>("bundle_3"));
            }
        }
        
        public void BundleStates_4btnBundleTooltip_hover()
        {
            Log.Info("Sending event BundleStates_4btnBundleTooltip hover");
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_4btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        
        public void BundleStates_4btnBundleTooltip_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_4btnBundleTooltip hover");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_4btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover")));
                }
            }
            else
            {
                _bundleStates_4btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        
        public void BundleStates_4btnBundleTooltip_up()
        {
            Log.Info("Sending event BundleStates_4btnBundleTooltip up");
            // Sends "up" to the layout 4 button, queued on the Game context, with no click raised.
            ContextMarshaller.MarshalAsync(Game, () => _bundleStates_4btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void BundleStates_4btnBundleTooltip_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                {
                    Log.Info("Sending event BundleStates_4btnBundleTooltip up");
                    ContextMarshaller.Marshal(Game, () => _bundleStates_4btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up")));
                }
            }
            else
            {
                // The last direct send in the class. It targets the layout 4 button's state
                // machine from the calling thread.
                _bundleStates_4btnBundleTooltip.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Subscribed to the layout 5 button's Clicked in InitializeComponent and removed in
        /// Dispose. It is virtual so a subclass can react first. An override that skips base stops
        /// listeners of BundleStates_5btnBundleTooltipClicked from being notified.
        /// </summary>
        protected virtual void OnBundleStates_5btnBundleTooltipClicked()
        {
            // The log line comes before the forwarding and is written whether or not anyone
            // listens, so clicks with no subscribers still appear in the Info log.
            Log.Info("BundleStates_5btnBundleTooltipClicked");
            {
                // The delegate is copied to a local before the null check. A listener removed on
                // another thread between the check and the call then cannot cause a
                // NullReferenceException. Listeners removed after the copy still receive this one
                // call.
                Action handler = BundleStates_5btnBundleTooltipClicked;
                if (handler != null)
                {
                    // Runs on whatever thread raised Clicked. An exception from a listener
                    // propagates back into the button's event dispatch.
                    handler();
                }
            }
        }
        
        /// <summary>
        /// Same forwarding as the layout 5 handler, for the layout 0 button.
        /// </summary>
        protected virtual void OnBundleStates_0btnBundleTooltipClicked()
        {
            // Logged with the layout 0 name before the event is read, so each of the six button
            // clicks leaves its own distinct line.
            Log.Info("BundleStates_0btnBundleTooltipClicked");
            {
                Action handler = BundleStates_0btnBundleTooltipClicked;
                if (handler != null)
                {
                    handler();
                }
            }
        }
        
        protected virtual void OnBundleStates_1btnBundleTooltipClicked()
        {
            // The layout 1 handler. It forwards to BundleStates_1btnBundleTooltipClicked with the
            // same local copy and null check as the layout 5 handler.
            Log.Info("BundleStates_1btnBundleTooltipClicked");
            {
                Action handler = BundleStates_1btnBundleTooltipClicked;
                if (handler != null)
                {
                    handler();
                }
            }
        }
        
        protected virtual void OnBundleStates_2btnBundleTooltipClicked()
        {
            // The layout 2 handler. An override can run its own code before or after calling base,
            // or can suppress the public event.
            Log.Info("BundleStates_2btnBundleTooltipClicked");
            {
                Action handler = BundleStates_2btnBundleTooltipClicked;
                if (handler != null)
                {
                    handler();
                }
            }
        }
        
        protected virtual void OnBundleStates_3btnBundleTooltipClicked()
        {
            // The layout 3 handler. When no listener is attached, the null check makes a click do
            // nothing beyond this log line.
            Log.Info("BundleStates_3btnBundleTooltipClicked");
            {
                Action handler = BundleStates_3btnBundleTooltipClicked;
                if (handler != null)
                {
                    handler();
                }
            }
        }
        
        protected virtual void OnBundleStates_4btnBundleTooltipClicked()
        {
            // The layout 4 handler. It is the last of the six and follows the same pattern.
            Log.Info("BundleStates_4btnBundleTooltipClicked");
            {
                Action handler = BundleStates_4btnBundleTooltipClicked;
                if (handler != null)
                {
                    handler();
                }
            }
        }
        
        /// <summary>
        /// Removes the six click subscriptions before the base disposes the node tree. This stops a
        /// button that outlives the view from calling back into a disposed view. The null checks
        /// cover a view whose construction threw before the button fields were set. In that case
        /// there is nothing to remove, and subscriptions exist only if every lookup succeeded.
        /// Removing a handler that was never added has no effect for a C# event, so repeated
        /// Dispose calls are harmless here. The unsubscribing runs whether disposing is true or
        /// false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Written on every call before any removal, so repeated Dispose calls each leave a
            // Trace line.
            Log.Trace("Dispose");
            // Each removal passes the same method group, on the same instance, as the matching +=
            // in InitializeComponent. C# turns that into an equal delegate, so it matches the
            // subscribed handler.
            if (_bundleStates_5btnBundleTooltip != null)
                _bundleStates_5btnBundleTooltip.Clicked -= OnBundleStates_5btnBundleTooltipClicked;
            // The same removal for the layout 0 button, checked and detached apart from the
            // others.
            if (_bundleStates_0btnBundleTooltip != null)
                _bundleStates_0btnBundleTooltip.Clicked -= OnBundleStates_0btnBundleTooltipClicked;
            if (_bundleStates_1btnBundleTooltip != null)
                _bundleStates_1btnBundleTooltip.Clicked -= OnBundleStates_1btnBundleTooltipClicked;
            if (_bundleStates_2btnBundleTooltip != null)
                _bundleStates_2btnBundleTooltip.Clicked -= OnBundleStates_2btnBundleTooltipClicked;
            if (_bundleStates_3btnBundleTooltip != null)
                _bundleStates_3btnBundleTooltip.Clicked -= OnBundleStates_3btnBundleTooltipClicked;
            // The last removal. All six removals run before base.Dispose, in the same order as the
            // subscriptions.
            if (_bundleStates_4btnBundleTooltip != null)
                _bundleStates_4btnBundleTooltip.Clicked -= OnBundleStates_4btnBundleTooltipClicked;
            // Must stay after the unsubscribing, so the buttons are still reachable when their
            // handlers are removed.
            base.Dispose(disposing);
        }
    }
}
