/*
 * Wraps a loaded scene subtree in a node that adopts the subtree as its only added child and finds
 * named descendants with BfSearch, storing each in a protected field exposed through a read-only
 * property. If any lookup returns null the constructor throws ViewVerificationException, so a
 * constructed instance always has every field set. The public methods send fixed string events to
 * the state machines of those descendants, either through Game.MarshalAsync, through Game.Marshal,
 * or directly when the Sync form is called with marshal set to false. Clicks on the two buttons
 * are re-raised as parameterless events, and Dispose detaches those click handlers before base
 * disposal.
 */
namespace Solrivex.BaseViews.Popups
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;
    using Solrivex.Common.View;

    /// <summary>
    /// Derived views use the protected fields and the virtual click hooks; the base class adds no
    /// behaviour of its own beyond lookup, event sending and click forwarding.
    /// </summary>
    public class PopupsBuzzerBoosterInLobbyBuzzBoosterViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Shared by every instance, so log lines from different views of this type carry the same
        /// logger name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBuzzerBoosterInLobbyBuzzBoosterViewBase");

        /// <summary>
        /// The node passed to the constructor, kept as is; it is also the child added in the
        /// constructor, so SceneRoot and the first child are the same object.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Each of the following fields is filled once in InitializeComponent and never reassigned
        /// in this class.
        /// </summary>
        protected Node _modes;
        protected ButtonNode _boostBtn;
        protected Node _indicator;
        protected BitmapTextNode _indicatorTxt;
        protected BitmapTextNode _multTxt;
        protected Node _timerStates;
        protected Node _timerColors;
        protected BitmapTextNode _turboTimer;
        protected ButtonNode _infoBtn;

        /// <summary>
        /// Returns the subtree root, not this wrapper node, so positioning or searching through
        /// SceneRoot acts on the loaded content.
        /// </summary>
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Node Modes
        {
            get
            {
                return _modes;
            }
        }

        public ButtonNode BoostBtn
        {
            get
            {
                return _boostBtn;
            }
        }

        public Node Indicator
        {
            get
            {
                return _indicator;
            }
        }

        public BitmapTextNode IndicatorTxt
        {
            get
            {
                return _indicatorTxt;
            }
        }

        public BitmapTextNode MultTxt
        {
            get
            {
                return _multTxt;
            }
        }

        public Node TimerStates
        {
            get
            {
                return _timerStates;
            }
        }

        public Node TimerColors
        {
            get
            {
                return _timerColors;
            }
        }

        public BitmapTextNode TurboTimer
        {
            get
            {
                return _turboTimer;
            }
        }

        public ButtonNode InfoBtn
        {
            get
            {
                return _infoBtn;
            }
        }
       
        /// <summary>
        /// Order matters: the bounding rect is copied and the root attached before any lookup, and
        /// the event handlers are wired only after every lookup succeeds. A missing node makes the
        /// constructor throw, so the caller never receives a partly resolved view.
        /// </summary>
        public PopupsBuzzerBoosterInLobbyBuzzBoosterViewBase(Node root)
        : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Gives the wrapper the same bounds as the content it wraps, so layout done on the
            // wrapper matches the loaded subtree.
            BoundingRect = root.BoundingRect;

            AddChild(root);

            // All searches start from the root parameter rather than from this, so nodes elsewhere
            // under the wrapper are not considered.
            InitializeComponent(root);            
        }

        #region Initialize
        /// <summary>
        /// Only logs and defers to the base; no view-specific setup happens here, because all
        /// lookups were done in the constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Only logs and defers to the base; click handlers are not removed here but in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups are chained: each search starts from a node found earlier, which scopes a name
        /// to one branch. For example TurboTimer is searched under TimerColors, which is searched
        /// under TimerStates, which is searched under BoostBtn, which is searched under Modes.
        /// BoostBtn and InfoBtn are both searched under Modes, and indicator, multTxt and
        /// TimerStates under BoostBtn. The null check after each search comes before the next
        /// search, so a failure names the first missing field and no later search runs on a null
        /// start node. The Clicked subscriptions come last, so they only exist once every field is
        /// valid.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _boostBtn = _modes.BfSearch<ButtonNode>("BoostBtn");
			if (_boostBtn == null) throw new ViewVerificationException("Can not find field _boostBtn");
            _indicator = _boostBtn.BfSearch<Node>("indicator");
			if (_indicator == null) throw new ViewVerificationException("Can not find field _indicator");
            _indicatorTxt = _indicator.BfSearch<BitmapTextNode>("indicatorTxt");
			if (_indicatorTxt == null) throw new ViewVerificationException("Can not find field _indicatorTxt");
            _multTxt = _boostBtn.BfSearch<BitmapTextNode>("multTxt");
			if (_multTxt == null) throw new ViewVerificationException("Can not find field _multTxt");
            _timerStates = _boostBtn.BfSearch<Node>("TimerStates");
			if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _timerColors = _timerStates.BfSearch<Node>("TimerColors");
			if (_timerColors == null) throw new ViewVerificationException("Can not find field _timerColors");
            _turboTimer = _timerColors.BfSearch<BitmapTextNode>("TurboTimer");
			if (_turboTimer == null) throw new ViewVerificationException("Can not find field _turboTimer");
            _infoBtn = _modes.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _boostBtn.Clicked += OnBoostBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        #endregion

        /// <summary>
        /// The lambda reads _modes when it runs, not when it is handed to MarshalAsync; the log
        /// line is written at call time. Each non-Sync method below follows this same pattern for
        /// its own node and event name.
        /// </summary>
        public void Modes_booster_purchase()
        {
            Log.Info("Sending event Modes booster_purchase");
            this.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("booster_purchase")));
        }
        
        /// <summary>
        /// With marshal true the send goes through Game.Marshal after a log line; with marshal
        /// false SendEvent runs directly on the calling thread and nothing is logged. The default
        /// is true. Every _Sync method below has this same two-branch shape.
        /// </summary>
        public void Modes_booster_purchase_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event Modes booster_purchase");
                    this.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("booster_purchase")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("booster_purchase"));
            }
        }
                
        /// <summary>
        /// Same target as Modes_booster_purchase but sends booster_default; the two events reach
        /// the same state machine on the Modes node.
        /// </summary>
        public void Modes_booster_default()
        {
            Log.Info("Sending event Modes booster_default");
            this.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("booster_default")));
        }
        
        public void Modes_booster_default_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event Modes booster_default");
                    this.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("booster_default")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("booster_default"));
            }
        }
                
        /// <summary>
        /// Events from here through BoostBtn_stop_sound_Sync go to the BoostBtn state machine,
        /// which is separate from the machines of its descendants indicator and TimerStates found
        /// under it.
        /// </summary>
        public void BoostBtn_upPurchase()
        {
            Log.Info("Sending event BoostBtn upPurchase");
            this.Game.MarshalAsync(() => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("upPurchase")));
        }
        
        public void BoostBtn_upPurchase_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event BoostBtn upPurchase");
                    this.Game.Marshal(() => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("upPurchase")));
            } else {
                _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("upPurchase"));
            }
        }
                
        /// <summary>
        /// Sends dis to the button's own state machine only; the indicator and timer nodes under
        /// the button are not sent anything by this call.
        /// </summary>
        public void BoostBtn_dis()
        {
            Log.Info("Sending event BoostBtn dis");
            this.Game.MarshalAsync(() => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void BoostBtn_dis_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event BoostBtn dis");
                    this.Game.Marshal(() => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
                
        public void BoostBtn_up()
        {
            Log.Info("Sending event BoostBtn up");
            this.Game.MarshalAsync(() => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void BoostBtn_up_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event BoostBtn up");
                    this.Game.Marshal(() => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            } else {
                _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
                
        /// <summary>
        /// BoostBtn and InfoBtn both accept play_sound and stop_sound; each method targets only its
        /// own button's state machine, so the same name sent here does not reach InfoBtn.
        /// </summary>
        public void BoostBtn_play_sound()
        {
            Log.Info("Sending event BoostBtn play_sound");
            this.Game.MarshalAsync(() => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        
        public void BoostBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event BoostBtn play_sound");
                    this.Game.Marshal(() => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            } else {
                _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
                
        public void BoostBtn_stop_sound()
        {
            Log.Info("Sending event BoostBtn stop_sound");
            this.Game.MarshalAsync(() => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        
        public void BoostBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event BoostBtn stop_sound");
                    this.Game.Marshal(() => _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            } else {
                _boostBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
                
        /// <summary>
        /// Events from here through indicator_hide_indicator_Sync target the indicator node found
        /// under BoostBtn. The text in IndicatorTxt is not set by any of these calls.
        /// </summary>
        public void indicator_static_indicator()
        {
            Log.Info("Sending event indicator static_indicator");
            this.Game.MarshalAsync(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator")));
        }
        
        public void indicator_static_indicator_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event indicator static_indicator");
                    this.Game.Marshal(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator")));
            } else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("static_indicator"));
            }
        }
                
        public void indicator_use_indicator()
        {
            Log.Info("Sending event indicator use_indicator");
            this.Game.MarshalAsync(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator")));
        }
        
        public void indicator_use_indicator_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event indicator use_indicator");
                    this.Game.Marshal(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator")));
            } else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("use_indicator"));
            }
        }
                
        public void indicator_show_indicator()
        {
            Log.Info("Sending event indicator show_indicator");
            this.Game.MarshalAsync(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
        }
        
        public void indicator_show_indicator_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event indicator show_indicator");
                    this.Game.Marshal(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator")));
            } else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_indicator"));
            }
        }
                
        /// <summary>
        /// Sends buy_indicator; like the other indicator methods it passes only the event name and
        /// no other payload.
        /// </summary>
        public void indicator_buy_indicator()
        {
            Log.Info("Sending event indicator buy_indicator");
            this.Game.MarshalAsync(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator")));
        }
        
        public void indicator_buy_indicator_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event indicator buy_indicator");
                    this.Game.Marshal(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator")));
            } else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("buy_indicator"));
            }
        }
                
        public void indicator_hide_indicator()
        {
            Log.Info("Sending event indicator hide_indicator");
            this.Game.MarshalAsync(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
        }
        
        public void indicator_hide_indicator_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event indicator hide_indicator");
                    this.Game.Marshal(() => _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator")));
            } else {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide_indicator"));
            }
        }
                
        /// <summary>
        /// TimerStates takes timer_blink and timer_regular; colour changes go to a separate state
        /// machine on TimerColors, which sits under TimerStates.
        /// </summary>
        public void TimerStates_timer_blink()
        {
            Log.Info("Sending event TimerStates timer_blink");
            this.Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
        }
        
        public void TimerStates_timer_blink_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event TimerStates timer_blink");
                    this.Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
            } else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
            }
        }
                
        /// <summary>
        /// Sends timer_regular to the same state machine as timer_blink; nothing here sends a
        /// colour event alongside it.
        /// </summary>
        public void TimerStates_timer_regular()
        {
            Log.Info("Sending event TimerStates timer_regular");
            this.Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
        }
        
        public void TimerStates_timer_regular_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event TimerStates timer_regular");
                    this.Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
            } else {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular"));
            }
        }
                
        /// <summary>
        /// Events from here through TimerColors_white_Sync target the TimerColors node, which holds
        /// TurboTimer. There are four colour events: green, red, yellow and white.
        /// </summary>
        public void TimerColors_green()
        {
            Log.Info("Sending event TimerColors green");
            this.Game.MarshalAsync(() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
        }
        
        public void TimerColors_green_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event TimerColors green");
                    this.Game.Marshal(() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green")));
            } else {
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("green"));
            }
        }
                
        public void TimerColors_red()
        {
            Log.Info("Sending event TimerColors red");
            this.Game.MarshalAsync(() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
        }
        
        public void TimerColors_red_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event TimerColors red");
                    this.Game.Marshal(() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red")));
            } else {
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("red"));
            }
        }
                
        public void TimerColors_yellow()
        {
            Log.Info("Sending event TimerColors yellow");
            this.Game.MarshalAsync(() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
        }
        
        public void TimerColors_yellow_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event TimerColors yellow");
                    this.Game.Marshal(() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow")));
            } else {
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("yellow"));
            }
        }
                
        public void TimerColors_white()
        {
            Log.Info("Sending event TimerColors white");
            this.Game.MarshalAsync(() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
        }
        
        public void TimerColors_white_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event TimerColors white");
                    this.Game.Marshal(() => _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white")));
            } else {
                _timerColors.StateMachine.SendEvent(new ParamEvent<string>("white"));
            }
        }
                
        /// <summary>
        /// Same event names as the BoostBtn sound methods, but sent to InfoBtn's own state machine.
        /// </summary>
        public void InfoBtn_play_sound()
        {
            Log.Info("Sending event InfoBtn play_sound");
            this.Game.MarshalAsync(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        
        public void InfoBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event InfoBtn play_sound");
                    this.Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            } else {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
                
        public void InfoBtn_stop_sound()
        {
            Log.Info("Sending event InfoBtn stop_sound");
            this.Game.MarshalAsync(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        
        public void InfoBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal) {
                    Log.Info("Sending event InfoBtn stop_sound");
                    this.Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            } else {
                _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
                
        /// <summary>
        /// Raised from OnBoostBtnClicked, which is subscribed to the button's Clicked event in
        /// InitializeComponent.
        /// </summary>
        public event Action BoostBtnClicked;

        /// <summary>
        /// Copying the delegate to a local before the null check means a handler removed between
        /// the check and the call cannot cause a null invocation. An override that skips the base
        /// call stops BoostBtnClicked from being raised.
        /// </summary>
        protected virtual void OnBoostBtnClicked()
        {
            Log.Info("BoostBtnClicked");

            var boostBtnClicked = BoostBtnClicked;
            if (boostBtnClicked != null) boostBtnClicked();
        }

        /// <summary>
        /// Raised from OnInfoBtnClicked after InfoBtn's Clicked event fires.
        /// </summary>
        public event Action InfoBtnClicked;

        /// <summary>
        /// Same local-copy pattern as OnBoostBtnClicked; an override that does not call the base
        /// keeps InfoBtnClicked silent.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            var infoBtnClicked = InfoBtnClicked;
            if (infoBtnClicked != null) infoBtnClicked();
        }

        /// <summary>
        /// Removes the two Clicked subscriptions before base disposal; the null checks keep Dispose
        /// from throwing if either button field was never set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_boostBtn != null) _boostBtn.Clicked -= OnBoostBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

            base.Dispose(disposing);
        }
    }
}
