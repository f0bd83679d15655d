/*
 * Wraps a prebuilt scene subtree as a view. The constructor makes the given root a child of this
 * node, and InitializeComponent resolves each named part with BfSearch, always starting from a
 * part found earlier, and throws ViewVerificationException at the first missing name. Once every
 * lookup has succeeded, the Clicked events of Modes and the eight slot buttons are re-raised as
 * Action events through virtual On...Clicked methods. The public methods come in pairs, and each
 * sends one fixed string as a ParamEvent<string> to one part's StateMachine. The plain form queues
 * the send through ContextMarshaller.MarshalAsync; the _Sync form uses ContextMarshaller.Marshal,
 * or sends directly. Dispose removes the click subscriptions before base disposal.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Particles;
using Pulse.Platform;
using Pulse.Scene;
using Pulse.Text;

namespace Solrivex.BaseViews
{
	/// <summary>
	/// View base for one contest entry. It resolves its named child nodes once, at construction,
	/// and forwards clicks from the Modes button and the eight slot buttons as plain Action events.
	/// Every state-change method sends a string event to one node's StateMachine. A string that
	/// matches no state is passed through as is; nothing here checks it.
	/// </summary>
	public class LobbyContestItemViewBase : Node
	{
		/// <summary>
		/// The root node passed to the constructor. Every lookup below searches inside it.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// The Modes button holds most of the entry's visible parts. The searches for those parts
		/// are scoped to it rather than to the root.
		/// </summary>
		protected ButtonNode _modes;
		/// <summary>
		/// It is searched under Modes rather than the root, so it must be a descendant of the Modes
		/// button. Only the GroupContestIndicator_ method pairs send to its StateMachine; nothing
		/// else in the class reads it.
		/// </summary>
		protected Node _groupContestIndicator;
		/// <summary>
		/// It is found under Modes and exposed as ContestName. No method in this class writes its
		/// text, so whatever it shows is set by callers through the property.
		/// </summary>
		protected BitmapTextNode _contestName;
		/// <summary>
		/// This is the search scope for PlayersCount, which is looked for only inside this node. If
		/// the text node is moved out of this subtree, construction throws.
		/// </summary>
		protected Node _playersCountIndicator;
		/// <summary>
		/// As with ContestName, nothing here sets its text. The show and hide events go to the
		/// indicator node above it, not to this node.
		/// </summary>
		protected BitmapTextNode _playersCount;
		/// <summary>
		/// It has two roles: it is the StateMachine target for the red, yellow and white events,
		/// and it is the search scope for TimerText, which must lie beneath it.
		/// </summary>
		protected Node _timerColors;
		/// <summary>
		/// It is exposed through TimerText only; no event or text update in this class targets it.
		/// </summary>
		protected BitmapTextNode _timerText;
		/// <summary>
		/// It is looked up under Modes by the lowercase name timer, as a ProgressBarNode. Unlike
		/// Preloader, no event method targets it, and nothing here sets its progress.
		/// </summary>
		protected ProgressBarNode _timer;
		/// <summary>
		/// This ProgressBarNode receives the pause and text events and is also the scope for the
		/// PreloaderText lookup.
		/// </summary>
		protected ProgressBarNode _preloader;
		/// <summary>
		/// It is resolved inside Preloader, so a PreloaderText placed elsewhere under Modes is not
		/// found and construction throws.
		/// </summary>
		protected BitmapTextNode _preloaderText;
		/// <summary>
		/// This is the Lock found directly under Modes. Each slot button has its own Lock, which is
		/// held in the matching _slotBtn_NLock field.
		/// </summary>
		protected Node _modesLock;
		/// <summary>
		/// It is searched inside _modesLock, so it holds whichever LevelText lies under the Lock
		/// that search returned.
		/// </summary>
		protected BitmapTextNode _modesLockLevelText;
		/// <summary>
		/// Its state applies to the entry as a whole. It is searched under Modes, and no slot
		/// button has a badge field of its own here.
		/// </summary>
		protected Node _slotBadgeStates;
		/// <summary>
		/// The icon holder states for the rendered icon are found under this node, not under Modes
		/// directly.
		/// </summary>
		protected RenderTargetOutputNode _render;
		/// <summary>
		/// It is searched under _render. Each slot's node with the same name is searched under that
		/// slot's own button instead, so the two sets of fields are resolved from different scopes.
		/// </summary>
		protected Node _rendericon_holder_states;
		/// <summary>
		/// This is the icon_holder inside the render's icon_holder_states. It is exposed through a
		/// property and never receives events from this class.
		/// </summary>
		protected Node _rendericon_holder_statesicon_holder;
		/// <summary>
		/// It scopes the PrizePool lookup and receives the coin and dollar events.
		/// </summary>
		protected Node _signStates;
		/// <summary>
		/// This text node shows the pool amount. Its text is never set in this class; only the sign
		/// state of its parent is switched here.
		/// </summary>
		protected BitmapTextNode _prizePool;
		/// <summary>
		/// All eight slot buttons are searched for under this node only.
		/// </summary>
		protected Node _backPanelController;
		/// <summary>
		/// The slot button fields are declared in the order 0, 7, 6, 5, 4, 3, 2, 1. Lookup,
		/// subscription and unsubscription follow that same order. The order only affects which
		/// missing node is reported first.
		/// </summary>
		protected ButtonNode _slotBtn_0;
		/// <summary>
		/// Each slot has five fields: the button, its Lock, the LevelText inside that Lock,
		/// icon_holder_states, and the icon_holder inside that. Slot 0's four child fields are
		/// searched within _slotBtn_0 or its Lock, never from Modes or the root.
		/// </summary>
		protected Node _slotBtn_0Lock;
		protected BitmapTextNode _slotBtn_0LockLevelText;
		/// <summary>
		/// Unlike the render's node of the same name, no method here sends events to it. It is
		/// reachable only through its property.
		/// </summary>
		protected Node _slotBtn_0icon_holder_states;
		/// <summary>
		/// The lookup starts from the field above, so this icon_holder must lie inside slot 0's
		/// icon_holder_states node.
		/// </summary>
		protected Node _slotBtn_0icon_holder_statesicon_holder;
		/// <summary>
		/// Slot 7 comes second in both declaration and lookup order. Its five fields mirror slot
		/// 0's, and each is searched under _slotBtn_7.
		/// </summary>
		protected ButtonNode _slotBtn_7;
		protected Node _slotBtn_7Lock;
		protected BitmapTextNode _slotBtn_7LockLevelText;
		protected Node _slotBtn_7icon_holder_states;
		protected Node _slotBtn_7icon_holder_statesicon_holder;
		/// <summary>
		/// Slot 6 has the same five-field shape, all resolved under _slotBtn_6, after slot 7's
		/// fields.
		/// </summary>
		protected ButtonNode _slotBtn_6;
		protected Node _slotBtn_6Lock;
		protected BitmapTextNode _slotBtn_6LockLevelText;
		protected Node _slotBtn_6icon_holder_states;
		protected Node _slotBtn_6icon_holder_statesicon_holder;
		/// <summary>
		/// Slot 5 has the same shape and is resolved after slot 6; its Clicked handler is
		/// OnslotBtn_5Clicked.
		/// </summary>
		protected ButtonNode _slotBtn_5;
		protected Node _slotBtn_5Lock;
		protected BitmapTextNode _slotBtn_5LockLevelText;
		protected Node _slotBtn_5icon_holder_states;
		protected Node _slotBtn_5icon_holder_statesicon_holder;
		/// <summary>
		/// Slot 4 has the same shape and is resolved after slot 5; its Clicked handler is
		/// OnslotBtn_4Clicked.
		/// </summary>
		protected ButtonNode _slotBtn_4;
		protected Node _slotBtn_4Lock;
		protected BitmapTextNode _slotBtn_4LockLevelText;
		protected Node _slotBtn_4icon_holder_states;
		protected Node _slotBtn_4icon_holder_statesicon_holder;
		/// <summary>
		/// Slot 3 has the same shape and is resolved after slot 4; its Clicked handler is
		/// OnslotBtn_3Clicked.
		/// </summary>
		protected ButtonNode _slotBtn_3;
		protected Node _slotBtn_3Lock;
		protected BitmapTextNode _slotBtn_3LockLevelText;
		protected Node _slotBtn_3icon_holder_states;
		protected Node _slotBtn_3icon_holder_statesicon_holder;
		/// <summary>
		/// Slot 2 has the same shape and is resolved after slot 3; its Clicked handler is
		/// OnslotBtn_2Clicked.
		/// </summary>
		protected ButtonNode _slotBtn_2;
		protected Node _slotBtn_2Lock;
		protected BitmapTextNode _slotBtn_2LockLevelText;
		protected Node _slotBtn_2icon_holder_states;
		protected Node _slotBtn_2icon_holder_statesicon_holder;
		/// <summary>
		/// Slot 1 is declared and resolved last among the slots, after slot 2, even though its
		/// number comes right after 0.
		/// </summary>
		protected ButtonNode _slotBtn_1;
		protected Node _slotBtn_1Lock;
		protected BitmapTextNode _slotBtn_1LockLevelText;
		protected Node _slotBtn_1icon_holder_states;
		/// <summary>
		/// This is the last slot field. Once it is set, only the collapsedPanelBounds lookup
		/// remains before the Clicked subscriptions are added.
		/// </summary>
		protected Node _slotBtn_1icon_holder_statesicon_holder;
		/// <summary>
		/// This is searched under the root, not under Modes, so it can sit outside the Modes
		/// subtree.
		/// </summary>
		protected Node _collapsedPanelBounds;
		/// <summary>
		/// The exposed parts are read-only, but the nodes they return are live. Changes made
		/// through them affect the shown entry directly.
		/// </summary>
		public Node SceneRoot { get { return _root; }}
		
		/// <summary>
		/// Each property returns its field as set in the constructor. Every lookup throws on a null
		/// result, so none of these properties returns null on a constructed instance unless a
		/// subclass reassigns the protected field.
		/// </summary>
		public ButtonNode Modes { get { return _modes; }}
		public Node GroupContestIndicator { get { return _groupContestIndicator; }}
		/// <summary>
		/// The text nodes are exposed so that callers can write their text; the class itself never
		/// does.
		/// </summary>
		public BitmapTextNode ContestName { get { return _contestName; }}
		public Node PlayersCountIndicator { get { return _playersCountIndicator; }}
		public BitmapTextNode PlayersCount { get { return _playersCount; }}
		public Node TimerColors { get { return _timerColors; }}
		public BitmapTextNode TimerText { get { return _timerText; }}
		/// <summary>
		/// Timer and Preloader are ProgressBarNode instances, so callers can set progress through
		/// them. The state methods further down only send named events.
		/// </summary>
		public ProgressBarNode Timer { get { return _timer; }}
		public ProgressBarNode Preloader { get { return _preloader; }}
		public BitmapTextNode PreloaderText { get { return _preloaderText; }}
		public Node ModesLock { get { return _modesLock; }}
		public BitmapTextNode ModesLockLevelText { get { return _modesLockLevelText; }}
		public Node SlotBadgeStates { get { return _slotBadgeStates; }}
		public RenderTargetOutputNode Render { get { return _render; }}
		/// <summary>
		/// This returns the render's copy. Each slot's node with the same name has its own property
		/// further down.
		/// </summary>
		public Node Rendericon_holder_states { get { return _rendericon_holder_states; }}
		public Node Rendericon_holder_statesicon_holder { get { return _rendericon_holder_statesicon_holder; }}
		public Node SignStates { get { return _signStates; }}
		public BitmapTextNode PrizePool { get { return _prizePool; }}
		public Node BackPanelController { get { return _backPanelController; }}
		/// <summary>
		/// The slot properties follow the field order 0, 7, 6, 5, 4, 3, 2, 1, with five per slot:
		/// button, Lock, LevelText, icon_holder_states and icon_holder.
		/// </summary>
		public ButtonNode SlotBtn_0 { get { return _slotBtn_0; }}
		public Node SlotBtn_0Lock { get { return _slotBtn_0Lock; }}
		public BitmapTextNode SlotBtn_0LockLevelText { get { return _slotBtn_0LockLevelText; }}
		public Node SlotBtn_0icon_holder_states { get { return _slotBtn_0icon_holder_states; }}
		public Node SlotBtn_0icon_holder_statesicon_holder { get { return _slotBtn_0icon_holder_statesicon_holder; }}
		/// <summary>
		/// This is slot 7's group. The index matches the node name slotBtn_7 that
		/// InitializeComponent searched under backPanelController.
		/// </summary>
		public ButtonNode SlotBtn_7 { get { return _slotBtn_7; }}
		public Node SlotBtn_7Lock { get { return _slotBtn_7Lock; }}
		public BitmapTextNode SlotBtn_7LockLevelText { get { return _slotBtn_7LockLevelText; }}
		public Node SlotBtn_7icon_holder_states { get { return _slotBtn_7icon_holder_states; }}
		public Node SlotBtn_7icon_holder_statesicon_holder { get { return _slotBtn_7icon_holder_statesicon_holder; }}
		public ButtonNode SlotBtn_6 { get { return _slotBtn_6; }}
		public Node SlotBtn_6Lock { get { return _slotBtn_6Lock; }}
		public BitmapTextNode SlotBtn_6LockLevelText { get { return _slotBtn_6LockLevelText; }}
		public Node SlotBtn_6icon_holder_states { get { return _slotBtn_6icon_holder_states; }}
		public Node SlotBtn_6icon_holder_statesicon_holder { get { return _slotBtn_6icon_holder_statesicon_holder; }}
		public ButtonNode SlotBtn_5 { get { return _slotBtn_5; }}
		public Node SlotBtn_5Lock { get { return _slotBtn_5Lock; }}
		public BitmapTextNode SlotBtn_5LockLevelText { get { return _slotBtn_5LockLevelText; }}
		public Node SlotBtn_5icon_holder_states { get { return _slotBtn_5icon_holder_states; }}
		public Node SlotBtn_5icon_holder_statesicon_holder { get { return _slotBtn_5icon_holder_statesicon_holder; }}
		public ButtonNode SlotBtn_4 { get { return _slotBtn_4; }}
		public Node SlotBtn_4Lock { get { return _slotBtn_4Lock; }}
		public BitmapTextNode SlotBtn_4LockLevelText { get { return _slotBtn_4LockLevelText; }}
		public Node SlotBtn_4icon_holder_states { get { return _slotBtn_4icon_holder_states; }}
		public Node SlotBtn_4icon_holder_statesicon_holder { get { return _slotBtn_4icon_holder_statesicon_holder; }}
		public ButtonNode SlotBtn_3 { get { return _slotBtn_3; }}
		public Node SlotBtn_3Lock { get { return _slotBtn_3Lock; }}
		public BitmapTextNode SlotBtn_3LockLevelText { get { return _slotBtn_3LockLevelText; }}
		public Node SlotBtn_3icon_holder_states { get { return _slotBtn_3icon_holder_states; }}
		public Node SlotBtn_3icon_holder_statesicon_holder { get { return _slotBtn_3icon_holder_statesicon_holder; }}
		public ButtonNode SlotBtn_2 { get { return _slotBtn_2; }}
		public Node SlotBtn_2Lock { get { return _slotBtn_2Lock; }}
		public BitmapTextNode SlotBtn_2LockLevelText { get { return _slotBtn_2LockLevelText; }}
		public Node SlotBtn_2icon_holder_states { get { return _slotBtn_2icon_holder_states; }}
		public Node SlotBtn_2icon_holder_statesicon_holder { get { return _slotBtn_2icon_holder_statesicon_holder; }}
		/// <summary>
		/// Slot 1's group closes the slot properties. Its nodes were the last slot nodes resolved
		/// during construction.
		/// </summary>
		public ButtonNode SlotBtn_1 { get { return _slotBtn_1; }}
		public Node SlotBtn_1Lock { get { return _slotBtn_1Lock; }}
		public BitmapTextNode SlotBtn_1LockLevelText { get { return _slotBtn_1LockLevelText; }}
		public Node SlotBtn_1icon_holder_states { get { return _slotBtn_1icon_holder_states; }}
		public Node SlotBtn_1icon_holder_statesicon_holder { get { return _slotBtn_1icon_holder_statesicon_holder; }}
		
		
		/// <summary>
		/// Apart from Modes, this is the only part searched directly under the root. It is resolved
		/// last, so a missing collapsedPanelBounds throws only after every other part has been
		/// found and assigned.
		/// </summary>
		public Node CollapsedPanelBounds { get { return _collapsedPanelBounds; }}
		/// <summary>
		/// Raised after the Modes button's Clicked. Subscribers are called on whatever context
		/// ButtonNode raises Clicked on.
		/// </summary>
		public event Action ModesClicked;
		/// <summary>
		/// The slot click events follow the same pattern as ModesClicked, one per button.
		/// </summary>
		public event Action slotBtn_0Clicked;
		/// <summary>
		/// It is raised from OnslotBtn_7Clicked when slot button 7's Clicked fires. Each slot event
		/// is tied to its button by the subscription in InitializeComponent, not by declaration
		/// order.
		/// </summary>
		public event Action slotBtn_7Clicked;
		public event Action slotBtn_6Clicked;
		public event Action slotBtn_5Clicked;
		public event Action slotBtn_4Clicked;
		public event Action slotBtn_3Clicked;
		public event Action slotBtn_2Clicked;
		/// <summary>
		/// This is the last slot event. Like the others it carries no arguments, so a handler knows
		/// which slot was clicked only from which event it subscribed to.
		/// </summary>
		public event Action slotBtn_1Clicked;
		/// <summary>
		/// The logger is static, so every instance writes through the same one. The event and click
		/// methods log at Info, and the lifecycle methods log at Trace.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LobbyContestItemViewBase>();
		/// <summary>
		/// The root must already carry Game and ContentManager, because they are read before the
		/// base constructor runs.
		/// </summary>
		public LobbyContestItemViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Steps in order: copy the root's bounds, attach the root as a child, then resolve the
			// named nodes. If any named node is missing, the constructor throws
			// ViewVerificationException, and no click handlers are attached.
			Log.Trace("Constructor");
			// This view takes the root's BoundingRect as its own, so its layout matches the root's
			// size at construction time.
			BoundingRect = root.BoundingRect;
			// From here on the root's parent is this view, and SceneRoot returns this same node.
			// The lookups that follow run on the attached subtree.
			AddChild(root);
			// This runs last, so every lookup works on a root that is already attached to this
			// view.
			InitializeComponent(root);
		}
		
		/// <summary>
		/// Only adds a trace. Subclasses that override it should still call the base.
		/// </summary>
		protected override void OnInitialize()
		{
			// The trace is written before base.OnInitialize, so it appears even if base
			// initialization throws.
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		
		/// <summary>
		/// Only adds a trace. Click handlers stay attached until Dispose, not until deinitialize.
		/// </summary>
		protected override void OnDeinitialize()
		{
			// The order is the same as in OnInitialize: the trace is written before
			// base.OnDeinitialize runs.
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
		
		/// <summary>
		/// Resolves every named part and stores it in its field. Each child search is scoped to the
		/// parent found just before it. That is why the repeated names Lock, LevelText,
		/// icon_holder_states and icon_holder resolve to each button's own copy. Any null result
		/// throws at once, naming the field. Fields resolved before that point stay set, and later
		/// ones stay null. The Clicked subscriptions are added only after every lookup has
		/// succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			
			_modes = _root.BfSearch<ButtonNode>("Modes");
			if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_groupContestIndicator = _modes.BfSearch<Node>("GroupContestIndicator");
			if(_groupContestIndicator == null) throw new ViewVerificationException("Can not find field _groupContestIndicator");
			_contestName = _modes.BfSearch<BitmapTextNode>("ContestName");
			if(_contestName == null) throw new ViewVerificationException("Can not find field _contestName");
			_playersCountIndicator = _modes.BfSearch<Node>("PlayersCountIndicator");
			if(_playersCountIndicator == null) throw new ViewVerificationException("Can not find field _playersCountIndicator");
			_playersCount = _playersCountIndicator.BfSearch<BitmapTextNode>("PlayersCount");
			if(_playersCount == null) throw new ViewVerificationException("Can not find field _playersCount");
			_timerColors = _modes.BfSearch<Node>("timerColors");
			if(_timerColors == null) throw new ViewVerificationException("Can not find field _timerColors");
			_timerText = _timerColors.BfSearch<BitmapTextNode>("TimerText");
			if(_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
			_timer = _modes.BfSearch<ProgressBarNode>("timer");
			if(_timer == null) throw new ViewVerificationException("Can not find field _timer");
			_preloader = _modes.BfSearch<ProgressBarNode>("Preloader");
			if(_preloader == null) throw new ViewVerificationException("Can not find field _preloader");
			_preloaderText = _preloader.BfSearch<BitmapTextNode>("PreloaderText");
			if(_preloaderText == null) throw new ViewVerificationException("Can not find field _preloaderText");
			_modesLock = _modes.BfSearch<Node>("Lock");
			if(_modesLock == null) throw new ViewVerificationException("Can not find field _modesLock");
			_modesLockLevelText = _modesLock.BfSearch<BitmapTextNode>("LevelText");
			if(_modesLockLevelText == null) throw new ViewVerificationException("Can not find field _modesLockLevelText");
			_slotBadgeStates = _modes.BfSearch<Node>("slotBadgeStates");
			if(_slotBadgeStates == null) throw new ViewVerificationException("Can not find field _slotBadgeStates");
			_render = _modes.BfSearch<RenderTargetOutputNode>("render");
			if(_render == null) throw new ViewVerificationException("Can not find field _render");
			_rendericon_holder_states = _render.BfSearch<Node>("icon_holder_states");
			if(_rendericon_holder_states == null) throw new ViewVerificationException("Can not find field _rendericon_holder_states");
			_rendericon_holder_statesicon_holder = _rendericon_holder_states.BfSearch<Node>("icon_holder");
			if(_rendericon_holder_statesicon_holder == null) throw new ViewVerificationException("Can not find field _rendericon_holder_statesicon_holder");
			_signStates = _modes.BfSearch<Node>("SignStates");
			if(_signStates == null) throw new ViewVerificationException("Can not find field _signStates");
			_prizePool = _signStates.BfSearch<BitmapTextNode>("PrizePool");
			if(_prizePool == null) throw new ViewVerificationException("Can not find field _prizePool");
			_backPanelController = _modes.BfSearch<Node>("backPanelController");
			if(_backPanelController == null) throw new ViewVerificationException("Can not find field _backPanelController");
			_slotBtn_0 = _backPanelController.BfSearch<ButtonNode>("slotBtn_0");
			if(_slotBtn_0 == null) throw new ViewVerificationException("Can not find field _slotBtn_0");
			_slotBtn_0Lock = _slotBtn_0.BfSearch<Node>("Lock");
			if(_slotBtn_0Lock == null) throw new ViewVerificationException("Can not find field _slotBtn_0Lock");
			_slotBtn_0LockLevelText = _slotBtn_0Lock.BfSearch<BitmapTextNode>("LevelText");
			if(_slotBtn_0LockLevelText == null) throw new ViewVerificationException("Can not find field _slotBtn_0LockLevelText");
			_slotBtn_0icon_holder_states = _slotBtn_0.BfSearch<Node>("icon_holder_states");
			if(_slotBtn_0icon_holder_states == null) throw new ViewVerificationException("Can not find field _slotBtn_0icon_holder_states");
			_slotBtn_0icon_holder_statesicon_holder = _slotBtn_0icon_holder_states.BfSearch<Node>("icon_holder");
			if(_slotBtn_0icon_holder_statesicon_holder == null) throw new ViewVerificationException("Can not find field _slotBtn_0icon_holder_statesicon_holder");
			_slotBtn_7 = _backPanelController.BfSearch<ButtonNode>("slotBtn_7");
			if(_slotBtn_7 == null) throw new ViewVerificationException("Can not find field _slotBtn_7");
			_slotBtn_7Lock = _slotBtn_7.BfSearch<Node>("Lock");
			if(_slotBtn_7Lock == null) throw new ViewVerificationException("Can not find field _slotBtn_7Lock");
			_slotBtn_7LockLevelText = _slotBtn_7Lock.BfSearch<BitmapTextNode>("LevelText");
			if(_slotBtn_7LockLevelText == null) throw new ViewVerificationException("Can not find field _slotBtn_7LockLevelText");
			_slotBtn_7icon_holder_states = _slotBtn_7.BfSearch<Node>("icon_holder_states");
			if(_slotBtn_7icon_holder_states == null) throw new ViewVerificationException("Can not find field _slotBtn_7icon_holder_states");
			_slotBtn_7icon_holder_statesicon_holder = _slotBtn_7icon_holder_states.BfSearch<Node>("icon_holder");
			if(_slotBtn_7icon_holder_statesicon_holder == null) throw new ViewVerificationException("Can not find field _slotBtn_7icon_holder_statesicon_holder");
			_slotBtn_6 = _backPanelController.BfSearch<ButtonNode>("slotBtn_6");
			if(_slotBtn_6 == null) throw new ViewVerificationException("Can not find field _slotBtn_6");
			_slotBtn_6Lock = _slotBtn_6.BfSearch<Node>("Lock");
			if(_slotBtn_6Lock == null) throw new ViewVerificationException("Can not find field _slotBtn_6Lock");
			_slotBtn_6LockLevelText = _slotBtn_6Lock.BfSearch<BitmapTextNode>("LevelText");
			if(_slotBtn_6LockLevelText == null) throw new ViewVerificationException("Can not find field _slotBtn_6LockLevelText");
			_slotBtn_6icon_holder_states = _slotBtn_6.BfSearch<Node>("icon_holder_states");
			if(_slotBtn_6icon_holder_states == null) throw new ViewVerificationException("Can not find field _slotBtn_6icon_holder_states");
			_slotBtn_6icon_holder_statesicon_holder = _slotBtn_6icon_holder_states.BfSearch<Node>("icon_holder");
			if(_slotBtn_6icon_holder_statesicon_holder == null) throw new ViewVerificationException("Can not find field _slotBtn_6icon_holder_statesicon_holder");
			_slotBtn_5 = _backPanelController.BfSearch<ButtonNode>("slotBtn_5");
			if(_slotBtn_5 == null) throw new ViewVerificationException("Can not find field _slotBtn_5");
			_slotBtn_5Lock = _slotBtn_5.BfSearch<Node>("Lock");
			if(_slotBtn_5Lock == null) throw new ViewVerificationException("Can not find field _slotBtn_5Lock");
			_slotBtn_5LockLevelText = _slotBtn_5Lock.BfSearch<BitmapTextNode>("LevelText");
			if(_slotBtn_5LockLevelText == null) throw new ViewVerificationException("Can not find field _slotBtn_5LockLevelText");
			_slotBtn_5icon_holder_states = _slotBtn_5.BfSearch<Node>("icon_holder_states");
			if(_slotBtn_5icon_holder_states == null) throw new ViewVerificationException("Can not find field _slotBtn_5icon_holder_states");
			_slotBtn_5icon_holder_statesicon_holder = _slotBtn_5icon_holder_states.BfSearch<Node>("icon_holder");
			if(_slotBtn_5icon_holder_statesicon_holder == null) throw new ViewVerificationException("Can not find field _slotBtn_5icon_holder_statesicon_holder");
			_slotBtn_4 = _backPanelController.BfSearch<ButtonNode>("slotBtn_4");
			if(_slotBtn_4 == null) throw new ViewVerificationException("Can not find field _slotBtn_4");
			_slotBtn_4Lock = _slotBtn_4.BfSearch<Node>("Lock");
			if(_slotBtn_4Lock == null) throw new ViewVerificationException("Can not find field _slotBtn_4Lock");
			_slotBtn_4LockLevelText = _slotBtn_4Lock.BfSearch<BitmapTextNode>("LevelText");
			if(_slotBtn_4LockLevelText == null) throw new ViewVerificationException("Can not find field _slotBtn_4LockLevelText");
			_slotBtn_4icon_holder_states = _slotBtn_4.BfSearch<Node>("icon_holder_states");
			if(_slotBtn_4icon_holder_states == null) throw new ViewVerificationException("Can not find field _slotBtn_4icon_holder_states");
			_slotBtn_4icon_holder_statesicon_holder = _slotBtn_4icon_holder_states.BfSearch<Node>("icon_holder");
			if(_slotBtn_4icon_holder_statesicon_holder == null) throw new ViewVerificationException("Can not find field _slotBtn_4icon_holder_statesicon_holder");
			_slotBtn_3 = _backPanelController.BfSearch<ButtonNode>("slotBtn_3");
			if(_slotBtn_3 == null) throw new ViewVerificationException("Can not find field _slotBtn_3");
			_slotBtn_3Lock = _slotBtn_3.BfSearch<Node>("Lock");
			if(_slotBtn_3Lock == null) throw new ViewVerificationException("Can not find field _slotBtn_3Lock");
			_slotBtn_3LockLevelText = _slotBtn_3Lock.BfSearch<BitmapTextNode>("LevelText");
			if(_slotBtn_3LockLevelText == null) throw new ViewVerificationException("Can not find field _slotBtn_3LockLevelText");
			_slotBtn_3icon_holder_states = _slotBtn_3.BfSearch<Node>("icon_holder_states");
			if(_slotBtn_3icon_holder_states == null) throw new ViewVerificationException("Can not find field _slotBtn_3icon_holder_states");
			_slotBtn_3icon_holder_statesicon_holder = _slotBtn_3icon_holder_states.BfSearch<Node>("icon_holder");
			if(_slotBtn_3icon_holder_statesicon_holder == null) throw new ViewVerificationException("Can not find field _slotBtn_3icon_holder_statesicon_holder");
			_slotBtn_2 = _backPanelController.BfSearch<ButtonNode>("slotBtn_2");
			if(_slotBtn_2 == null) throw new ViewVerificationException("Can not find field _slotBtn_2");
			_slotBtn_2Lock = _slotBtn_2.BfSearch<Node>("Lock");
			if(_slotBtn_2Lock == null) throw new ViewVerificationException("Can not find field _slotBtn_2Lock");
			_slotBtn_2LockLevelText = _slotBtn_2Lock.BfSearch<BitmapTextNode>("LevelText");
			if(_slotBtn_2LockLevelText == null) throw new ViewVerificationException("Can not find field _slotBtn_2LockLevelText");
			_slotBtn_2icon_holder_states = _slotBtn_2.BfSearch<Node>("icon_holder_states");
			if(_slotBtn_2icon_holder_states == null) throw new ViewVerificationException("Can not find field _slotBtn_2icon_holder_states");
			_slotBtn_2icon_holder_statesicon_holder = _slotBtn_2icon_holder_states.BfSearch<Node>("icon_holder");
			if(_slotBtn_2icon_holder_statesicon_holder == null) throw new ViewVerificationException("Can not find field _slotBtn_2icon_holder_statesicon_holder");
			_slotBtn_1 = _backPanelController.BfSearch<ButtonNode>("slotBtn_1");
			if(_slotBtn_1 == null) throw new ViewVerificationException("Can not find field _slotBtn_1");
			_slotBtn_1Lock = _slotBtn_1.BfSearch<Node>("Lock");
			if(_slotBtn_1Lock == null) throw new ViewVerificationException("Can not find field _slotBtn_1Lock");
			_slotBtn_1LockLevelText = _slotBtn_1Lock.BfSearch<BitmapTextNode>("LevelText");
			if(_slotBtn_1LockLevelText == null) throw new ViewVerificationException("Can not find field _slotBtn_1LockLevelText");
			_slotBtn_1icon_holder_states = _slotBtn_1.BfSearch<Node>("icon_holder_states");
			if(_slotBtn_1icon_holder_states == null) throw new ViewVerificationException("Can not find field _slotBtn_1icon_holder_states");
			_slotBtn_1icon_holder_statesicon_holder = _slotBtn_1icon_holder_states.BfSearch<Node>("icon_holder");
			if(_slotBtn_1icon_holder_statesicon_holder == null) throw new ViewVerificationException("Can not find field _slotBtn_1icon_holder_statesicon_holder");
			_collapsedPanelBounds = _root.BfSearch<Node>("collapsedPanelBounds");
			if(_collapsedPanelBounds == null) throw new ViewVerificationException("Can not find field _collapsedPanelBounds");
			
			_modes.Clicked += OnModesClicked;
			_slotBtn_0.Clicked += OnslotBtn_0Clicked;
			_slotBtn_7.Clicked += OnslotBtn_7Clicked;
			_slotBtn_6.Clicked += OnslotBtn_6Clicked;
			_slotBtn_5.Clicked += OnslotBtn_5Clicked;
			_slotBtn_4.Clicked += OnslotBtn_4Clicked;
			_slotBtn_3.Clicked += OnslotBtn_3Clicked;
			_slotBtn_2.Clicked += OnslotBtn_2Clicked;
			_slotBtn_1.Clicked += OnslotBtn_1Clicked;
		}
		
		
		
		
		/// <summary>
		/// Queued form. The lambda reads _modes when it runs, not when this method is called. The
		/// log line is written immediately, even though the event is sent later.
		/// </summary>
		public void Modes_click_sound_play_parent()
		{
			Log.Info("Sending event Modes click_sound_play_parent");
			// The lambda captures this and reads _modes when it runs. The ParamEvent is also built
			// inside the lambda, at send time. Nothing from MarshalAsync is returned to the
			// caller, so the caller cannot tell when the send happens.
			ContextMarshaller.MarshalAsync(Game, () =>_modes.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_parent")));
		}
		
		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal and is logged. With
		/// marshal false, the send happens directly on the calling thread with no log line. The
		/// false path is only for callers already running where the state machine may be touched.
		/// </summary>
		public void Modes_click_sound_play_parent_Sync(bool marshal = true)
		{
			// marshal defaults to true, so a call with no argument takes the logged Marshal path.
			if(marshal)
			{
				Log.Info("Sending event Modes click_sound_play_parent");
				// Apart from the flag, this call is the only difference from the plain method: it
				// uses Marshal instead of MarshalAsync, with the same lambda and log text.
				ContextMarshaller.Marshal(Game, () =>_modes.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_parent")));
				
			}
			else
			{
				// This is a direct send with no Info line, so calls with marshal false leave no
				// trace in the log.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play_parent"));
			}
		}
		
		/// <summary>
		/// Same queued pattern as Modes_click_sound_play_parent, with a different event name.
		/// </summary>
		public void Modes_click_sound_default_parent()
		{
			Log.Info("Sending event Modes click_sound_default_parent");
			ContextMarshaller.MarshalAsync(Game, () =>_modes.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default_parent")));
		}
		
		/// <summary>
		/// It has the same shape as the play_parent _Sync method, with click_sound_default_parent
		/// as the event string.
		/// </summary>
		public void Modes_click_sound_default_parent_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes click_sound_default_parent");
				ContextMarshaller.Marshal(Game, () =>_modes.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default_parent")));
				
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default_parent"));
			}
		}
		
		/// <summary>
		/// Sends up2, which is a separate event from up. The two names are not interchangeable.
		/// </summary>
		public void Modes_up2()
		{
			Log.Info("Sending event Modes up2");
			ContextMarshaller.MarshalAsync(Game, () =>_modes.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}
		
		/// <summary>
		/// This is the Sync form of up2. With marshal false it sends up2 to the Modes StateMachine
		/// on the caller's thread.
		/// </summary>
		public void Modes_up2_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes up2");
				ContextMarshaller.Marshal(Game, () =>_modes.StateMachine.SendEvent(new ParamEvent<string>("up2")));
				
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}
		
		/// <summary>
		/// It targets the Modes button's own StateMachine. Slot buttons also take up, but through
		/// their own slotBtn_ up methods, so this call never reaches a slot.
		/// </summary>
		public void Modes_up()
		{
			Log.Info("Sending event Modes up");
			ContextMarshaller.MarshalAsync(Game, () =>_modes.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		/// <summary>
		/// This is the Sync form of up for Modes. With marshal false the send is neither marshalled
		/// nor logged.
		/// </summary>
		public void Modes_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes up");
				ContextMarshaller.Marshal(Game, () =>_modes.StateMachine.SendEvent(new ParamEvent<string>("up")));
				
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		
		/// <summary>
		/// GroupContestIndicator accepts group_contest, vip, HighRollerRoom, exclusive and empty.
		/// Each send is a separate event, so callers choose which one applies.
		/// </summary>
		public void GroupContestIndicator_group_contest()
		{
			Log.Info("Sending event GroupContestIndicator group_contest");
			ContextMarshaller.MarshalAsync(Game, () =>_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("group_contest")));
		}
		
		/// <summary>
		/// With marshal false, this touches _groupContestIndicator's StateMachine directly on the
		/// calling thread.
		/// </summary>
		public void GroupContestIndicator_group_contest_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event GroupContestIndicator group_contest");
				ContextMarshaller.Marshal(Game, () =>_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("group_contest")));
				
			}
			else
			{
				_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("group_contest"));
			}
		}
		
		/// <summary>
		/// This sends the vip event. The five indicator events are independent, and nothing here
		/// clears one before another is sent.
		/// </summary>
		public void GroupContestIndicator_vip()
		{
			Log.Info("Sending event GroupContestIndicator vip");
			ContextMarshaller.MarshalAsync(Game, () =>_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("vip")));
		}
		
		public void GroupContestIndicator_vip_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event GroupContestIndicator vip");
				ContextMarshaller.Marshal(Game, () =>_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("vip")));
				
			}
			else
			{
				_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("vip"));
			}
		}
		
		/// <summary>
		/// The string HighRollerRoom is sent with its mixed case exactly as written here.
		/// </summary>
		public void GroupContestIndicator_HighRollerRoom()
		{
			Log.Info("Sending event GroupContestIndicator HighRollerRoom");
			ContextMarshaller.MarshalAsync(Game, () =>_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("HighRollerRoom")));
		}
		
		public void GroupContestIndicator_HighRollerRoom_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event GroupContestIndicator HighRollerRoom");
				ContextMarshaller.Marshal(Game, () =>_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("HighRollerRoom")));
				
			}
			else
			{
				_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("HighRollerRoom"));
			}
		}
		
		/// <summary>
		/// This sends the exclusive event, using the same queued pattern as the other events on
		/// this node.
		/// </summary>
		public void GroupContestIndicator_exclusive()
		{
			Log.Info("Sending event GroupContestIndicator exclusive");
			ContextMarshaller.MarshalAsync(Game, () =>_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("exclusive")));
		}
		
		public void GroupContestIndicator_exclusive_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event GroupContestIndicator exclusive");
				ContextMarshaller.Marshal(Game, () =>_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("exclusive")));
				
			}
			else
			{
				_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("exclusive"));
			}
		}
		
		/// <summary>
		/// empty is one of the indicator's event names. It is sent as a normal event, not as a
		/// missing value.
		/// </summary>
		public void GroupContestIndicator_empty()
		{
			Log.Info("Sending event GroupContestIndicator empty");
			ContextMarshaller.MarshalAsync(Game, () =>_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		
		/// <summary>
		/// This is the Sync form of empty. With marshal false the send happens at once and is not
		/// logged.
		/// </summary>
		public void GroupContestIndicator_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event GroupContestIndicator empty");
				ContextMarshaller.Marshal(Game, () =>_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("empty")));
				
			}
			else
			{
				_groupContestIndicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
		
		
		/// <summary>
		/// The event name repeats the node name: the string sent is PlayersCountIndicator_hide.
		/// </summary>
		public void PlayersCountIndicator_PlayersCountIndicator_hide()
		{
			Log.Info("Sending event PlayersCountIndicator PlayersCountIndicator_hide");
			ContextMarshaller.MarshalAsync(Game, () =>_playersCountIndicator.StateMachine.SendEvent(new ParamEvent<string>("PlayersCountIndicator_hide")));
		}
		
		/// <summary>
		/// This is the Sync form of the hide event. The log text names the node first and then the
		/// full event name.
		/// </summary>
		public void PlayersCountIndicator_PlayersCountIndicator_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event PlayersCountIndicator PlayersCountIndicator_hide");
				ContextMarshaller.Marshal(Game, () =>_playersCountIndicator.StateMachine.SendEvent(new ParamEvent<string>("PlayersCountIndicator_hide")));
				
			}
			else
			{
				_playersCountIndicator.StateMachine.SendEvent(new ParamEvent<string>("PlayersCountIndicator_hide"));
			}
		}
		
		/// <summary>
		/// This is the show counterpart. It sends PlayersCountIndicator_show to the same
		/// StateMachine that receives the hide event.
		/// </summary>
		public void PlayersCountIndicator_PlayersCountIndicator_show()
		{
			Log.Info("Sending event PlayersCountIndicator PlayersCountIndicator_show");
			ContextMarshaller.MarshalAsync(Game, () =>_playersCountIndicator.StateMachine.SendEvent(new ParamEvent<string>("PlayersCountIndicator_show")));
		}
		
		public void PlayersCountIndicator_PlayersCountIndicator_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event PlayersCountIndicator PlayersCountIndicator_show");
				ContextMarshaller.Marshal(Game, () =>_playersCountIndicator.StateMachine.SendEvent(new ParamEvent<string>("PlayersCountIndicator_show")));
				
			}
			else
			{
				_playersCountIndicator.StateMachine.SendEvent(new ParamEvent<string>("PlayersCountIndicator_show"));
			}
		}
		
		
		/// <summary>
		/// Timer colour is changed only by these red, yellow and white events. Nothing here derives
		/// the colour from the Timer progress.
		/// </summary>
		public void timerColors_red()
		{
			Log.Info("Sending event timerColors red");
			ContextMarshaller.MarshalAsync(Game, () =>_timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
		}
		
		/// <summary>
		/// This is the Sync form of red. With marshal false, the colour event goes straight to
		/// _timerColors.
		/// </summary>
		public void timerColors_red_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerColors red");
				ContextMarshaller.Marshal(Game, () =>_timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
				
			}
			else
			{
				_timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
			}
		}
		
		/// <summary>
		/// This sends yellow to _timerColors, using the same queued pattern as red.
		/// </summary>
		public void timerColors_yellow()
		{
			Log.Info("Sending event timerColors yellow");
			ContextMarshaller.MarshalAsync(Game, () =>_timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
		}
		
		public void timerColors_yellow_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerColors yellow");
				ContextMarshaller.Marshal(Game, () =>_timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
				
			}
			else
			{
				_timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
			}
		}
		
		/// <summary>
		/// This sends white, the last of the three colour events, to the same node.
		/// </summary>
		public void timerColors_white()
		{
			Log.Info("Sending event timerColors white");
			ContextMarshaller.MarshalAsync(Game, () =>_timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
		}
		
		public void timerColors_white_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event timerColors white");
				ContextMarshaller.Marshal(Game, () =>_timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
				
			}
			else
			{
				_timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
			}
		}
		
		
		
		/// <summary>
		/// Preloader events go to the ProgressBarNode's StateMachine. The progress value itself is
		/// not changed here.
		/// </summary>
		public void Preloader_pause()
		{
			Log.Info("Sending event Preloader pause");
			ContextMarshaller.MarshalAsync(Game, () =>_preloader.StateMachine.SendEvent(new ParamEvent<string>("pause")));
		}
		
		/// <summary>
		/// This is the Sync form of pause. With marshal false it sends on the calling thread.
		/// </summary>
		public void Preloader_pause_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Preloader pause");
				ContextMarshaller.Marshal(Game, () =>_preloader.StateMachine.SendEvent(new ParamEvent<string>("pause")));
				
			}
			else
			{
				_preloader.StateMachine.SendEvent(new ParamEvent<string>("pause"));
			}
		}
		
		/// <summary>
		/// text is an event name for the Preloader StateMachine. This method does not write
		/// PreloaderText's content.
		/// </summary>
		public void Preloader_text()
		{
			Log.Info("Sending event Preloader text");
			ContextMarshaller.MarshalAsync(Game, () =>_preloader.StateMachine.SendEvent(new ParamEvent<string>("text")));
		}
		
		/// <summary>
		/// This is the Sync form of the text event. It follows the same marshal rules as every
		/// other _Sync method.
		/// </summary>
		public void Preloader_text_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Preloader text");
				ContextMarshaller.Marshal(Game, () =>_preloader.StateMachine.SendEvent(new ParamEvent<string>("text")));
				
			}
			else
			{
				_preloader.StateMachine.SendEvent(new ParamEvent<string>("text"));
			}
		}
		
		
		/// <summary>
		/// slotBadgeStates accepts ComingSoon, PremiumPlan, DownloadIcon, Hot, Maintenance, New,
		/// StandardPlan, UltimatePlan, FeaturedIcon and empty_icon.
		/// </summary>
		public void slotBadgeStates_ComingSoon()
		{
			Log.Info("Sending event slotBadgeStates ComingSoon");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("ComingSoon")));
		}
		
		/// <summary>
		/// This is the Sync form of ComingSoon. Each badge event has one such pair.
		/// </summary>
		public void slotBadgeStates_ComingSoon_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBadgeStates ComingSoon");
				ContextMarshaller.Marshal(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("ComingSoon")));
				
			}
			else
			{
				_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("ComingSoon"));
			}
		}
		
		/// <summary>
		/// PremiumPlan is one of three plan events, alongside StandardPlan and UltimatePlan, all
		/// sent to the same badge node.
		/// </summary>
		public void slotBadgeStates_PremiumPlan()
		{
			Log.Info("Sending event slotBadgeStates PremiumPlan");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("PremiumPlan")));
		}
		
		public void slotBadgeStates_PremiumPlan_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBadgeStates PremiumPlan");
				ContextMarshaller.Marshal(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("PremiumPlan")));
				
			}
			else
			{
				_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("PremiumPlan"));
			}
		}
		
		/// <summary>
		/// This sends the DownloadIcon badge event, queued like the others.
		/// </summary>
		public void slotBadgeStates_DownloadIcon()
		{
			Log.Info("Sending event slotBadgeStates DownloadIcon");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("DownloadIcon")));
		}
		
		public void slotBadgeStates_DownloadIcon_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBadgeStates DownloadIcon");
				ContextMarshaller.Marshal(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("DownloadIcon")));
				
			}
			else
			{
				_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("DownloadIcon"));
			}
		}
		
		/// <summary>
		/// This sends the Hot badge event to the shared _slotBadgeStates node.
		/// </summary>
		public void slotBadgeStates_Hot()
		{
			Log.Info("Sending event slotBadgeStates Hot");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("Hot")));
		}
		
		public void slotBadgeStates_Hot_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBadgeStates Hot");
				ContextMarshaller.Marshal(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("Hot")));
				
			}
			else
			{
				_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("Hot"));
			}
		}
		
		public void slotBadgeStates_Maintenance()
		{
			Log.Info("Sending event slotBadgeStates Maintenance");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("Maintenance")));
		}
		
		public void slotBadgeStates_Maintenance_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBadgeStates Maintenance");
				ContextMarshaller.Marshal(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("Maintenance")));
				
			}
			else
			{
				_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("Maintenance"));
			}
		}
		
		/// <summary>
		/// This sends the New badge event; the string New is sent exactly as written.
		/// </summary>
		public void slotBadgeStates_New()
		{
			Log.Info("Sending event slotBadgeStates New");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("New")));
		}
		
		public void slotBadgeStates_New_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBadgeStates New");
				ContextMarshaller.Marshal(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("New")));
				
			}
			else
			{
				_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("New"));
			}
		}
		
		public void slotBadgeStates_StandardPlan()
		{
			Log.Info("Sending event slotBadgeStates StandardPlan");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("StandardPlan")));
		}
		
		public void slotBadgeStates_StandardPlan_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBadgeStates StandardPlan");
				ContextMarshaller.Marshal(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("StandardPlan")));
				
			}
			else
			{
				_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("StandardPlan"));
			}
		}
		
		public void slotBadgeStates_UltimatePlan()
		{
			Log.Info("Sending event slotBadgeStates UltimatePlan");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("UltimatePlan")));
		}
		
		public void slotBadgeStates_UltimatePlan_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBadgeStates UltimatePlan");
				ContextMarshaller.Marshal(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("UltimatePlan")));
				
			}
			else
			{
				_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("UltimatePlan"));
			}
		}
		
		public void slotBadgeStates_FeaturedIcon()
		{
			Log.Info("Sending event slotBadgeStates FeaturedIcon");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("FeaturedIcon")));
		}
		
		public void slotBadgeStates_FeaturedIcon_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBadgeStates FeaturedIcon");
				ContextMarshaller.Marshal(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("FeaturedIcon")));
				
			}
			else
			{
				_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("FeaturedIcon"));
			}
		}
		
		/// <summary>
		/// The blank badge event here is named empty_icon, while GroupContestIndicator's blank
		/// event is empty. Each method sends only its own string to its own node.
		/// </summary>
		public void slotBadgeStates_empty_icon()
		{
			Log.Info("Sending event slotBadgeStates empty_icon");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("empty_icon")));
		}
		
		public void slotBadgeStates_empty_icon_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBadgeStates empty_icon");
				ContextMarshaller.Marshal(Game, () =>_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("empty_icon")));
				
			}
			else
			{
				_slotBadgeStates.StateMachine.SendEvent(new ParamEvent<string>("empty_icon"));
			}
		}
		
		
		/// <summary>
		/// Targets the icon_holder_states node under the render node. It does not target any slot
		/// button's icon holder.
		/// </summary>
		public void rendericon_holder_states_dis()
		{
			Log.Info("Sending event rendericon_holder_states dis");
			ContextMarshaller.MarshalAsync(Game, () =>_rendericon_holder_states.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		
		/// <summary>
		/// This is the Sync form of dis for the render's icon_holder_states node.
		/// </summary>
		public void rendericon_holder_states_dis_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rendericon_holder_states dis");
				ContextMarshaller.Marshal(Game, () =>_rendericon_holder_states.StateMachine.SendEvent(new ParamEvent<string>("dis")));
				
			}
			else
			{
				_rendericon_holder_states.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// default is an event name string here. It is unrelated to the default value of the
		/// marshal parameter.
		/// </summary>
		public void rendericon_holder_states_default()
		{
			Log.Info("Sending event rendericon_holder_states default");
			ContextMarshaller.MarshalAsync(Game, () =>_rendericon_holder_states.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		public void rendericon_holder_states_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event rendericon_holder_states default");
				ContextMarshaller.Marshal(Game, () =>_rendericon_holder_states.StateMachine.SendEvent(new ParamEvent<string>("default")));
				
			}
			else
			{
				_rendericon_holder_states.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		
		/// <summary>
		/// SignStates is the parent of PrizePool. This switches the sign shown beside the pool,
		/// either coin or dollar.
		/// </summary>
		public void SignStates_coin()
		{
			Log.Info("Sending event SignStates coin");
			ContextMarshaller.MarshalAsync(Game, () =>_signStates.StateMachine.SendEvent(new ParamEvent<string>("coin")));
		}
		
		/// <summary>
		/// This is the Sync form of coin. With marshal false it switches the sign state
		/// immediately, without logging.
		/// </summary>
		public void SignStates_coin_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event SignStates coin");
				ContextMarshaller.Marshal(Game, () =>_signStates.StateMachine.SendEvent(new ParamEvent<string>("coin")));
				
			}
			else
			{
				_signStates.StateMachine.SendEvent(new ParamEvent<string>("coin"));
			}
		}
		
		/// <summary>
		/// This sends the dollar event. The sign choice and the PrizePool text are set separately;
		/// this method touches only the sign.
		/// </summary>
		public void SignStates_dollar()
		{
			Log.Info("Sending event SignStates dollar");
			ContextMarshaller.MarshalAsync(Game, () =>_signStates.StateMachine.SendEvent(new ParamEvent<string>("dollar")));
		}
		
		public void SignStates_dollar_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event SignStates dollar");
				ContextMarshaller.Marshal(Game, () =>_signStates.StateMachine.SendEvent(new ParamEvent<string>("dollar")));
				
			}
			else
			{
				_signStates.StateMachine.SendEvent(new ParamEvent<string>("dollar"));
			}
		}
		
		
		
		/// <summary>
		/// Each slot button accepts lock, hide, up, click_sound_play and click_sound_default. The
		/// methods for buttons 0 to 7 differ only in their target field.
		/// </summary>
		public void slotBtn_0_lock()
		{
			Log.Info("Sending event slotBtn_0 lock");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("lock")));
		}
		
		/// <summary>
		/// This is the Sync form of lock for slot 0. lock goes to the button's StateMachine, and
		/// the _slotBtn_0Lock node receives nothing directly from this class.
		/// </summary>
		public void slotBtn_0_lock_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_0 lock");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("lock")));
				
			}
			else
			{
				_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("lock"));
			}
		}
		
		/// <summary>
		/// This sends hide for slot 0 only; it does not touch the other seven buttons.
		/// </summary>
		public void slotBtn_0_hide()
		{
			Log.Info("Sending event slotBtn_0 hide");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void slotBtn_0_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_0 hide");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				
			}
			else
			{
				_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// This sends up for slot 0. The Modes button also has an up method, but that one targets
		/// _modes instead.
		/// </summary>
		public void slotBtn_0_up()
		{
			Log.Info("Sending event slotBtn_0 up");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void slotBtn_0_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_0 up");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
				
			}
			else
			{
				_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Slot buttons use click_sound_play and click_sound_default, while Modes uses the _parent
		/// variants. Each string is tied to its own target node.
		/// </summary>
		public void slotBtn_0_click_sound_play()
		{
			Log.Info("Sending event slotBtn_0 click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void slotBtn_0_click_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_0 click_sound_play");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				
			}
			else
			{
				_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		/// <summary>
		/// click_sound_default is the last of the five slot 0 events.
		/// </summary>
		public void slotBtn_0_click_sound_default()
		{
			Log.Info("Sending event slotBtn_0 click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void slotBtn_0_click_sound_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_0 click_sound_default");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				
			}
			else
			{
				_slotBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		
		/// <summary>
		/// Slot 7's methods come right after slot 0's, matching the field order. They differ from
		/// slot 0's only in targeting _slotBtn_7.
		/// </summary>
		public void slotBtn_7_lock()
		{
			Log.Info("Sending event slotBtn_7 lock");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("lock")));
		}
		
		public void slotBtn_7_lock_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_7 lock");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("lock")));
				
			}
			else
			{
				_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("lock"));
			}
		}
		
		/// <summary>
		/// This sends hide for slot 7; the queued send reads _slotBtn_7 when it runs.
		/// </summary>
		public void slotBtn_7_hide()
		{
			Log.Info("Sending event slotBtn_7 hide");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void slotBtn_7_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_7 hide");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				
			}
			else
			{
				_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		public void slotBtn_7_up()
		{
			Log.Info("Sending event slotBtn_7 up");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void slotBtn_7_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_7 up");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("up")));
				
			}
			else
			{
				_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void slotBtn_7_click_sound_play()
		{
			Log.Info("Sending event slotBtn_7 click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void slotBtn_7_click_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_7 click_sound_play");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				
			}
			else
			{
				_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		public void slotBtn_7_click_sound_default()
		{
			Log.Info("Sending event slotBtn_7 click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void slotBtn_7_click_sound_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_7 click_sound_default");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				
			}
			else
			{
				_slotBtn_7.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		
		/// <summary>
		/// This is slot 6's block. It has the same five events, each targeting _slotBtn_6.
		/// </summary>
		public void slotBtn_6_lock()
		{
			Log.Info("Sending event slotBtn_6 lock");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("lock")));
		}
		
		public void slotBtn_6_lock_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_6 lock");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("lock")));
				
			}
			else
			{
				_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("lock"));
			}
		}
		
		/// <summary>
		/// This sends hide for slot 6, queued through MarshalAsync.
		/// </summary>
		public void slotBtn_6_hide()
		{
			Log.Info("Sending event slotBtn_6 hide");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void slotBtn_6_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_6 hide");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				
			}
			else
			{
				_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		public void slotBtn_6_up()
		{
			Log.Info("Sending event slotBtn_6 up");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void slotBtn_6_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_6 up");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("up")));
				
			}
			else
			{
				_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void slotBtn_6_click_sound_play()
		{
			Log.Info("Sending event slotBtn_6 click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void slotBtn_6_click_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_6 click_sound_play");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				
			}
			else
			{
				_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		public void slotBtn_6_click_sound_default()
		{
			Log.Info("Sending event slotBtn_6 click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void slotBtn_6_click_sound_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_6 click_sound_default");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				
			}
			else
			{
				_slotBtn_6.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		
		/// <summary>
		/// This is slot 5's block, with the same five events targeting _slotBtn_5.
		/// </summary>
		public void slotBtn_5_lock()
		{
			Log.Info("Sending event slotBtn_5 lock");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("lock")));
		}
		
		public void slotBtn_5_lock_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_5 lock");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("lock")));
				
			}
			else
			{
				_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("lock"));
			}
		}
		
		public void slotBtn_5_hide()
		{
			Log.Info("Sending event slotBtn_5 hide");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void slotBtn_5_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_5 hide");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				
			}
			else
			{
				_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		public void slotBtn_5_up()
		{
			Log.Info("Sending event slotBtn_5 up");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void slotBtn_5_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_5 up");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("up")));
				
			}
			else
			{
				_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// This sends click_sound_play for slot 5.
		/// </summary>
		public void slotBtn_5_click_sound_play()
		{
			Log.Info("Sending event slotBtn_5 click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void slotBtn_5_click_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_5 click_sound_play");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				
			}
			else
			{
				_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		public void slotBtn_5_click_sound_default()
		{
			Log.Info("Sending event slotBtn_5 click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void slotBtn_5_click_sound_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_5 click_sound_default");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				
			}
			else
			{
				_slotBtn_5.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		
		/// <summary>
		/// This is slot 4's block, with the same five events targeting _slotBtn_4.
		/// </summary>
		public void slotBtn_4_lock()
		{
			Log.Info("Sending event slotBtn_4 lock");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("lock")));
		}
		
		public void slotBtn_4_lock_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_4 lock");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("lock")));
				
			}
			else
			{
				_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("lock"));
			}
		}
		
		public void slotBtn_4_hide()
		{
			Log.Info("Sending event slotBtn_4 hide");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void slotBtn_4_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_4 hide");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				
			}
			else
			{
				_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		public void slotBtn_4_up()
		{
			Log.Info("Sending event slotBtn_4 up");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void slotBtn_4_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_4 up");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("up")));
				
			}
			else
			{
				_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void slotBtn_4_click_sound_play()
		{
			Log.Info("Sending event slotBtn_4 click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void slotBtn_4_click_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_4 click_sound_play");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				
			}
			else
			{
				_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		public void slotBtn_4_click_sound_default()
		{
			Log.Info("Sending event slotBtn_4 click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void slotBtn_4_click_sound_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_4 click_sound_default");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				
			}
			else
			{
				_slotBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		
		/// <summary>
		/// This is slot 3's block, with the same five events targeting _slotBtn_3.
		/// </summary>
		public void slotBtn_3_lock()
		{
			Log.Info("Sending event slotBtn_3 lock");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("lock")));
		}
		
		public void slotBtn_3_lock_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_3 lock");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("lock")));
				
			}
			else
			{
				_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("lock"));
			}
		}
		
		public void slotBtn_3_hide()
		{
			Log.Info("Sending event slotBtn_3 hide");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void slotBtn_3_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_3 hide");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				
			}
			else
			{
				_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		public void slotBtn_3_up()
		{
			Log.Info("Sending event slotBtn_3 up");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void slotBtn_3_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_3 up");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("up")));
				
			}
			else
			{
				_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void slotBtn_3_click_sound_play()
		{
			Log.Info("Sending event slotBtn_3 click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void slotBtn_3_click_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_3 click_sound_play");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				
			}
			else
			{
				_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		public void slotBtn_3_click_sound_default()
		{
			Log.Info("Sending event slotBtn_3 click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void slotBtn_3_click_sound_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_3 click_sound_default");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				
			}
			else
			{
				_slotBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		
		/// <summary>
		/// This is slot 2's block, with the same five events targeting _slotBtn_2.
		/// </summary>
		public void slotBtn_2_lock()
		{
			Log.Info("Sending event slotBtn_2 lock");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("lock")));
		}
		
		public void slotBtn_2_lock_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_2 lock");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("lock")));
				
			}
			else
			{
				_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("lock"));
			}
		}
		
		public void slotBtn_2_hide()
		{
			Log.Info("Sending event slotBtn_2 hide");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void slotBtn_2_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_2 hide");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				
			}
			else
			{
				_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		public void slotBtn_2_up()
		{
			Log.Info("Sending event slotBtn_2 up");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void slotBtn_2_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_2 up");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("up")));
				
			}
			else
			{
				_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void slotBtn_2_click_sound_play()
		{
			Log.Info("Sending event slotBtn_2 click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void slotBtn_2_click_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_2 click_sound_play");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				
			}
			else
			{
				_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		public void slotBtn_2_click_sound_default()
		{
			Log.Info("Sending event slotBtn_2 click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void slotBtn_2_click_sound_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_2 click_sound_default");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				
			}
			else
			{
				_slotBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		
		/// <summary>
		/// Slot 1's block is the last of the state methods; the click forwarders follow it.
		/// </summary>
		public void slotBtn_1_lock()
		{
			Log.Info("Sending event slotBtn_1 lock");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("lock")));
		}
		
		public void slotBtn_1_lock_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_1 lock");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("lock")));
				
			}
			else
			{
				_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("lock"));
			}
		}
		
		public void slotBtn_1_hide()
		{
			Log.Info("Sending event slotBtn_1 hide");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		public void slotBtn_1_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_1 hide");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("hide")));
				
			}
			else
			{
				_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		public void slotBtn_1_up()
		{
			Log.Info("Sending event slotBtn_1 up");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		
		public void slotBtn_1_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_1 up");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("up")));
				
			}
			else
			{
				_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		public void slotBtn_1_click_sound_play()
		{
			Log.Info("Sending event slotBtn_1 click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void slotBtn_1_click_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_1 click_sound_play");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
				
			}
			else
			{
				_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		/// <summary>
		/// This sends click_sound_default for slot 1.
		/// </summary>
		public void slotBtn_1_click_sound_default()
		{
			Log.Info("Sending event slotBtn_1 click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () =>_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		/// <summary>
		/// This is the last Sync method. With marshal false it sends without logging, like every
		/// other _Sync method.
		/// </summary>
		public void slotBtn_1_click_sound_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event slotBtn_1 click_sound_default");
				ContextMarshaller.Marshal(Game, () =>_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
				
			}
			else
			{
				_slotBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		/// <summary>
		/// Logs the click, then raises ModesClicked if anything is subscribed. Overrides that skip
		/// the base call stop the event from being raised.
		/// </summary>
		protected virtual void OnModesClicked()
		{
			// The click is logged before the subscriber check, so it is logged even when no
			// handler is attached.
			Log.Info("ModesClicked");
			// With no subscribers the event is null, and invoking it would throw
			// NullReferenceException; this check prevents that.
			if(ModesClicked != null)
			{
				// Handlers run in subscription order within this call. An exception from one
				// handler stops the rest and propagates back into ButtonNode's raise of Clicked.
				ModesClicked();
			}
		}
		/// <summary>
		/// Same pattern as OnModesClicked, for slot button 0.
		/// </summary>
		protected virtual void OnslotBtn_0Clicked()
		{
			// This is the slot 0 click forwarder: it logs, then raises slotBtn_0Clicked if
			// anything is subscribed.
			Log.Info("slotBtn_0Clicked");
			if(slotBtn_0Clicked != null)
			{
				slotBtn_0Clicked();
			}
		}
		/// <summary>
		/// It is virtual, so a subclass can react to slot 7 clicks; skipping the base call
		/// suppresses slotBtn_7Clicked.
		/// </summary>
		protected virtual void OnslotBtn_7Clicked()
		{
			Log.Info("slotBtn_7Clicked");
			if(slotBtn_7Clicked != null)
			{
				slotBtn_7Clicked();
			}
		}
		protected virtual void OnslotBtn_6Clicked()
		{
			Log.Info("slotBtn_6Clicked");
			if(slotBtn_6Clicked != null)
			{
				slotBtn_6Clicked();
			}
		}
		protected virtual void OnslotBtn_5Clicked()
		{
			Log.Info("slotBtn_5Clicked");
			if(slotBtn_5Clicked != null)
			{
				slotBtn_5Clicked();
			}
		}
		/// <summary>
		/// This is the slot 4 click forwarder, with the same log-then-raise pattern.
		/// </summary>
		protected virtual void OnslotBtn_4Clicked()
		{
			Log.Info("slotBtn_4Clicked");
			if(slotBtn_4Clicked != null)
			{
				slotBtn_4Clicked();
			}
		}
		protected virtual void OnslotBtn_3Clicked()
		{
			Log.Info("slotBtn_3Clicked");
			if(slotBtn_3Clicked != null)
			{
				slotBtn_3Clicked();
			}
		}
		protected virtual void OnslotBtn_2Clicked()
		{
			Log.Info("slotBtn_2Clicked");
			if(slotBtn_2Clicked != null)
			{
				slotBtn_2Clicked();
			}
		}
		/// <summary>
		/// This is the last slot forwarder, subscribed to slot button 1's Clicked.
		/// </summary>
		protected virtual void OnslotBtn_1Clicked()
		{
			Log.Info("slotBtn_1Clicked");
			if(slotBtn_1Clicked != null)
			{
				slotBtn_1Clicked();
			}
		}
		
		/// <summary>
		/// Detaches the handlers added in InitializeComponent before base disposal, so the buttons
		/// no longer hold references to this view. The null checks cover fields left unset when a
		/// lookup threw partway through.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Removing a handler that was never added does nothing for a C# event. That covers a
			// constructor that threw after a lookup succeeded but before the subscriptions ran.
			if(_modes != null) _modes.Clicked -= OnModesClicked;
			if(_slotBtn_0 != null) _slotBtn_0.Clicked -= OnslotBtn_0Clicked;
			if(_slotBtn_7 != null) _slotBtn_7.Clicked -= OnslotBtn_7Clicked;
			if(_slotBtn_6 != null) _slotBtn_6.Clicked -= OnslotBtn_6Clicked;
			if(_slotBtn_5 != null) _slotBtn_5.Clicked -= OnslotBtn_5Clicked;
			if(_slotBtn_4 != null) _slotBtn_4.Clicked -= OnslotBtn_4Clicked;
			if(_slotBtn_3 != null) _slotBtn_3.Clicked -= OnslotBtn_3Clicked;
			if(_slotBtn_2 != null) _slotBtn_2.Clicked -= OnslotBtn_2Clicked;
			// Slot 1's handler is removed last, following the order in which the handlers were
			// subscribed.
			if(_slotBtn_1 != null) _slotBtn_1.Clicked -= OnslotBtn_1Clicked;
			// Base disposal runs last, after every handler has been removed.
			base.Dispose(disposing);
		}
	}
}
