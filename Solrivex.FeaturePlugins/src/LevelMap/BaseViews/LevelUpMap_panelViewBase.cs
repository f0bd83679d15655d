/*
 * Wraps a loaded scene node tree as a typed panel view. The constructor copies the root's bounds,
 * adopts the root as a child, then finds each named part by breadth-first search from the part
 * above it, stopping with ViewVerificationException at the first one not found. The found parts
 * are held in protected fields and exposed through getter-only properties. Paired helpers send a
 * fixed string event to one part's state machine, either through ContextMarshaller with the view's
 * Game or directly. The indicator button's Clicked event is routed through OnindicatorBtnClicked
 * to indicatorBtnClicked and unhooked in Dispose.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Platform;
using Pulse.Content;
using MetroLog;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
	/// <summary>
	/// Base view for the level-up panel. It wraps a scene node tree, looks up every named part once
	/// at construction and exposes the parts as read-only properties. Each state event has two
	/// helpers: the plain one hands the send to ContextMarshaller.MarshalAsync, and the _Sync one
	/// uses ContextMarshaller.Marshal, or sends directly when marshal is false.
	/// </summary>
	public class LevelUpMap_panelViewBase : Node
	{
		/// <summary>
		/// Every field below is assigned only in InitializeComponent. If construction throws
		/// partway, the remaining fields stay null, so code running on a half-built instance must
		/// not assume any of them is set.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Found directly under the root with the search name "Modes". It is the search parent for
		/// indicatorBtn, tooltip and timerStates, and its state machine takes the five Modes_
		/// events.
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// Found under _modes. It is the only part whose event is subscribed. The handler is
		/// attached as the last step of InitializeComponent, so it is hooked only when every other
		/// part was found.
		/// </summary>
		protected ButtonNode _indicatorBtn;
		/// <summary>
		/// Found under _indicatorBtn, not under _modes, so the animation states must sit inside the
		/// button's subtree. It is the search parent for fakeShield, fakeStar, progress_bar_lvm and
		/// boostersStates.
		/// </summary>
		protected Node _indicatorAnimStates;
		/// <summary>
		/// Found under _indicatorAnimStates and then searched again for levelShieldText. Its own
		/// state machine takes the four fakeShield_ events.
		/// </summary>
		protected Node _fakeShield;
		/// <summary>
		/// Text part found under _fakeShield. It has no event helpers, so callers change it only
		/// through the LevelShieldText property.
		/// </summary>
		protected BitmapTextNode _levelShieldText;
		/// <summary>
		/// Found under _indicatorAnimStates after fakeShield and levelShieldText, so a missing
		/// fakeShield stops construction before this search is reached.
		/// </summary>
		protected Node _fakeStar;
		/// <summary>
		/// Searched from _fakeStar rather than from the root or from _indicatorAnimStates.
		/// </summary>
		protected BitmapTextNode _levelText;
		/// <summary>
		/// Found under _indicatorAnimStates with the ProgressBarNode type argument. It is in turn
		/// the search parent for prRender.
		/// </summary>
		protected ProgressBarNode _progress_bar_lvm;
		/// <summary>
		/// This is the deepest lookup in the chain: root, Modes, indicatorBtn, indicatorAnimStates,
		/// progress_bar_lvm, prRender. If any of the four parts above it is missing, construction
		/// throws first and this field stays null.
		/// </summary>
		protected RenderTargetOutputNode _prRender;
		/// <summary>
		/// Found under _indicatorAnimStates and used as the search parent for itemsPlaceholder and
		/// coins. It takes the six boostersStates_ events.
		/// </summary>
		protected Node _boostersStates;
		/// <summary>
		/// Found under _boostersStates. It is exposed only through ItemsPlaceholder and has no
		/// event helpers of its own.
		/// </summary>
		protected Node _itemsPlaceholder;
		/// <summary>
		/// Found under _boostersStates. The coins, coins_show and coins_hide events are sent to
		/// _boostersStates, not to this node.
		/// </summary>
		protected Node _coins;
		/// <summary>
		/// Found under _coins, so it sits two searches below boostersStates in the chain.
		/// </summary>
		protected BitmapTextNode _coinsText;
		/// <summary>
		/// Found under _modes, on a branch beside indicatorBtn. It takes the five tooltip helpers'
		/// events.
		/// </summary>
		protected Node _tooltip;
		/// <summary>
		/// Found under _tooltip. Like the other text parts, it is reachable only through its
		/// property.
		/// </summary>
		protected BitmapTextNode _tooltipLevel;
		/// <summary>
		/// Found under _modes and used as the search parent for timerSwitcher. It takes the four
		/// timerStates_ events.
		/// </summary>
		protected Node _timerStates;
		/// <summary>
		/// Found under _timerStates. Both timer texts are searched from it, and it takes the four
		/// switcher_ events.
		/// </summary>
		protected Node _timerSwitcher;
		/// <summary>
		/// Found under _timerSwitcher, searched before timerText from the same parent.
		/// </summary>
		protected BitmapTextNode _levelTimerText;
		/// <summary>
		/// This is the last part looked up and the final check before the Clicked subscription, so
		/// a missing timerText also leaves the button unhooked.
		/// </summary>
		protected BitmapTextNode _timerText;

		/// <summary>
		/// This is the same node that was passed to the constructor, now a child of this view
		/// rather than a copy.
		/// </summary>
		public Node SceneRoot => _root;
		/// <summary>
		/// Every part property is getter-only and reads its protected field on each access, so a
		/// derived class that reassigns a field changes what the property returns.
		/// </summary>
		public Node Modes => _modes;
		/// <summary>
		/// Returns the button itself. A handler added to its Clicked directly skips
		/// OnindicatorBtnClicked and its log line.
		/// </summary>
		public ButtonNode IndicatorBtn => _indicatorBtn;
		public Node IndicatorAnimStates => _indicatorAnimStates;
		public Node FakeShield => _fakeShield;
		public BitmapTextNode LevelShieldText => _levelShieldText;
		public Node FakeStar => _fakeStar;
		public BitmapTextNode LevelText => _levelText;
		public ProgressBarNode Progress_bar_lvm => _progress_bar_lvm;
		public RenderTargetOutputNode PrRender => _prRender;
		public Node BoostersStates => _boostersStates;
		public Node ItemsPlaceholder => _itemsPlaceholder;
		public Node Coins => _coins;
		public BitmapTextNode CoinsText => _coinsText;
		public Node Tooltip => _tooltip;
		public BitmapTextNode TooltipLevel => _tooltipLevel;
		public Node TimerStates => _timerStates;
		public Node TimerSwitcher => _timerSwitcher;
		public BitmapTextNode LevelTimerText => _levelTimerText;
		public BitmapTextNode TimerText => _timerText;

		/// <summary>
		/// One static logger is shared by all instances and named after this base class, so log
		/// lines from derived views also appear under this name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(LevelUpMap_panelViewBase));
		/// <summary>
		/// The root must already hold the full part tree. The constructor throws
		/// ViewVerificationException when a part is missing, so no instance is ever returned
		/// without all parts found.
		/// </summary>
		public LevelUpMap_panelViewBase(Node root)
            : base(root.Game, root.ContentManager)
		{
            // This runs after the base constructor, which has already read root.Game and
            // root.ContentManager. A null root therefore throws NullReferenceException before this
            // line, not ViewVerificationException.
            Log.Trace("Constructor");
			// The bounds are copied from the root before it is reparented, so this view takes the
			// root's size and position.
			BoundingRect = root.BoundingRect;
            
			// The root is attached before the lookup, so the found parts already sit under this
			// view when InitializeComponent stores them.
			AddChild(root);						
			// This must stay last. It can throw, and everything before it is cheap to abandon.
			InitializeComponent(root);
		}

		/// <summary>
		/// This only adds a trace line before the base work. A derived override that skips base
		/// loses both.
		/// </summary>
		protected override void OnInitialize()
		{
            Log.Trace(nameof(OnInitialize));
			
			base.OnInitialize();
		}

		/// <summary>
		/// Trace first, then base. Part fields and the Clicked handler are left untouched here; the
		/// handler is removed only in Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
            Log.Trace(nameof(OnDeinitialize));
			
			base.OnDeinitialize();
		}                

		/// <summary>
		/// Each search starts from the part found just before it, not from the root. A name
		/// therefore only has to be unique within that parent's subtree, and reordering these lines
		/// so a child is searched before its parent would dereference null. Because the search is
		/// breadth-first, a duplicate name deeper in the same subtree is shadowed by the shallower
		/// match. The checks stop at the first missing part, so the exception message names only
		/// that one.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_indicatorBtn = _modes.BfSearch<ButtonNode>("indicatorBtn");
			if (_indicatorBtn == null) throw new ViewVerificationException("Can not find field _indicatorBtn");
			_indicatorAnimStates = _indicatorBtn.BfSearch<Node>("indicatorAnimStates");
			if (_indicatorAnimStates == null) throw new ViewVerificationException("Can not find field _indicatorAnimStates");
			_fakeShield = _indicatorAnimStates.BfSearch<Node>("fakeShield");
			if (_fakeShield == null) throw new ViewVerificationException("Can not find field _fakeShield");
			_levelShieldText = _fakeShield.BfSearch<BitmapTextNode>("levelShieldText");
			if (_levelShieldText == null) throw new ViewVerificationException("Can not find field _levelShieldText");
			_fakeStar = _indicatorAnimStates.BfSearch<Node>("fakeStar");
			if (_fakeStar == null) throw new ViewVerificationException("Can not find field _fakeStar");
			_levelText = _fakeStar.BfSearch<BitmapTextNode>("levelText");
			if (_levelText == null) throw new ViewVerificationException("Can not find field _levelText");
			_progress_bar_lvm = _indicatorAnimStates.BfSearch<ProgressBarNode>("progress_bar_lvm");
			if (_progress_bar_lvm == null) throw new ViewVerificationException("Can not find field _progress_bar_lvm");
			_prRender = _progress_bar_lvm.BfSearch<RenderTargetOutputNode>("prRender");
			if (_prRender == null) throw new ViewVerificationException("Can not find field _prRender");
			_boostersStates = _indicatorAnimStates.BfSearch<Node>("boostersStates");
			if (_boostersStates == null) throw new ViewVerificationException("Can not find field _boostersStates");
			_itemsPlaceholder = _boostersStates.BfSearch<Node>("itemsPlaceholder");
			if (_itemsPlaceholder == null) throw new ViewVerificationException("Can not find field _itemsPlaceholder");
			_coins = _boostersStates.BfSearch<Node>("coins");
			if (_coins == null) throw new ViewVerificationException("Can not find field _coins");
			_coinsText = _coins.BfSearch<BitmapTextNode>("coinsText");
			if (_coinsText == null) throw new ViewVerificationException("Can not find field _coinsText");
			_tooltip = _modes.BfSearch<Node>("tooltip");
			if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
			_tooltipLevel = _tooltip.BfSearch<BitmapTextNode>("tooltipLevel");
			if (_tooltipLevel == null) throw new ViewVerificationException("Can not find field _tooltipLevel");
			_timerStates = _modes.BfSearch<Node>("timerStates");
			if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
			_timerSwitcher = _timerStates.BfSearch<Node>("timerSwitcher");
			if (_timerSwitcher == null) throw new ViewVerificationException("Can not find field _timerSwitcher");
			_levelTimerText = _timerSwitcher.BfSearch<BitmapTextNode>("levelTimerText");
			if (_levelTimerText == null) throw new ViewVerificationException("Can not find field _levelTimerText");
			_timerText = _timerSwitcher.BfSearch<BitmapTextNode>("timerText");
			if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
			_indicatorBtn.Clicked += OnindicatorBtnClicked;
		}
		
		/// <summary>
		/// This event is raised with no arguments each time the indicator button reports a click.
		/// Subscribers are called on whatever thread the button's Clicked event fires on.
		/// </summary>
		public event System.Action indicatorBtnClicked;
		/// <summary>
		/// Sends "hide" to the Modes state machine through MarshalAsync. Like every helper here, it
		/// targets only this one node's state machine, and the event name must match one defined on
		/// that node.
		/// </summary>
		public void Modes_hide()
        {
            // The log line is written on the caller's thread before the send is handed off. It
            // records the request, not the moment the event reaches the state machine.
            Log.Info("Sending event Modes hide");
            // The lambda captures this and reads _modes when it runs, not when the helper is
            // called. Any value MarshalAsync returns is neither kept nor awaited here.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// When marshal is true, the send goes through ContextMarshaller.Marshal. When it is false,
        /// the event is sent on the caller's thread with no log line, so this form is for callers
        /// already on the game context.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // With the default of true, a call with no argument takes the Marshal path, not the
            // direct one.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                // Uses Marshal rather than the MarshalAsync of the plain helper. The event string
                // is the same "hide" in both branches.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Reads _modes.StateMachine on the current thread. A new ParamEvent is built for
                // each send in every branch.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "show_indicator" to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_show_indicator()
        {
            // Logged on the calling thread before the marshalled send, like every plain helper.
            Log.Info("Sending event Modes show_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
        }

        /// <summary>
        /// Same marshal rule as Modes_hide_Sync. With false, there is a direct send and no log.
        /// </summary>
        public void Modes_show_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_indicator");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"));
            }
        }

        /// <summary>
        /// Sends "hide_indicator" to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_hide_indicator()
        {
            Log.Info("Sending event Modes hide_indicator");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
        }

        /// <summary>
        /// Sends "hide_indicator" under the same marshal rule as the other _Sync helpers. With
        /// false, it sends directly and writes no log line.
        /// </summary>
        public void Modes_hide_indicator_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide_indicator");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
            }
        }

        /// <summary>
        /// Sends "hide_indicator_contests" to the Modes state machine. This is a separate event
        /// from hide_indicator.
        /// </summary>
        public void Modes_hide_indicator_contests()
        {
            Log.Info("Sending event Modes hide_indicator_contests");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests")));
        }

        /// <summary>
        /// Sync form for "hide_indicator_contests". The Marshal and direct branches send the same
        /// name and differ only in the log line and the marshalling.
        /// </summary>
        public void Modes_hide_indicator_contests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide_indicator_contests");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator_contests"));
            }
        }

        /// <summary>
        /// Sends "default" to the Modes state machine through MarshalAsync.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Sync form for "default". The name is an ordinary string literal, so a typo here or in
        /// the node's events is not caught at compile time.
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Sends "dis" to the indicator button's own state machine. It does not touch the Clicked
        /// subscription.
        /// </summary>
        public void indicatorBtn_dis()
        {
            Log.Info("Sending event indicatorBtn dis");
            // Captures _indicatorBtn in the lambda, so the send uses whatever that field holds
            // when the marshalled action runs.
            ContextMarshaller.MarshalAsync(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sync form for "dis" on the button's state machine. It reads _indicatorBtn, the same
        /// field Dispose checks before unhooking.
        /// </summary>
        public void indicatorBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorBtn dis");
                ContextMarshaller.Marshal(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                // This direct send happens on the caller's thread, and no log line is written for
                // it.
                _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends "up" to the indicator button's state machine through MarshalAsync.
        /// </summary>
        public void indicatorBtn_up()
        {
            Log.Info("Sending event indicatorBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sync form for "up" on the button. None of these state sends raises indicatorBtnClicked;
        /// only a Clicked from the button does.
        /// </summary>
        public void indicatorBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorBtn up");
                ContextMarshaller.Marshal(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The indicatorAnimStates, fakeShield and fakeStar nodes share several event names, such
        /// as star_shield, shield_star and shield_level_up. Each helper sends to exactly one of
        /// these nodes, so a caller wanting all of them to change must call each helper.
        /// </summary>
        public void indicatorAnimStates_level_up()
        {
            Log.Info("Sending event indicatorAnimStates level_up");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("level_up")));
        }

        /// <summary>
        /// Sync form for "level_up" on indicatorAnimStates. fakeStar_level_up_Sync is the matching
        /// call for the child star node.
        /// </summary>
        public void indicatorAnimStates_level_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorAnimStates level_up");
                ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("level_up")));
            }
            else
            {
                _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("level_up"));
            }
        }

        /// <summary>
        /// Sends "star_shield" to indicatorAnimStates only. fakeShield and fakeStar have their own
        /// helpers for the same event name.
        /// </summary>
        public void indicatorAnimStates_star_shield()
        {
            Log.Info("Sending event indicatorAnimStates star_shield");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("star_shield")));
        }

        /// <summary>
        /// Sync form for "star_shield" on indicatorAnimStates only. The fakeShield and fakeStar
        /// helpers with the same name must be called separately.
        /// </summary>
        public void indicatorAnimStates_star_shield_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorAnimStates star_shield");
                ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("star_shield")));
            }
            else
            {
                _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("star_shield"));
            }
        }

        /// <summary>
        /// Sends "shield_level_up" to indicatorAnimStates. Of its two child nodes, only fakeShield
        /// has a helper for this name; fakeStar has none.
        /// </summary>
        public void indicatorAnimStates_shield_level_up()
        {
            Log.Info("Sending event indicatorAnimStates shield_level_up");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shield_level_up")));
        }

        /// <summary>
        /// Sync form of shield_level_up. With marshal false, it sends on the caller's thread
        /// without logging.
        /// </summary>
        public void indicatorAnimStates_shield_level_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorAnimStates shield_level_up");
                ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shield_level_up")));
            }
            else
            {
                _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shield_level_up"));
            }
        }

        /// <summary>
        /// Sends "regular_shield" to indicatorAnimStates. fakeShield_regular_shield is the child
        /// counterpart, and fakeStar has no helper with this name.
        /// </summary>
        public void indicatorAnimStates_regular_shield()
        {
            Log.Info("Sending event indicatorAnimStates regular_shield");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("regular_shield")));
        }

        /// <summary>
        /// Sync form of regular_shield under the usual marshal rule.
        /// </summary>
        public void indicatorAnimStates_regular_shield_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorAnimStates regular_shield");
                ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("regular_shield")));
            }
            else
            {
                _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("regular_shield"));
            }
        }

        /// <summary>
        /// Sends "shield_star", the reverse of star_shield, to indicatorAnimStates. Both fakeShield
        /// and fakeStar have helpers with the same name.
        /// </summary>
        public void indicatorAnimStates_shield_star()
        {
            Log.Info("Sending event indicatorAnimStates shield_star");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shield_star")));
        }

        /// <summary>
        /// Sync form of shield_star for indicatorAnimStates only.
        /// </summary>
        public void indicatorAnimStates_shield_star_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorAnimStates shield_star");
                ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shield_star")));
            }
            else
            {
                _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("shield_star"));
            }
        }

        /// <summary>
        /// Sends "regular" to indicatorAnimStates. fakeStar_regular is the only child helper with
        /// this name; fakeShield has none.
        /// </summary>
        public void indicatorAnimStates_regular()
        {
            Log.Info("Sending event indicatorAnimStates regular");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync form of regular. Both branches target _indicatorAnimStates alone.
        /// </summary>
        public void indicatorAnimStates_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorAnimStates regular");
                ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _indicatorAnimStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Sends "star_shield" to the fakeShield node only.
        /// </summary>
        public void fakeShield_star_shield()
        {
            Log.Info("Sending event fakeShield star_shield");
            ContextMarshaller.MarshalAsync(Game, () => _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("star_shield")));
        }

        /// <summary>
        /// Sync form of star_shield for fakeShield. It captures _fakeShield, which was found under
        /// indicatorAnimStates at construction.
        /// </summary>
        public void fakeShield_star_shield_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeShield star_shield");
                ContextMarshaller.Marshal(Game, () => _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("star_shield")));
            }
            else
            {
                _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("star_shield"));
            }
        }

        /// <summary>
        /// Sends "shield_star" to fakeShield only. The parent and fakeStar each need their own
        /// call.
        /// </summary>
        public void fakeShield_shield_star()
        {
            Log.Info("Sending event fakeShield shield_star");
            ContextMarshaller.MarshalAsync(Game, () => _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("shield_star")));
        }

        /// <summary>
        /// Sync form of shield_star for fakeShield.
        /// </summary>
        public void fakeShield_shield_star_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeShield shield_star");
                ContextMarshaller.Marshal(Game, () => _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("shield_star")));
            }
            else
            {
                _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("shield_star"));
            }
        }

        /// <summary>
        /// Sends "shield_level_up" to fakeShield. Pair it with indicatorAnimStates_shield_level_up
        /// when both nodes are to receive it.
        /// </summary>
        public void fakeShield_shield_level_up()
        {
            Log.Info("Sending event fakeShield shield_level_up");
            ContextMarshaller.MarshalAsync(Game, () => _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("shield_level_up")));
        }

        /// <summary>
        /// Sync form of shield_level_up for fakeShield.
        /// </summary>
        public void fakeShield_shield_level_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeShield shield_level_up");
                ContextMarshaller.Marshal(Game, () => _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("shield_level_up")));
            }
            else
            {
                _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("shield_level_up"));
            }
        }

        /// <summary>
        /// Sends "regular_shield" to fakeShield. Of the four fakeShield names, this one and
        /// shield_level_up have no fakeStar helper.
        /// </summary>
        public void fakeShield_regular_shield()
        {
            Log.Info("Sending event fakeShield regular_shield");
            ContextMarshaller.MarshalAsync(Game, () => _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("regular_shield")));
        }

        /// <summary>
        /// Sync form of regular_shield for fakeShield.
        /// </summary>
        public void fakeShield_regular_shield_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeShield regular_shield");
                ContextMarshaller.Marshal(Game, () => _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("regular_shield")));
            }
            else
            {
                _fakeShield.StateMachine.SendEvent(new ParamEvent<string>("regular_shield"));
            }
        }

        /// <summary>
        /// Sends "level_up" to the fakeStar node only. indicatorAnimStates_level_up covers its
        /// parent.
        /// </summary>
        public void fakeStar_level_up()
        {
            Log.Info("Sending event fakeStar level_up");
            ContextMarshaller.MarshalAsync(Game, () => _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("level_up")));
        }

        /// <summary>
        /// Sync form of level_up for fakeStar. With false, the send runs immediately on the
        /// caller's thread.
        /// </summary>
        public void fakeStar_level_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeStar level_up");
                ContextMarshaller.Marshal(Game, () => _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("level_up")));
            }
            else
            {
                _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("level_up"));
            }
        }

        /// <summary>
        /// Sends "star_shield" to fakeStar. Three helpers send this name, one per node:
        /// indicatorAnimStates, fakeShield and fakeStar.
        /// </summary>
        public void fakeStar_star_shield()
        {
            Log.Info("Sending event fakeStar star_shield");
            ContextMarshaller.MarshalAsync(Game, () => _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("star_shield")));
        }

        /// <summary>
        /// Sync form of star_shield for fakeStar.
        /// </summary>
        public void fakeStar_star_shield_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeStar star_shield");
                ContextMarshaller.Marshal(Game, () => _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("star_shield")));
            }
            else
            {
                _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("star_shield"));
            }
        }

        /// <summary>
        /// Sends "shield_star" to fakeStar only.
        /// </summary>
        public void fakeStar_shield_star()
        {
            Log.Info("Sending event fakeStar shield_star");
            ContextMarshaller.MarshalAsync(Game, () => _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("shield_star")));
        }

        /// <summary>
        /// Sync form of shield_star for fakeStar.
        /// </summary>
        public void fakeStar_shield_star_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeStar shield_star");
                ContextMarshaller.Marshal(Game, () => _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("shield_star")));
            }
            else
            {
                _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("shield_star"));
            }
        }

        /// <summary>
        /// Sends "regular" to fakeStar. Together with level_up, this is a fakeStar name with no
        /// fakeShield helper.
        /// </summary>
        public void fakeStar_regular()
        {
            Log.Info("Sending event fakeStar regular");
            ContextMarshaller.MarshalAsync(Game, () => _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync form of regular for fakeStar. It is the last of the indicator helpers.
        /// </summary>
        public void fakeStar_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event fakeStar regular");
                ContextMarshaller.Marshal(Game, () => _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _fakeStar.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// The boostersStates events go to the parent of itemsPlaceholder and coins, not to those
        /// children.
        /// </summary>
        public void boostersStates_boosters_show()
        {
            Log.Info("Sending event boostersStates boosters_show");
            ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("boosters_show")));
        }

        /// <summary>
        /// Sync form of boosters_show for boostersStates.
        /// </summary>
        public void boostersStates_boosters_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersStates boosters_show");
                ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("boosters_show")));
            }
            else
            {
                _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("boosters_show"));
            }
        }

        /// <summary>
        /// Sends "coins" to boostersStates, not to the _coins node that shares the name.
        /// </summary>
        public void boostersStates_coins()
        {
            Log.Info("Sending event boostersStates coins");
            ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
        }

        /// <summary>
        /// Sync form of coins. Both branches target _boostersStates, never _coins.
        /// </summary>
        public void boostersStates_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersStates coins");
                ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
            }
            else
            {
                _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
        }

        /// <summary>
        /// Sends "coins_hide". boostersStates has three coins names (coins, coins_show, coins_hide)
        /// and three boosters names built the same way.
        /// </summary>
        public void boostersStates_coins_hide()
        {
            Log.Info("Sending event boostersStates coins_hide");
            ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("coins_hide")));
        }

        /// <summary>
        /// Sync form of coins_hide.
        /// </summary>
        public void boostersStates_coins_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersStates coins_hide");
                ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("coins_hide")));
            }
            else
            {
                _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("coins_hide"));
            }
        }

        /// <summary>
        /// Sends "boosters_hide" to boostersStates.
        /// </summary>
        public void boostersStates_boosters_hide()
        {
            Log.Info("Sending event boostersStates boosters_hide");
            ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("boosters_hide")));
        }

        /// <summary>
        /// Sync form of boosters_hide.
        /// </summary>
        public void boostersStates_boosters_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersStates boosters_hide");
                ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("boosters_hide")));
            }
            else
            {
                _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("boosters_hide"));
            }
        }

        /// <summary>
        /// Sends "coins_show" to boostersStates.
        /// </summary>
        public void boostersStates_coins_show()
        {
            Log.Info("Sending event boostersStates coins_show");
            ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("coins_show")));
        }

        /// <summary>
        /// Sync form of coins_show.
        /// </summary>
        public void boostersStates_coins_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersStates coins_show");
                ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("coins_show")));
            }
            else
            {
                _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("coins_show"));
            }
        }

        /// <summary>
        /// Sends the bare "boosters" name, which is a separate event from boosters_show and
        /// boosters_hide.
        /// </summary>
        public void boostersStates_boosters()
        {
            Log.Info("Sending event boostersStates boosters");
            ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("boosters")));
        }

        /// <summary>
        /// Sync form of boosters, the last of the six boostersStates helpers.
        /// </summary>
        public void boostersStates_boosters_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event boostersStates boosters");
                ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("boosters")));
            }
            else
            {
                _boostersStates.StateMachine.SendEvent(new ParamEvent<string>("boosters"));
            }
        }

        /// <summary>
        /// The tooltip node has paired show and hide events with and without the mapReady prefix.
        /// These are distinct event names, not aliases.
        /// </summary>
        public void tooltip_tooltip_hide()
        {
            Log.Info("Sending event tooltip tooltip_hide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
        }

        /// <summary>
        /// Sync form of tooltip_hide. The helper name repeats tooltip because the node name and the
        /// event prefix are both tooltip.
        /// </summary>
        public void tooltip_tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_hide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

        /// <summary>
        /// Sends "tooltip_mapReady_show" to tooltip. tooltip_tooltip_show sends the name without
        /// mapReady.
        /// </summary>
        public void tooltip_tooltip_mapReady_show()
        {
            Log.Info("Sending event tooltip tooltip_mapReady_show");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_mapReady_show")));
        }

        /// <summary>
        /// Sync form of tooltip_mapReady_show.
        /// </summary>
        public void tooltip_tooltip_mapReady_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_mapReady_show");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_mapReady_show")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_mapReady_show"));
            }
        }

        /// <summary>
        /// Sends the plain "tooltip_show" to tooltip.
        /// </summary>
        public void tooltip_tooltip_show()
        {
            Log.Info("Sending event tooltip tooltip_show");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
        }

        /// <summary>
        /// Sync form of tooltip_show.
        /// </summary>
        public void tooltip_tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_show");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        /// <summary>
        /// Sends "tooltip_mapReady_hide", the hide partner of tooltip_mapReady_show.
        /// </summary>
        public void tooltip_tooltip_mapReady_hide()
        {
            Log.Info("Sending event tooltip tooltip_mapReady_hide");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_mapReady_hide")));
        }

        /// <summary>
        /// Sync form of tooltip_mapReady_hide.
        /// </summary>
        public void tooltip_tooltip_mapReady_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_mapReady_hide");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_mapReady_hide")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_mapReady_hide"));
            }
        }

        /// <summary>
        /// Sends the event named "empty" to the tooltip state machine.
        /// </summary>
        public void tooltip_empty()
        {
            Log.Info("Sending event tooltip empty");
            ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Sync form of empty. The event goes to tooltip even though its name lacks the tooltip_
        /// prefix the other four tooltip events use.
        /// </summary>
        public void tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip empty");
                ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// The timerStates events go to the parent of timerSwitcher. The switcher's own events use
        /// the switcher_ prefix and need the timerSwitcher helpers.
        /// </summary>
        public void timerStates_timer_static()
        {
            Log.Info("Sending event timerStates timer_static");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
        }

        /// <summary>
        /// Sync form of timer_static for timerStates.
        /// </summary>
        public void timerStates_timer_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_static");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            }
        }

        /// <summary>
        /// Sends "timer_hide" to timerStates. The switcher and its texts below are not addressed.
        /// </summary>
        public void timerStates_timer_hide()
        {
            Log.Info("Sending event timerStates timer_hide");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
        }

        /// <summary>
        /// Sync form of timer_hide.
        /// </summary>
        public void timerStates_timer_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_hide");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
        }

        /// <summary>
        /// Sends "timer_show" to timerStates.
        /// </summary>
        public void timerStates_timer_show()
        {
            Log.Info("Sending event timerStates timer_show");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
        }

        /// <summary>
        /// Sync form of timer_show.
        /// </summary>
        public void timerStates_timer_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_show");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
            }
        }

        /// <summary>
        /// Sends "timer_off", a separate name from timer_hide on the same node.
        /// </summary>
        public void timerStates_timer_off()
        {
            Log.Info("Sending event timerStates timer_off");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }

        /// <summary>
        /// Sync form of timer_off, the last of the four timerStates helpers.
        /// </summary>
        public void timerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_off");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }

        /// <summary>
        /// Sends "switcher_timer" to timerSwitcher only. Its sibling state on timerStates is not
        /// changed.
        /// </summary>
        public void timerSwitcher_switcher_timer()
        {
            Log.Info("Sending event timerSwitcher switcher_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_timer")));
        }

        /// <summary>
        /// Sync form of switcher_timer for timerSwitcher.
        /// </summary>
        public void timerSwitcher_switcher_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerSwitcher switcher_timer");
                ContextMarshaller.Marshal(Game, () => _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_timer")));
            }
            else
            {
                _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_timer"));
            }
        }

        /// <summary>
        /// Sends "switcher_shield_show" to timerSwitcher. switcher_shield_hide is the paired name
        /// on the same node.
        /// </summary>
        public void timerSwitcher_switcher_shield_show()
        {
            Log.Info("Sending event timerSwitcher switcher_shield_show");
            ContextMarshaller.MarshalAsync(Game, () => _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_shield_show")));
        }

        /// <summary>
        /// Sync form of switcher_shield_show.
        /// </summary>
        public void timerSwitcher_switcher_shield_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerSwitcher switcher_shield_show");
                ContextMarshaller.Marshal(Game, () => _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_shield_show")));
            }
            else
            {
                _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_shield_show"));
            }
        }

        /// <summary>
        /// Sends "switcher_shield_hide" to timerSwitcher.
        /// </summary>
        public void timerSwitcher_switcher_shield_hide()
        {
            Log.Info("Sending event timerSwitcher switcher_shield_hide");
            ContextMarshaller.MarshalAsync(Game, () => _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_shield_hide")));
        }

        /// <summary>
        /// Sync form of switcher_shield_hide.
        /// </summary>
        public void timerSwitcher_switcher_shield_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerSwitcher switcher_shield_hide");
                ContextMarshaller.Marshal(Game, () => _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_shield_hide")));
            }
            else
            {
                _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_shield_hide"));
            }
        }

        /// <summary>
        /// Sends "switcher_regular", the last of the four switcher_ names. Every timerSwitcher
        /// helper targets only _timerSwitcher, never levelTimerText or timerText.
        /// </summary>
        public void timerSwitcher_switcher_regular()
        {
            Log.Info("Sending event timerSwitcher switcher_regular");
            ContextMarshaller.MarshalAsync(Game, () => _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_regular")));
        }

        /// <summary>
        /// Sync form of switcher_regular. It is the final helper pair in the view.
        /// </summary>
        public void timerSwitcher_switcher_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerSwitcher switcher_regular");
                ContextMarshaller.Marshal(Game, () => _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_regular")));
            }
            else
            {
                _timerSwitcher.StateMachine.SendEvent(new ParamEvent<string>("switcher_regular"));
            }
        }

		/// <summary>
		/// Overrides that replace this method must call base to keep raising indicatorBtnClicked.
		/// The click is logged even when no one is subscribed.
		/// </summary>
		protected virtual void OnindicatorBtnClicked()
		{
			// Logs the name indicatorBtnClicked rather than this method's name, because nameof is
			// applied to the event.
			Log.Info(nameof(indicatorBtnClicked));
			// The event is raised only when there is at least one subscriber. With none, the click
			// is dropped after logging.
			if (indicatorBtnClicked != null)
			{
				// Called with no arguments, so Clicked's handler type has no parameters either. An
				// exception from a subscriber propagates back to whoever raised Clicked.
				indicatorBtnClicked();
			}
		}

		/// <summary>
		/// The unsubscribe is guarded because _indicatorBtn is null if construction threw before
		/// the button was found. The handler is detached before base disposal, so a click during
		/// teardown no longer reaches subscribers.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Writes "Dispose" at trace level on every call, whatever the value of disposing.
			Log.Trace(nameof(Dispose));
			
			// The unhook is not tied to disposing, so it runs both when disposing is true and when
			// it is false.
			if (_indicatorBtn != null) _indicatorBtn.Clicked -= OnindicatorBtnClicked;
		
			// Called last, so base disposal works on a view whose button no longer forwards clicks
			// to this instance.
			base.Dispose(disposing);
		}
	}
}
