/*
 * Wraps a scene subtree as a typed view for a snakes-and-ladders panel. The constructor adopts the
 * given root node as its only child, looks up a fixed set of named descendants and fails
 * immediately if any is missing. After that, callers drive the visuals only through pairs of
 * methods that send a named string event to one node's state machine, and they react to the two
 * buttons through plain C# events. Clicks flow from the ButtonNode Clicked events into the
 * protected virtual handlers, then out to featureBtnClicked or arrowBtnClicked. Dispose removes
 * the button subscriptions before handing off to the base class.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews {
    /// <summary>
    /// Base view whose fields are all resolved from the scene during construction; a subclass adds
    /// behaviour by overriding the click handlers or the lifecycle hooks.
    /// </summary>
    public class SnakesAndLadders_panelViewBase : Node {
        #region Fields
        /// <summary>
        /// Static, so every instance of this view writes to the same named logger.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLadders_panelViewBase");

        /// <summary>
        /// The node passed to the constructor, kept so SceneRoot can return it; this view node is
        /// its parent, not the root itself.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// This field and the ones below it are assigned exactly once, in InitializeComponent, and
        /// a construction that completes leaves none of them null.
        /// </summary>
        protected Node _modes;
        protected Node _panel;
        protected Node _tooltipPlaceholder;
        protected Node _tooltip;
        /// <summary>
        /// Besides being exposed, this button's Clicked event is wired to OnfeatureBtnClicked at
        /// the end of InitializeComponent.
        /// </summary>
        protected ButtonNode _featureBtn;
        protected Node _flyDestination;
        protected Node _diceController;
        /// <summary>
        /// Looked up as a BitmapTextNode under the name "hide_anim_duration"; this class only
        /// stores and exposes it.
        /// </summary>
        protected BitmapTextNode _hide_anim_duration;
        protected BitmapTextNode _count_change_duration;
        protected BitmapTextNode _diceTxt;
        /// <summary>
        /// The only ProgressBarNode lookup; the scene node named "levelIndicator" must be of that
        /// type for the lookup to succeed.
        /// </summary>
        protected ProgressBarNode _levelIndicator;
        protected Node _glowPart;
        protected Node _timerStates;
        protected BitmapTextNode _timerTxt;
        /// <summary>
        /// Wired to OnarrowBtnClicked at the end of InitializeComponent, after every other lookup
        /// has succeeded.
        /// </summary>
        protected ButtonNode _arrowBtn;
        #endregion
        #region Properties
        /// <summary>
        /// Returns the adopted root node rather than this wrapper, so callers that need the
        /// wrapper's own bounds or children should use the view itself.
        /// </summary>
        public Node SceneRoot {
            get { return _root; }
        }
        /// <summary>
        /// Read-only accessors; the node references cannot be replaced from outside, only the
        /// nodes' own state can be changed.
        /// </summary>
        public Node Modes {
            get { return _modes; }
        }
        public Node Panel {
            get { return _panel; }
        }
        public Node TooltipPlaceholder {
            get { return _tooltipPlaceholder; }
        }
        public Node Tooltip {
            get { return _tooltip; }
        }
        public ButtonNode FeatureBtn {
            get { return _featureBtn; }
        }
        public Node FlyDestination {
            get { return _flyDestination; }
        }
        public Node DiceController {
            get { return _diceController; }
        }
        public BitmapTextNode Hide_anim_duration {
            get { return _hide_anim_duration; }
        }
        public BitmapTextNode Count_change_duration {
            get { return _count_change_duration; }
        }
        public BitmapTextNode DiceTxt {
            get { return _diceTxt; }
        }
        public ProgressBarNode LevelIndicator {
            get { return _levelIndicator; }
        }
        public Node GlowPart {
            get { return _glowPart; }
        }
        public Node TimerStates {
            get { return _timerStates; }
        }
        public BitmapTextNode TimerTxt {
            get { return _timerTxt; }
        }
        public ButtonNode ArrowBtn {
            get { return _arrowBtn; }
        }
        #endregion
        #region Events
		/// <summary>
		/// Raised with no arguments from OnfeatureBtnClicked; having no subscribers is allowed and
		/// simply means nothing happens after the log line.
		/// </summary>
		public event Action featureBtnClicked;
		/// <summary>
		/// Raised from OnarrowBtnClicked under the same no-subscriber rule.
		/// </summary>
		public event Action arrowBtnClicked;

        /// <summary>
        /// The base node is built from the root's Game and ContentManager, so the view shares the
        /// root's game context, and Game is later what every marshalled event call passes to
        /// ContextMarshaller.
        /// </summary>
        public SnakesAndLadders_panelViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            // Copies the root's bounds before adoption, so the wrapper reports the same rectangle
            // as the content it wraps.
            BoundingRect = root.BoundingRect;
            // The root becomes a child here, before InitializeComponent runs; if a lookup then
            // throws, the root has already been attached, but no click handlers have been
            // subscribed yet.
            base.AddChild(root);
            // Must come last: all later methods dereference the fields it fills, and any missing
            // scene node turns into a ViewVerificationException here instead of a null dereference
            // later.
            InitializeComponent(root);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Adds only a trace line; all real initialization has already happened in the constructor.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        /// <summary>
        /// Adds only a trace line and leaves the button subscriptions in place; they are removed in
        /// Dispose, not here.
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Resolves each field by name with BfSearch from the root, in a fixed order, throwing
        /// ViewVerificationException at the first name that yields null. For example, if the scene
        /// has no "diceTxt" node, the message is "Can not find field _diceTxt", and levelIndicator,
        /// glowPart, timerStates, timerTxt and arrowBtn are never looked up. The two Clicked
        /// subscriptions come after every check, so a failed verification never leaves a button
        /// pointing at a half-built view. Renaming a node in the scene requires changing the
        /// matching string here.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_panel = _root.BfSearch<Node>("Panel");
			if (_panel == null)
				throw new ViewVerificationException("Can not find field _panel");
			_tooltipPlaceholder = _root.BfSearch<Node>("tooltipPlaceholder");
			if (_tooltipPlaceholder == null)
				throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
			_tooltip = _root.BfSearch<Node>("tooltip");
			if (_tooltip == null)
				throw new ViewVerificationException("Can not find field _tooltip");
			_featureBtn = _root.BfSearch<ButtonNode>("featureBtn");
			if (_featureBtn == null)
				throw new ViewVerificationException("Can not find field _featureBtn");
			_flyDestination = _root.BfSearch<Node>("flyDestination");
			if (_flyDestination == null)
				throw new ViewVerificationException("Can not find field _flyDestination");
			_diceController = _root.BfSearch<Node>("diceController");
			if (_diceController == null)
				throw new ViewVerificationException("Can not find field _diceController");
			_hide_anim_duration = _root.BfSearch<BitmapTextNode>("hide_anim_duration");
			if (_hide_anim_duration == null)
				throw new ViewVerificationException("Can not find field _hide_anim_duration");
			_count_change_duration = _root.BfSearch<BitmapTextNode>("count_change_duration");
			if (_count_change_duration == null)
				throw new ViewVerificationException("Can not find field _count_change_duration");
			_diceTxt = _root.BfSearch<BitmapTextNode>("diceTxt");
			if (_diceTxt == null)
				throw new ViewVerificationException("Can not find field _diceTxt");
			_levelIndicator = _root.BfSearch<ProgressBarNode>("levelIndicator");
			if (_levelIndicator == null)
				throw new ViewVerificationException("Can not find field _levelIndicator");
			_glowPart = _root.BfSearch<Node>("glowPart");
			if (_glowPart == null)
				throw new ViewVerificationException("Can not find field _glowPart");
			_timerStates = _root.BfSearch<Node>("timerStates");
			if (_timerStates == null)
				throw new ViewVerificationException("Can not find field _timerStates");
			_timerTxt = _root.BfSearch<BitmapTextNode>("timerTxt");
			if (_timerTxt == null)
				throw new ViewVerificationException("Can not find field _timerTxt");
			_arrowBtn = _root.BfSearch<ButtonNode>("arrowBtn");
			if (_arrowBtn == null)
				throw new ViewVerificationException("Can not find field _arrowBtn");
			_featureBtn.Clicked += OnfeatureBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;
        }
		
        
        /// <summary>
        /// Asynchronous form: logs, then hands a closure to ContextMarshaller.MarshalAsync that
        /// sends "minimize" to the Modes state machine. The closure captures this, so _modes is
        /// read when the closure runs, not when this method is called.
        /// </summary>
        public void Modes_minimize() {
			Log.Info("Sending event Modes minimize");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
        }        
        /// <summary>
        /// Synchronous form shared by every _Sync method below: with marshal true it logs and
        /// routes the send through ContextMarshaller.Marshal; with marshal false it calls SendEvent
        /// directly on the current thread.
        /// </summary>
        public void Modes_minimize_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes minimize");
				// Uses Marshal where the plain method uses MarshalAsync; the event string and
				// target node are the same in both paths.
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
			} else {
				// No marshalling and no log line in this branch, so the caller must already be in
				// the context that is allowed to touch the scene; nothing here checks that.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			}
        }
        
        /// <summary>
        /// Sends "maximize" to the same Modes state machine as the minimize methods; which
        /// transitions are legal from the current state is decided by that state machine, not by
        /// this class.
        /// </summary>
        public void Modes_maximize() {
			Log.Info("Sending event Modes maximize");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
        }        
        /// <summary>
        /// Same three paths as Modes_minimize_Sync, with the string "maximize".
        /// </summary>
        public void Modes_maximize_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes maximize");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
			}
        }
        
        /// <summary>
        /// A separate "minimize_bonus" event for Modes; it is a distinct string from "minimize",
        /// not a parameter applied to it.
        /// </summary>
        public void Modes_minimize_bonus() {
			Log.Info("Sending event Modes minimize_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
        }        
        /// <summary>
        /// Same pattern, with the string "minimize_bonus".
        /// </summary>
        public void Modes_minimize_bonus_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes minimize_bonus");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			}
        }
        
        /// <summary>
        /// Sends "maximize_bonus" to Modes by the asynchronous path.
        /// </summary>
        public void Modes_maximize_bonus() {
			Log.Info("Sending event Modes maximize_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
        }        
        public void Modes_maximize_bonus_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes maximize_bonus");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			}
        }
        
        /// <summary>
        /// Sends the event named "minimize_to_minimize_bonus"; this class does not check that Modes
        /// is in any particular state first.
        /// </summary>
        public void Modes_minimize_to_minimize_bonus() {
			Log.Info("Sending event Modes minimize_to_minimize_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
        }        
        public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes minimize_to_minimize_bonus");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
			}
        }
        
        /// <summary>
        /// The reverse event name, "minimize_bonus_to_minimize", sent the same way; the two are
        /// independent strings and sending one does not imply the other.
        /// </summary>
        public void Modes_minimize_bonus_to_minimize() {
			Log.Info("Sending event Modes minimize_bonus_to_minimize");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
        }        
        public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes minimize_bonus_to_minimize");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
			}
        }
        
        /// <summary>
        /// Sends "hide" to Modes; the tooltip, dice and timer nodes have their own state machines
        /// and are not affected by this call.
        /// </summary>
        public void Modes_hide() {
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }        
        public void Modes_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
        }
        
        /// <summary>
        /// Sends "default" to Modes, using the same asynchronous path as the other Modes events.
        /// </summary>
        public void Modes_default() {
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }        
        public void Modes_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			} else {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
        }
        
        /// <summary>
        /// Targets the Panel node's state machine. arrowBtn_dis below sends the same "dis" string,
        /// but to the arrow button's state machine, so the two calls do not affect each other.
        /// </summary>
        public void Panel_dis() {
			Log.Info("Sending event Panel dis");
			ContextMarshaller.MarshalAsync(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }        
        public void Panel_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Panel dis");
				ContextMarshaller.Marshal(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_panel.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
        }
        
        /// <summary>
        /// Sends "normal" to Panel.
        /// </summary>
        public void Panel_normal() {
			Log.Info("Sending event Panel normal");
			ContextMarshaller.MarshalAsync(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("normal")));
        }        
        public void Panel_normal_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event Panel normal");
				ContextMarshaller.Marshal(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("normal")));
			} else {
				_panel.StateMachine.SendEvent(new ParamEvent<string>("normal"));
			}
        }
        
        /// <summary>
        /// The tooltip methods send to the node named "tooltip", not to TooltipPlaceholder, which
        /// only has accessors and no event methods. Show and hide for each message are separate
        /// events, and this class does not pair or order them.
        /// </summary>
        public void tooltip_tooltip_goodLuckHide() {
			Log.Info("Sending event tooltip tooltip_goodLuckHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
        }        
        public void tooltip_tooltip_goodLuckHide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_goodLuckHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_goodLuckShow"; a later goodLuckHide or tooltip_empty has to be sent
        /// explicitly by the caller.
        /// </summary>
        public void tooltip_tooltip_goodLuckShow() {
			Log.Info("Sending event tooltip tooltip_goodLuckShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
        }        
        public void tooltip_tooltip_goodLuckShow_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_goodLuckShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_higherBetShow" by the asynchronous path.
        /// </summary>
        public void tooltip_tooltip_higherBetShow() {
			Log.Info("Sending event tooltip tooltip_higherBetShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetShow")));
        }        
        public void tooltip_tooltip_higherBetShow_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_higherBetShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetShow")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetShow"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_riseBetHide"; "riseBet" and "higherBet" are distinct event families here.
        /// </summary>
        public void tooltip_tooltip_riseBetHide() {
			Log.Info("Sending event tooltip tooltip_riseBetHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide")));
        }        
        public void tooltip_tooltip_riseBetHide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_riseBetHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_keepSpinHide".
        /// </summary>
        public void tooltip_tooltip_keepSpinHide() {
			Log.Info("Sending event tooltip tooltip_keepSpinHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinHide")));
        }        
        public void tooltip_tooltip_keepSpinHide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_keepSpinHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinHide")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinHide"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_spinToGetHide".
        /// </summary>
        public void tooltip_tooltip_spinToGetHide() {
			Log.Info("Sending event tooltip tooltip_spinToGetHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetHide")));
        }        
        public void tooltip_tooltip_spinToGetHide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_spinToGetHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetHide")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetHide"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_riseBetShow".
        /// </summary>
        public void tooltip_tooltip_riseBetShow() {
			Log.Info("Sending event tooltip tooltip_riseBetShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow")));
        }        
        public void tooltip_tooltip_riseBetShow_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_riseBetShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_diceAvailableHide".
        /// </summary>
        public void tooltip_tooltip_diceAvailableHide() {
			Log.Info("Sending event tooltip tooltip_diceAvailableHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diceAvailableHide")));
        }        
        public void tooltip_tooltip_diceAvailableHide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_diceAvailableHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diceAvailableHide")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diceAvailableHide"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_diceAvailableShow".
        /// </summary>
        public void tooltip_tooltip_diceAvailableShow() {
			Log.Info("Sending event tooltip tooltip_diceAvailableShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diceAvailableShow")));
        }        
        public void tooltip_tooltip_diceAvailableShow_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_diceAvailableShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diceAvailableShow")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diceAvailableShow"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_spinToGetShow".
        /// </summary>
        public void tooltip_tooltip_spinToGetShow() {
			Log.Info("Sending event tooltip tooltip_spinToGetShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetShow")));
        }        
        public void tooltip_tooltip_spinToGetShow_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_spinToGetShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetShow")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetShow"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_keepSpinShow".
        /// </summary>
        public void tooltip_tooltip_keepSpinShow() {
			Log.Info("Sending event tooltip tooltip_keepSpinShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinShow")));
        }        
        public void tooltip_tooltip_keepSpinShow_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_keepSpinShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinShow")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinShow"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_higherBetHide".
        /// </summary>
        public void tooltip_tooltip_higherBetHide() {
			Log.Info("Sending event tooltip tooltip_higherBetHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetHide")));
        }        
        public void tooltip_tooltip_higherBetHide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_higherBetHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetHide")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetHide"));
			}
        }
        
        /// <summary>
        /// Sends "tooltip_empty", a tooltip event that is not tied to any one message's show or
        /// hide.
        /// </summary>
        public void tooltip_tooltip_empty() {
			Log.Info("Sending event tooltip tooltip_empty");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }        
        public void tooltip_tooltip_empty_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event tooltip tooltip_empty");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
			} else {
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
			}
        }
        
        /// <summary>
        /// Sends "sound_play" to the feature button's own state machine; this is separate from its
        /// Clicked event and does not raise featureBtnClicked.
        /// </summary>
        public void featureBtn_sound_play() {
			Log.Info("Sending event featureBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }        
        public void featureBtn_sound_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event featureBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			} else {
				_featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
        }
        
        /// <summary>
        /// Sends "sound_stop" to the same button state machine.
        /// </summary>
        public void featureBtn_sound_stop() {
			Log.Info("Sending event featureBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }        
        public void featureBtn_sound_stop_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event featureBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			} else {
				_featureBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
        }
        
        /// <summary>
        /// The dice controller's event strings repeat the node name as a prefix, so the method name
        /// carries it twice; the string sent is exactly "diceController_hide".
        /// </summary>
        public void diceController_diceController_hide() {
			Log.Info("Sending event diceController diceController_hide");
			ContextMarshaller.MarshalAsync(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_hide")));
        }        
        public void diceController_diceController_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event diceController diceController_hide");
				ContextMarshaller.Marshal(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_hide")));
			} else {
				_diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_hide"));
			}
        }
        
        /// <summary>
        /// Sends "diceController_anim"; DiceTxt is a separate node and is not updated by any event
        /// method here.
        /// </summary>
        public void diceController_diceController_anim() {
			Log.Info("Sending event diceController diceController_anim");
			ContextMarshaller.MarshalAsync(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_anim")));
        }        
        public void diceController_diceController_anim_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event diceController diceController_anim");
				ContextMarshaller.Marshal(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_anim")));
			} else {
				_diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_anim"));
			}
        }
        
        /// <summary>
        /// Sends "diceController_default".
        /// </summary>
        public void diceController_diceController_default() {
			Log.Info("Sending event diceController diceController_default");
			ContextMarshaller.MarshalAsync(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_default")));
        }        
        public void diceController_diceController_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event diceController diceController_default");
				ContextMarshaller.Marshal(Game, () => _diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_default")));
			} else {
				_diceController.StateMachine.SendEvent(new ParamEvent<string>("diceController_default"));
			}
        }
        
        /// <summary>
        /// Sends "partGlow_show" to the glowPart node; note the event prefix differs from the node
        /// name.
        /// </summary>
        public void glowPart_partGlow_show() {
			Log.Info("Sending event glowPart partGlow_show");
			ContextMarshaller.MarshalAsync(Game, () => _glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_show")));
        }        
        public void glowPart_partGlow_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event glowPart partGlow_show");
				ContextMarshaller.Marshal(Game, () => _glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_show")));
			} else {
				_glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_show"));
			}
        }
        
        /// <summary>
        /// Sends "partGlow_hide" to glowPart.
        /// </summary>
        public void glowPart_partGlow_hide() {
			Log.Info("Sending event glowPart partGlow_hide");
			ContextMarshaller.MarshalAsync(Game, () => _glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_hide")));
        }        
        public void glowPart_partGlow_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event glowPart partGlow_hide");
				ContextMarshaller.Marshal(Game, () => _glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_hide")));
			} else {
				_glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_hide"));
			}
        }
        
        /// <summary>
        /// Sends "timerStates_blink" to timerStates; the TimerTxt text node is not touched by this
        /// or any other event method here.
        /// </summary>
        public void timerStates_timerStates_blink() {
			Log.Info("Sending event timerStates timerStates_blink");
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink")));
        }        
        public void timerStates_timerStates_blink_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event timerStates timerStates_blink");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink")));
			} else {
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
			}
        }
        
        /// <summary>
        /// Sends "timerStates_default".
        /// </summary>
        public void timerStates_timerStates_default() {
			Log.Info("Sending event timerStates timerStates_default");
			ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default")));
        }        
        public void timerStates_timerStates_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event timerStates timerStates_default");
				ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default")));
			} else {
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
			}
        }
        
        /// <summary>
        /// Sends "up2" to the arrow button's state machine; "up2" and "up" are separate events.
        /// </summary>
        public void arrowBtn_up2() {
			Log.Info("Sending event arrowBtn up2");
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
        }        
        public void arrowBtn_up2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event arrowBtn up2");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
			} else {
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
        }
        
        /// <summary>
        /// Sends "dis" to the arrow button, independent of Panel_dis.
        /// </summary>
        public void arrowBtn_dis() {
			Log.Info("Sending event arrowBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }        
        public void arrowBtn_dis_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event arrowBtn dis");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			} else {
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
        }
        
        /// <summary>
        /// Sends "up" to the arrow button.
        /// </summary>
        public void arrowBtn_up() {
			Log.Info("Sending event arrowBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }        
        public void arrowBtn_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event arrowBtn up");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }
        
		/// <summary>
		/// Runs on every featureBtn click because of the subscription made in InitializeComponent.
		/// An override that does not call the base method stops featureBtnClicked from being
		/// raised.
		/// </summary>
		protected virtual void OnfeatureBtnClicked() {
			Log.Info("featureBtnClicked");
			// The null check covers the case of no subscribers; invoking a null event delegate
			// would throw.
			if (featureBtnClicked != null) {
				featureBtnClicked();
			}
		}
        /// <summary>
        /// Same forwarding rule as OnfeatureBtnClicked, for arrowBtn and arrowBtnClicked.
        /// </summary>
        protected virtual void OnarrowBtnClicked() {
			Log.Info("arrowBtnClicked");
			if (arrowBtnClicked != null) {
				arrowBtnClicked();
			}
		}

        /// <summary>
        /// Unhooks the two handlers added at the end of InitializeComponent, so the buttons'
        /// Clicked delegates no longer reference this view, and then lets the base class finish
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
			// The null checks allow Dispose to run even when a field was never assigned.
			if (_featureBtn != null) _featureBtn.Clicked -= OnfeatureBtnClicked;
			if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
            // Called after the unsubscribing, so the handlers are already detached by the time the
            // base class tears down the node and its children.
            base.Dispose(disposing);
        }
        #endregion
    }
}
