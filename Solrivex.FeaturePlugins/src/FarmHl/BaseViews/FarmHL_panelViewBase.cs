using System;
using System.Linq;

// packages
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

// global
using Solrivex.Common.Settings;
using Solrivex.Common.Analytics;

// project
using Solrivex.Common.View;
using Autofac.Core.Lifetime;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// This class can be used to verify if the two classes are in sync or not. 
    /// </summary>
    public class FarmHL_panelViewBase : Node
    {
        #region Fields

        /// <summary>
        /// One static logger is shared by every instance, so log lines from several panels cannot
        /// be told apart by source.
        /// </summary>
        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHL_panelViewBase");

        protected Node _root;
        protected Node _modes;
        protected Node _btnPanel;
        protected ButtonNode _civBtn;
        protected Node _tooltipPlaceholder;
        protected Node _farmTooltip;
        protected Node _cashHolder;
        protected Node _btnAnim;
        protected BitmapTextNode _cashTxt;
        protected Node _timerStates;
        protected BitmapTextNode _timerTxt;
        protected ButtonNode _arrowBtn;
        protected Node _blackoutController;
        #endregion

        #region Properties

        /// <summary>
        /// Returns the node passed to the constructor. Once construction succeeds, this and every
        /// getter below are non-null.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Modes
        {
            get { return _modes; }
        }

        public Node BtnPanel
        {
            get { return _btnPanel; }
        }

        public ButtonNode CivBtn
        {
            get { return _civBtn; }
        }

        public Node TooltipPlaceholder
        {
            get { return _tooltipPlaceholder; }
        }

        public Node FarmTooltip
        {
            get { return _farmTooltip; }
        }

        public Node CashHolder
        {
            get { return _cashHolder; }
        }

        public Node BtnAnim
        {
            get { return _btnAnim; }
        }

        public BitmapTextNode CashTxt
        {
            get { return _cashTxt; }
        }

        public Node TimerStates
        {
            get { return _timerStates; }
        }

        public BitmapTextNode TimerTxt
        {
            get { return _timerTxt; }
        }

        public ButtonNode ArrowBtn
        {
            get { return _arrowBtn; }
        }

        public Node BlackoutController
        {
            get { return _blackoutController; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised only from OncivBtnClicked, which runs when _civBtn fires Clicked.
        /// </summary>
        public event Action civBtnClicked;
        /// <summary>
        /// Raised only from OnarrowBtnClicked, which runs when _arrowBtn fires Clicked.
        /// </summary>
        public event Action arrowBtnClicked;

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="FarmHL_panelViewBase"/> class.
        /// </summary>
        /// <param name="root">The root.</param>
        public FarmHL_panelViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // The base constructor reads root.Game and root.ContentManager before this line runs,
            // so a null root fails there with a NullReferenceException.
            Log.Trace("Constructor");

            // Copy state from root
            BoundingRect = root.BoundingRect;

            // Add root to this node
            AddChild(root);

            // This runs last, after root is already a child. If it throws, the exception escapes
            // the constructor and the caller never gets the instance.
            InitializeComponent(root);
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Adds only a trace line around the base behaviour, so base must still be called.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace line, and base must still be called to deinitialize.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        #endregion

        #region Hooks

        /// <summary>
        /// Each lookup searches inside a node found by an earlier one, so the order matters.
        /// btnPanel must precede civBtn and arrowBtn, civBtn must precede its five children, and
        /// timerStates must precede timerTxt. The first missing node throws
        /// ViewVerificationException and later fields stay null. Both click handlers are attached
        /// only after every lookup succeeds, so a half-built view never relays clicks.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes"); 
                if(_modes == null)
                    throw new ViewVerificationException("Can not find field _modes");
            _btnPanel = _modes.BfSearch<Node>("btnPanel"); 
                if(_btnPanel == null)
                    throw new ViewVerificationException("Can not find field _btnPanel");
            _civBtn = _btnPanel.BfSearch<ButtonNode>("civBtn"); 
                if(_civBtn == null)
                    throw new ViewVerificationException("Can not find field _civBtn");
            _tooltipPlaceholder = _civBtn.BfSearch<Node>("tooltipPlaceholder"); 
                if(_tooltipPlaceholder == null)
                    throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _farmTooltip = _civBtn.BfSearch<Node>("farmTooltip"); 
                if(_farmTooltip == null)
                    throw new ViewVerificationException("Can not find field _farmTooltip");
            _cashHolder = _civBtn.BfSearch<Node>("cashHolder"); 
                if(_cashHolder == null)
                    throw new ViewVerificationException("Can not find field _cashHolder");
            _btnAnim = _civBtn.BfSearch<Node>("btnAnim"); 
                if(_btnAnim == null)
                    throw new ViewVerificationException("Can not find field _btnAnim");
            _cashTxt = _civBtn.BfSearch<BitmapTextNode>("cashTxt"); 
                if(_cashTxt == null)
                    throw new ViewVerificationException("Can not find field _cashTxt");
            _timerStates = _civBtn.BfSearch<Node>("timerStates"); 
                if(_timerStates == null)
                    throw new ViewVerificationException("Can not find field _timerStates");
            _timerTxt = _timerStates.BfSearch<BitmapTextNode>("timerTxt"); 
                if(_timerTxt == null)
                    throw new ViewVerificationException("Can not find field _timerTxt");
            _arrowBtn = _btnPanel.BfSearch<ButtonNode>("arrowBtn"); 
                if(_arrowBtn == null)
                    throw new ViewVerificationException("Can not find field _arrowBtn");
            _blackoutController = _modes.BfSearch<Node>("blackoutController"); 
                if(_blackoutController == null)
                    throw new ViewVerificationException("Can not find field _blackoutController");
            _civBtn.Clicked += OncivBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }

        #endregion

        #region Event senders
        /// <summary>
        /// Send state event 'minimize_bonus' to 'btnPanel' state machine
        /// </summary>
        public void btnPanel_minimize_bonus()
        {
            Log.Info("Sending event btnPanel minimize_bonus");
            // Goes through ContextMarshaller.MarshalAsync rather than Marshal, the difference from
            // the _Sync form. The event name is a plain string and must match a state in
            // btnPanel's state machine exactly, since nothing here checks it. Every paired sender
            // below follows this shape.
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus")));
        }

        /// <summary>
        /// Send state event 'minimize_bonus' to 'btnPanel' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void btnPanel_minimize_bonus_Sync(Boolean marshal = true)
        {
            // With marshal true the send goes through ContextMarshaller.Marshal and is logged.
            // With false it runs directly on the caller's thread with no log line, so the caller
            // must already be in the right context. The same pattern repeats in every _Sync sender
            // below.
            if (marshal)
            {
                Log.Info("Sending event btnPanel minimize_bonus");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus")));
            }
            else
            {
                // This branch skips the log call, so unmarshalled sends leave no Info line.
                _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus"));
            }
        }

        /// <summary>
        /// Send state event 'hide_anim_minimize' to 'btnPanel' state machine
        /// </summary>
        public void btnPanel_hide_anim_minimize()
        {
            Log.Info("Sending event btnPanel hide_anim_minimize");
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_minimize")));
        }

        /// <summary>
        /// Send state event 'hide_anim_minimize' to 'btnPanel' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void btnPanel_hide_anim_minimize_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel hide_anim_minimize");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_minimize")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_minimize"));
            }
        }

        /// <summary>
        /// Send state event 'minimize' to 'btnPanel' state machine
        /// </summary>
        public void btnPanel_minimize()
        {
            Log.Info("Sending event btnPanel minimize");
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize")));
        }

        /// <summary>
        /// Send state event 'minimize' to 'btnPanel' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void btnPanel_minimize_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel minimize");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize"));
            }
        }

        /// <summary>
        /// Send state event 'minimize_to_minimize_bonus' to 'btnPanel' state machine
        /// </summary>
        public void btnPanel_minimize_to_minimize_bonus()
        {
            Log.Info("Sending event btnPanel minimize_to_minimize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_to_minimize_bonus")));
        }

        /// <summary>
        /// Send state event 'minimize_to_minimize_bonus' to 'btnPanel' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void btnPanel_minimize_to_minimize_bonus_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel minimize_to_minimize_bonus");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_to_minimize_bonus")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_to_minimize_bonus"));
            }
        }

        /// <summary>
        /// Send state event 'maximize' to 'btnPanel' state machine
        /// </summary>
        public void btnPanel_maximize()
        {
            Log.Info("Sending event btnPanel maximize");
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize")));
        }

        /// <summary>
        /// Send state event 'maximize' to 'btnPanel' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void btnPanel_maximize_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel maximize");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize"));
            }
        }

        /// <summary>
        /// Send state event 'hide_anim_maximize' to 'btnPanel' state machine
        /// </summary>
        public void btnPanel_hide_anim_maximize()
        {
            Log.Info("Sending event btnPanel hide_anim_maximize");
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_maximize")));
        }

        /// <summary>
        /// Send state event 'hide_anim_maximize' to 'btnPanel' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void btnPanel_hide_anim_maximize_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel hide_anim_maximize");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_maximize")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("hide_anim_maximize"));
            }
        }

        /// <summary>
        /// Send state event 'maximize_bonus' to 'btnPanel' state machine
        /// </summary>
        public void btnPanel_maximize_bonus()
        {
            Log.Info("Sending event btnPanel maximize_bonus");
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize_bonus")));
        }

        /// <summary>
        /// Send state event 'maximize_bonus' to 'btnPanel' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void btnPanel_maximize_bonus_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel maximize_bonus");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize_bonus")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("maximize_bonus"));
            }
        }

        /// <summary>
        /// Send state event 'minimize_bonus_to_minimize' to 'btnPanel' state machine
        /// </summary>
        public void btnPanel_minimize_bonus_to_minimize()
        {
            Log.Info("Sending event btnPanel minimize_bonus_to_minimize");
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus_to_minimize")));
        }

        /// <summary>
        /// Send state event 'minimize_bonus_to_minimize' to 'btnPanel' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void btnPanel_minimize_bonus_to_minimize_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel minimize_bonus_to_minimize");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus_to_minimize")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("minimize_bonus_to_minimize"));
            }
        }

        /// <summary>
        /// Send state event 'default' to 'btnPanel' state machine
        /// </summary>
        public void btnPanel_default()
        {
            Log.Info("Sending event btnPanel default");
            // 'default' resets btnPanel only. The other state machines keep their current state.
            ContextMarshaller.MarshalAsync(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("default")));
        }

        /// <summary>
        /// Send state event 'default' to 'btnPanel' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void btnPanel_default_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnPanel default");
                ContextMarshaller.Marshal(Game, () => _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("default")));
            }
            else
            {
                _btnPanel.StateMachine.SendEvent(new ParamEvent<String>("default"));
            }
        }

        /// <summary>
        /// Send state event 'dis' to 'civBtn' state machine
        /// </summary>
        public void civBtn_dis()
        {
            Log.Info("Sending event civBtn dis");
            // 'dis' and 'up' are the two events this class sends to civBtn. Names must match the
            // button's state machine.
            ContextMarshaller.MarshalAsync(Game, () => _civBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        /// <summary>
        /// Send state event 'dis' to 'civBtn' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void civBtn_dis_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event civBtn dis");
                ContextMarshaller.Marshal(Game, () => _civBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _civBtn.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }

        /// <summary>
        /// Send state event 'up' to 'civBtn' state machine
        /// </summary>
        public void civBtn_up()
        {
            Log.Info("Sending event civBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _civBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        /// <summary>
        /// Send state event 'up' to 'civBtn' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void civBtn_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event civBtn up");
                ContextMarshaller.Marshal(Game, () => _civBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _civBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        /// <summary>
        /// Send state event 'show_game_raiseTooltip' to 'farmTooltip' state machine
        /// </summary>
        public void farmTooltip_show_game_raiseTooltip()
        {
            Log.Info("Sending event farmTooltip show_game_raiseTooltip");
            // All five farmTooltip senders target the same node. The tooltip shown depends only on
            // which event name arrives.
            ContextMarshaller.MarshalAsync(Game, () => _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_raiseTooltip")));
        }

        /// <summary>
        /// Send state event 'show_game_raiseTooltip' to 'farmTooltip' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void farmTooltip_show_game_raiseTooltip_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event farmTooltip show_game_raiseTooltip");
                ContextMarshaller.Marshal(Game, () => _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_raiseTooltip")));
            }
            else
            {
                _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_raiseTooltip"));
            }
        }

        /// <summary>
        /// Send state event 'show_game_spinTooltip' to 'farmTooltip' state machine
        /// </summary>
        public void farmTooltip_show_game_spinTooltip()
        {
            Log.Info("Sending event farmTooltip show_game_spinTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_spinTooltip")));
        }

        /// <summary>
        /// Send state event 'show_game_spinTooltip' to 'farmTooltip' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void farmTooltip_show_game_spinTooltip_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event farmTooltip show_game_spinTooltip");
                ContextMarshaller.Marshal(Game, () => _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_spinTooltip")));
            }
            else
            {
                _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_spinTooltip"));
            }
        }

        /// <summary>
        /// Send state event 'show_game_farmCashAvailableTooltip' to 'farmTooltip' state machine
        /// </summary>
        public void farmTooltip_show_game_farmCashAvailableTooltip()
        {
            Log.Info("Sending event farmTooltip show_game_farmCashAvailableTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_farmCashAvailableTooltip")));
        }

        /// <summary>
        /// Send state event 'show_game_farmCashAvailableTooltip' to 'farmTooltip' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void farmTooltip_show_game_farmCashAvailableTooltip_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event farmTooltip show_game_farmCashAvailableTooltip");
                ContextMarshaller.Marshal(Game, () => _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_farmCashAvailableTooltip")));
            }
            else
            {
                _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_farmCashAvailableTooltip"));
            }
        }

        /// <summary>
        /// Send state event 'show_game_goodLuckTooltip' to 'farmTooltip' state machine
        /// </summary>
        public void farmTooltip_show_game_goodLuckTooltip()
        {
            Log.Info("Sending event farmTooltip show_game_goodLuckTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_goodLuckTooltip")));
        }

        /// <summary>
        /// Send state event 'show_game_goodLuckTooltip' to 'farmTooltip' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void farmTooltip_show_game_goodLuckTooltip_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event farmTooltip show_game_goodLuckTooltip");
                ContextMarshaller.Marshal(Game, () => _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_goodLuckTooltip")));
            }
            else
            {
                _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("show_game_goodLuckTooltip"));
            }
        }

        /// <summary>
        /// Send state event 'hide_farmTooltip' to 'farmTooltip' state machine
        /// </summary>
        public void farmTooltip_hide_farmTooltip()
        {
            Log.Info("Sending event farmTooltip hide_farmTooltip");
            ContextMarshaller.MarshalAsync(Game, () => _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("hide_farmTooltip")));
        }

        /// <summary>
        /// Send state event 'hide_farmTooltip' to 'farmTooltip' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void farmTooltip_hide_farmTooltip_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event farmTooltip hide_farmTooltip");
                ContextMarshaller.Marshal(Game, () => _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("hide_farmTooltip")));
            }
            else
            {
                _farmTooltip.StateMachine.SendEvent(new ParamEvent<String>("hide_farmTooltip"));
            }
        }

        /// <summary>
        /// Send state event 'anim' to 'btnAnim' state machine
        /// </summary>
        public void btnAnim_anim()
        {
            Log.Info("Sending event btnAnim anim");
            // 'anim' and 'empty' both go to btnAnim, which sits under civBtn.
            ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("anim")));
        }

        /// <summary>
        /// Send state event 'anim' to 'btnAnim' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void btnAnim_anim_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnAnim anim");
                ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("anim")));
            }
            else
            {
                _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("anim"));
            }
        }

        /// <summary>
        /// Send state event 'empty' to 'btnAnim' state machine
        /// </summary>
        public void btnAnim_empty()
        {
            Log.Info("Sending event btnAnim empty");
            ContextMarshaller.MarshalAsync(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("empty")));
        }

        /// <summary>
        /// Send state event 'empty' to 'btnAnim' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void btnAnim_empty_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event btnAnim empty");
                ContextMarshaller.Marshal(Game, () => _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("empty")));
            }
            else
            {
                _btnAnim.StateMachine.SendEvent(new ParamEvent<String>("empty"));
            }
        }

        /// <summary>
        /// Send state event 'last_day_timer' to 'timerStates' state machine
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            // timerStates sits under civBtn. timerTxt is searched inside it, not inside civBtn
            // directly.
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<String>("last_day_timer")));
        }

        /// <summary>
        /// Send state event 'last_day_timer' to 'timerStates' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void timerStates_last_day_timer_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<String>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<String>("last_day_timer"));
            }
        }

        /// <summary>
        /// Send state event 'default_timer' to 'timerStates' state machine
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<String>("default_timer")));
        }

        /// <summary>
        /// Send state event 'default_timer' to 'timerStates' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void timerStates_default_timer_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<String>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<String>("default_timer"));
            }
        }

        /// <summary>
        /// Send state event 'dis' to 'arrowBtn' state machine
        /// </summary>
        public void arrowBtn_dis()
        {
            Log.Info("Sending event arrowBtn dis");
            // arrowBtn is searched in btnPanel, not in civBtn, unlike the tooltip and cash nodes.
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }

        /// <summary>
        /// Send state event 'dis' to 'arrowBtn' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void arrowBtn_dis_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn dis");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }

        /// <summary>
        /// Send state event 'up' to 'arrowBtn' state machine
        /// </summary>
        public void arrowBtn_up()
        {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        /// <summary>
        /// Send state event 'up' to 'arrowBtn' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void arrowBtn_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        /// <summary>
        /// Send state event 'up2' to 'arrowBtn' state machine
        /// </summary>
        public void arrowBtn_up2()
        {
            Log.Info("Sending event arrowBtn up2");
            // 'up2' is a separate event name from 'up'. Both must exist in arrowBtn's state
            // machine for the sends to match.
            ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up2")));
        }

        /// <summary>
        /// Send state event 'up2' to 'arrowBtn' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void arrowBtn_up2_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up2");
                ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up2")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<String>("up2"));
            }
        }

        /// <summary>
        /// Send state event 'blackout_on' to 'blackoutController' state machine
        /// </summary>
        public void blackoutController_blackout_on()
        {
            Log.Info("Sending event blackoutController blackout_on");
            // blackoutController is searched directly in Modes, not in btnPanel.
            ContextMarshaller.MarshalAsync(Game, () => _blackoutController.StateMachine.SendEvent(new ParamEvent<String>("blackout_on")));
        }

        /// <summary>
        /// Send state event 'blackout_on' to 'blackoutController' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void blackoutController_blackout_on_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackoutController blackout_on");
                ContextMarshaller.Marshal(Game, () => _blackoutController.StateMachine.SendEvent(new ParamEvent<String>("blackout_on")));
            }
            else
            {
                _blackoutController.StateMachine.SendEvent(new ParamEvent<String>("blackout_on"));
            }
        }

        /// <summary>
        /// Send state event 'blackout_off' to 'blackoutController' state machine
        /// </summary>
        public void blackoutController_blackout_off()
        {
            Log.Info("Sending event blackoutController blackout_off");
            ContextMarshaller.MarshalAsync(Game, () => _blackoutController.StateMachine.SendEvent(new ParamEvent<String>("blackout_off")));
        }

        /// <summary>
        /// Send state event 'blackout_off' to 'blackoutController' state machine
        /// <param name="marshal">True! for sending to DDraw context.</param>
        /// </summary>
        public void blackoutController_blackout_off_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackoutController blackout_off");
                ContextMarshaller.Marshal(Game, () => _blackoutController.StateMachine.SendEvent(new ParamEvent<String>("blackout_off")));
            }
            else
            {
                _blackoutController.StateMachine.SendEvent(new ParamEvent<String>("blackout_off"));
            }
        }
        #endregion

        #region Protected methods

        protected virtual void OncivBtnClicked()
        {
            Log.Info("civBtnClicked");
            // With no subscribers the click is only logged. Subclasses can override this, but they
            // must call base or raise civBtnClicked themselves, or listeners stop hearing clicks.
            if (civBtnClicked != null) 
            {
                civBtnClicked();
            }
        }

        protected virtual void OnarrowBtnClicked()
        {
            Log.Info("arrowBtnClicked");
            // As with civBtnClicked, an override that skips this body silences arrowBtnClicked for
            // listeners.
            if (arrowBtnClicked != null) 
            {
                arrowBtnClicked();
            }
        }


        /// <summary>
        /// Detaches the handlers added in InitializeComponent before base disposal, so the view is
        /// no longer called on later clicks. The null checks cover buttons that were never found,
        /// because the lookups may have stopped early.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_civBtn != null)
			            _civBtn.Clicked -= OncivBtnClicked;
            if(_arrowBtn != null)
			            _arrowBtn.Clicked -= OnarrowBtnClicked;
            base.Dispose(disposing);
        }

        #endregion
    }
}
