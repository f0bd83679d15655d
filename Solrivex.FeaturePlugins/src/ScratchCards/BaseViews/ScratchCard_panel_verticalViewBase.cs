using System;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    public class ScratchCard_panel_verticalViewBase : Node
    {
        protected Node _root;
        protected Node _modes;
        protected Node _tooltipPlaceholder;
        protected Node _tooltip;
        protected ButtonNode _panelBtn;
        protected Node _panelStates;
        protected Node _indicatorStates;
        protected BitmapTextNode _currencyAmount;
        protected Node _timerBGStates;
        protected Node _timerStates;
        protected BitmapTextNode _timerTxt;
        protected ProgressBarNode _coctailProgress;
        protected RenderTargetOutputNode _renderT;
        protected Node _flyHolder;
        protected ButtonNode _arrowBtn;
        
        /// <summary>
        /// Scene root
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Node binds to Modes
        /// </summary>
        public Node Modes { get { return _modes; } }
        /// <summary>
        /// Node binds to tooltipPlaceholder
        /// </summary>
        public Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }
        /// <summary>
        /// Node binds to tooltip
        /// </summary>
        public Node Tooltip { get { return _tooltip; } }
        /// <summary>
        /// Node binds to panelBtn
        /// </summary>
        public ButtonNode PanelBtn { get { return _panelBtn; } }
        /// <summary>
        /// Node binds to panelStates
        /// </summary>
        public Node PanelStates { get { return _panelStates; } }
        /// <summary>
        /// Node binds to indicatorStates
        /// </summary>
        public Node IndicatorStates { get { return _indicatorStates; } }
        /// <summary>
        /// Node binds to currencyAmount
        /// </summary>
        public BitmapTextNode CurrencyAmount { get { return _currencyAmount; } }
        /// <summary>
        /// Node binds to timerBGStates
        /// </summary>
        public Node TimerBGStates { get { return _timerBGStates; } }
        /// <summary>
        /// Node binds to timerStates
        /// </summary>
        public Node TimerStates { get { return _timerStates; } }
        /// <summary>
        /// Node binds to timerTxt
        /// </summary>
        public BitmapTextNode TimerTxt { get { return _timerTxt; } }
        /// <summary>
        /// Node binds to coctailProgress
        /// </summary>
        public ProgressBarNode CoctailProgress { get { return _coctailProgress; } }
        /// <summary>
        /// Node binds to renderT
        /// </summary>
        public RenderTargetOutputNode RenderT { get { return _renderT; } }
        /// <summary>
        /// Node binds to flyHolder
        /// </summary>
        public Node FlyHolder { get { return _flyHolder; } }
        /// <summary>
        /// Node binds to arrowBtn
        /// </summary>
        public ButtonNode ArrowBtn { get { return _arrowBtn; } }

        
        public event Action panelBtnClicked;
        public event Action arrowBtnClicked;
        
        /// <summary>
        /// The base Node is built from the root's Game and ContentManager, so the root must already
        /// be attached to a game and must not be null. A null root fails here, before any logging
        /// or lookup.
        /// </summary>
        public ScratchCard_panel_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are copied from the root before the root is added as a child, so this
            // view covers the same area as the scene it wraps. Later changes to the root's bounds
            // are not copied again.
            BoundingRect = root.BoundingRect;
            // The root is added as a child before the lookups run. If a lookup then throws, the
            // root has already been attached to this partly built view.
            AddChild(root);
			// This runs last in the constructor. A missing node throws ViewVerificationException
			// from here, so the constructor fails and no click handlers are attached.
			InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Finds every named part once and keeps it in a field. The order matters: each search
        /// starts from a node found earlier, not from the root. For example, panelStates is
        /// searched only under panelBtn, and timerTxt only under timerStates. The scene must nest
        /// the parts this way, or verification fails even though the name exists elsewhere. Every
        /// part is required, and the first one missing stops the rest with an exception that names
        /// its field. The click handlers are attached only after all fifteen lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _tooltipPlaceholder = _modes.BfSearch<Node>("tooltipPlaceholder");
            if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
            _tooltip = _modes.BfSearch<Node>("tooltip");
            if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
            _panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
            if (_panelBtn == null) throw new ViewVerificationException("Can not find field _panelBtn");
            _panelStates = _panelBtn.BfSearch<Node>("panelStates");
            if (_panelStates == null) throw new ViewVerificationException("Can not find field _panelStates");
            _indicatorStates = _panelStates.BfSearch<Node>("indicatorStates");
            if (_indicatorStates == null) throw new ViewVerificationException("Can not find field _indicatorStates");
            _currencyAmount = _indicatorStates.BfSearch<BitmapTextNode>("currencyAmount");
            if (_currencyAmount == null) throw new ViewVerificationException("Can not find field _currencyAmount");
            _timerBGStates = _panelStates.BfSearch<Node>("timerBGStates");
            if (_timerBGStates == null) throw new ViewVerificationException("Can not find field _timerBGStates");
            _timerStates = _timerBGStates.BfSearch<Node>("timerStates");
            if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _timerTxt = _timerStates.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
            _coctailProgress = _timerBGStates.BfSearch<ProgressBarNode>("coctailProgress");
            if (_coctailProgress == null) throw new ViewVerificationException("Can not find field _coctailProgress");
            _renderT = _coctailProgress.BfSearch<RenderTargetOutputNode>("renderT");
            if (_renderT == null) throw new ViewVerificationException("Can not find field _renderT");
            _flyHolder = _coctailProgress.BfSearch<Node>("flyHolder");
            if (_flyHolder == null) throw new ViewVerificationException("Can not find field _flyHolder");
            _arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
            if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");
            
            _panelBtn.Clicked += OnpanelBtnClicked;
            _arrowBtn.Clicked += OnarrowBtnClicked;
        }
        

        #region Api
        #region Modes

        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void Modes_hide()
        {
            // The async variants only queue the state change on the game's context and return at
            // once. The state may not have changed yet when this method returns. Calls made from
            // one thread are not shown to be ordered relative to the _Sync variants.
            Log.Info("Sending event Modes hide");
            // The lambda reads _modes when it runs on the game context, not when it is queued.
            ContextMarshaller.MarshalAsync(Game,
                () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // With marshal true, the caller waits until the game context has sent the event. With
            // marshal false, the event is sent directly on the calling thread, so the caller must
            // already be on the game context. That branch also writes no log line, unlike the
            // marshalled one.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game,
                    () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // This branch runs on whatever thread calls it, with no marshalling. Only use it
                // from code that already runs on the game context.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void Modes_minimize_bonus()
        {
            // The event name is a plain string matched against the Modes state machine in the
            // scene. Renaming it here or in the scene without the other breaks the link, and the
            // compiler cannot catch that.
            Log.Info("Sending event Modes minimize_bonus");
            ContextMarshaller.MarshalAsync(Game,
                () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void Modes_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus");
                ContextMarshaller.Marshal(Game,
                    () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void Modes_minimize()
        {
            Log.Info("Sending event Modes minimize");
            ContextMarshaller.MarshalAsync(Game,
                () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void Modes_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize");
                ContextMarshaller.Marshal(Game,
                    () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void Modes_minimize_to_minimize_bonus()
        {
            // This names a transition from minimize to minimize_bonus as a single event. It is not
            // sent as the two separate events minimize and minimize_bonus.
            Log.Info("Sending event Modes minimize_to_minimize_bonus");
            ContextMarshaller.MarshalAsync(Game,
                () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_to_minimize_bonus");
                ContextMarshaller.Marshal(Game,
                    () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void Modes_maximize()
        {
            Log.Info("Sending event Modes maximize");
            ContextMarshaller.MarshalAsync(Game,
                () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void Modes_maximize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize");
                ContextMarshaller.Marshal(Game,
                    () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void Modes_maximize_bonus()
        {
            Log.Info("Sending event Modes maximize_bonus");
            ContextMarshaller.MarshalAsync(Game,
                () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void Modes_maximize_bonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes maximize_bonus");
                ContextMarshaller.Marshal(Game,
                    () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void Modes_minimize_bonus_to_minimize()
        {
            // This is the reverse of minimize_to_minimize_bonus. It is a separate event name and
            // must exist on the Modes state machine by that exact name.
            Log.Info("Sending event Modes minimize_bonus_to_minimize");
            ContextMarshaller.MarshalAsync(Game,
                () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes minimize_bonus_to_minimize");
                ContextMarshaller.Marshal(Game,
                    () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void Modes_default()
        {
            // Sends the event named default to Modes. The indicator and timer machines use their
            // own names, indicator_default and default_timer, rather than this one.
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game,
                () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game,
                    () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        #endregion
        #region tooltip

        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void tooltip_show_game_scratchTooltip()
        {
            // Tooltip events go to the tooltip node's own state machine, not to Modes, even though
            // the tooltip was found under Modes. Showing a tooltip does not change the Modes
            // state.
            Log.Info("Sending event tooltip show_game_scratchTooltip");
            ContextMarshaller.MarshalAsync(Game,
                () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_scratchTooltip")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void tooltip_show_game_scratchTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_scratchTooltip");
                ContextMarshaller.Marshal(Game,
                    () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_scratchTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_scratchTooltip"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void tooltip_show_game_spinUpTooltip()
        {
            Log.Info("Sending event tooltip show_game_spinUpTooltip");
            ContextMarshaller.MarshalAsync(Game,
                () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void tooltip_show_game_spinUpTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_spinUpTooltip");
                ContextMarshaller.Marshal(Game,
                    () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void tooltip_show_game_raiseBetTooltip()
        {
            Log.Info("Sending event tooltip show_game_raiseBetTooltip");
            ContextMarshaller.MarshalAsync(Game,
                () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void tooltip_show_game_raiseBetTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_raiseBetTooltip");
                ContextMarshaller.Marshal(Game,
                    () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void tooltip_show_game_tropicalTooltip()
        {
            Log.Info("Sending event tooltip show_game_tropicalTooltip");
            ContextMarshaller.MarshalAsync(Game,
                () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_tropicalTooltip")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void tooltip_show_game_tropicalTooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_game_tropicalTooltip");
                ContextMarshaller.Marshal(Game,
                    () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_tropicalTooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_tropicalTooltip"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void tooltip_hide_Tooltip()
        {
            // This is the only hide event sent to the tooltip state machine from this class. Each
            // show_game_* event is paired with it rather than with a hide event of its own.
            Log.Info("Sending event tooltip hide_Tooltip");
            ContextMarshaller.MarshalAsync(Game,
                () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void tooltip_hide_Tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide_Tooltip");
                ContextMarshaller.Marshal(Game,
                    () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"));
            }
        }
        #endregion
        #region panelBtn

        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelBtn_dis()
        {
            // The panel button's state machine is driven separately from its Clicked event.
            // Sending dis or up here does not add or remove the click handler attached in
            // InitializeComponent.
            Log.Info("Sending event panelBtn dis");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn dis");
                ContextMarshaller.Marshal(Game,
                    () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                // This sends the same event name, dis, that arrowBtn_dis sends. It reaches only
                // the panel button's state machine, because each method targets its own node.
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelBtn_up()
        {
            Log.Info("Sending event panelBtn up");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelBtn up");
                ContextMarshaller.Marshal(Game,
                    () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        #endregion
        #region panelStates

        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_ui_card_idle()
        {
            // panelStates was found under panelBtn, so these events drive a node that sits inside
            // the clickable button.
            Log.Info("Sending event panelStates ui_card_idle");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_idle")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_ui_card_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates ui_card_idle");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_idle"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_ui_rregular_idle()
        {
            // The string is matched exactly as written against the panelStates machine.
            // panelStates_rregular_idle and panelStates_regular_empty therefore send different
            // prefixes, and each must match its scene name.
            Log.Info("Sending event panelStates ui_rregular_idle");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_rregular_idle")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_ui_rregular_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates ui_rregular_idle");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_rregular_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_rregular_idle"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_ui_regular_to_card()
        {
            Log.Info("Sending event panelStates ui_regular_to_card");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_regular_to_card")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_ui_regular_to_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates ui_regular_to_card");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_regular_to_card")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_regular_to_card"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_ui_card_to_card()
        {
            Log.Info("Sending event panelStates ui_card_to_card");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_to_card")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_ui_card_to_card_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates ui_card_to_card");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_to_card")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_card_to_card"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_ui_empty()
        {
            Log.Info("Sending event panelStates ui_empty");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_empty")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_ui_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates ui_empty");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_empty")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("ui_empty"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_1_idle()
        {
            // The card_N events are sent by fixed names for N equal to 0, 1 and 2 only. There is
            // no method here that takes a card number.
            Log.Info("Sending event panelStates card_1_idle");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_idle")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_1_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_1_idle");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_idle"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_1_show()
        {
            Log.Info("Sending event panelStates card_1_show");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_show")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_1_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_1_show");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_show")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_show"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_1_hide()
        {
            Log.Info("Sending event panelStates card_1_hide");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_hide")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_1_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_1_hide");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_hide")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_hide"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_1_empty()
        {
            Log.Info("Sending event panelStates card_1_empty");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_empty")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_1_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_1_empty");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_empty")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_1_empty"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_2_idle()
        {
            Log.Info("Sending event panelStates card_2_idle");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_idle")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_2_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_2_idle");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_idle"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_2_show()
        {
            Log.Info("Sending event panelStates card_2_show");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_show")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_2_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_2_show");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_show")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_show"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_2_hide()
        {
            Log.Info("Sending event panelStates card_2_hide");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_hide")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_2_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_2_hide");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_hide")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_hide"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_2_empty()
        {
            Log.Info("Sending event panelStates card_2_empty");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_empty")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_2_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_2_empty");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_empty")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_2_empty"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_rregular_hide()
        {
            Log.Info("Sending event panelStates rregular_hide");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_hide")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_rregular_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates rregular_hide");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_hide")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_hide"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_rregular_idle()
        {
            Log.Info("Sending event panelStates rregular_idle");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_idle")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_rregular_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates rregular_idle");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("rregular_idle"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_regular_empty()
        {
            Log.Info("Sending event panelStates regular_empty");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_empty")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_regular_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates regular_empty");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_empty")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_empty"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_0_hide()
        {
            // The card_0 methods are written after card_1 and card_2 in this region. The order of
            // the methods has no effect on the events sent.
            Log.Info("Sending event panelStates card_0_hide");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_hide")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_0_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_0_hide");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_hide")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_hide"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_0_show()
        {
            Log.Info("Sending event panelStates card_0_show");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_show")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_0_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_0_show");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_show")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_show"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_0_idle()
        {
            Log.Info("Sending event panelStates card_0_idle");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_idle")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_0_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_0_idle");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_idle")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_idle"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void panelStates_card_0_empty()
        {
            Log.Info("Sending event panelStates card_0_empty");
            ContextMarshaller.MarshalAsync(Game,
                () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_empty")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void panelStates_card_0_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event panelStates card_0_empty");
                ContextMarshaller.Marshal(Game,
                    () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_empty")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("card_0_empty"));
            }
        }
        #endregion
        #region indicatorStates

        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void indicatorStates_indicator_regular_anim()
        {
            // indicatorStates was found under panelStates, and currencyAmount under
            // indicatorStates. These events animate the node that holds the currency text, but
            // they do not set that text.
            Log.Info("Sending event indicatorStates indicator_regular_anim");
            ContextMarshaller.MarshalAsync(Game,
                () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_regular_anim")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void indicatorStates_indicator_regular_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorStates indicator_regular_anim");
                ContextMarshaller.Marshal(Game,
                    () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_regular_anim")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_regular_anim"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void indicatorStates_indicator_card_anim()
        {
            Log.Info("Sending event indicatorStates indicator_card_anim");
            ContextMarshaller.MarshalAsync(Game,
                () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_card_anim")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void indicatorStates_indicator_card_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorStates indicator_card_anim");
                ContextMarshaller.Marshal(Game,
                    () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_card_anim")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_card_anim"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void indicatorStates_indicator_default()
        {
            Log.Info("Sending event indicatorStates indicator_default");
            ContextMarshaller.MarshalAsync(Game,
                () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_default")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void indicatorStates_indicator_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicatorStates indicator_default");
                ContextMarshaller.Marshal(Game,
                    () => _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_default")));
            }
            else
            {
                _indicatorStates.StateMachine.SendEvent(new ParamEvent<string>("indicator_default"));
            }
        }
        #endregion
        #region timerBGStates

        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void timerBGStates_timer_to_progress()
        {
            // timerBGStates contains both the timer branch (timerStates and timerTxt) and the
            // progress branch (coctailProgress). These events switch between the two, but they do
            // not change the progress value or the timer text.
            Log.Info("Sending event timerBGStates timer_to_progress");
            ContextMarshaller.MarshalAsync(Game,
                () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_progress")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void timerBGStates_timer_to_progress_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_to_progress");
                ContextMarshaller.Marshal(Game,
                    () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_progress")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_to_progress"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void timerBGStates_timer_static()
        {
            Log.Info("Sending event timerBGStates timer_static");
            ContextMarshaller.MarshalAsync(Game,
                () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void timerBGStates_timer_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates timer_static");
                ContextMarshaller.Marshal(Game,
                    () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void timerBGStates_progress_to_timer()
        {
            Log.Info("Sending event timerBGStates progress_to_timer");
            ContextMarshaller.MarshalAsync(Game,
                () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_to_timer")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void timerBGStates_progress_to_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates progress_to_timer");
                ContextMarshaller.Marshal(Game,
                    () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_to_timer")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_to_timer"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void timerBGStates_progress_static()
        {
            Log.Info("Sending event timerBGStates progress_static");
            ContextMarshaller.MarshalAsync(Game,
                () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_static")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void timerBGStates_progress_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerBGStates progress_static");
                ContextMarshaller.Marshal(Game,
                    () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_static")));
            }
            else
            {
                _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("progress_static"));
            }
        }
        #endregion
        #region timerStates

        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            // timerStates sits inside timerBGStates. Its events change only the timer's own state,
            // whichever background state timerBGStates is in.
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.MarshalAsync(Game,
                () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(Game,
                    () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(Game,
                () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(Game,
                    () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }
        #endregion
        #region arrowBtn

        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void arrowBtn_up2()
        {
            // up2 is a separate event from up on the arrow button's state machine. Both must exist
            // there by these exact names.
            Log.Info("Sending event arrowBtn up2");
            ContextMarshaller.MarshalAsync(Game,
                () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void arrowBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up2");
                ContextMarshaller.Marshal(Game,
                    () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void arrowBtn_dis()
        {
            Log.Info("Sending event arrowBtn dis");
            ContextMarshaller.MarshalAsync(Game,
                () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void arrowBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn dis");
                ContextMarshaller.Marshal(Game,
                    () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// 
        /// Sends event. This method is MT safe.
        /// </summary>
        public void arrowBtn_up()
        {
            Log.Info("Sending event arrowBtn up");
            ContextMarshaller.MarshalAsync(Game,
                () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
                
        }

        /// <summary>
        /// Sends event synchronously blocking the curren thread until event is not processed.        /// </summary>
        public void arrowBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowBtn up");
                ContextMarshaller.Marshal(Game,
                    () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        #endregion
        #endregion
        
        /// <summary>
        /// Runs as the panel button's Clicked handler. It logs every click, even when nobody has
        /// subscribed to panelBtnClicked. It is virtual, so a subclass can react to the click
        /// without subscribing to the event.
        /// </summary>
        protected virtual void OnpanelBtnClicked()
		{
		    Log.Info("panelBtnClicked");
		    // With no subscriber the click is only logged, and this raises no exception.
		    if (panelBtnClicked != null)
		    {
		        // Subscribers run on the thread that raised Clicked. Nothing here marshals them to
		        // another context.
		        panelBtnClicked();
		    }
		}
		
        /// <summary>
        /// Same pattern as OnpanelBtnClicked, but for arrowBtn. A subclass that overrides either
        /// handler without calling the base method stops the public event from being raised.
        /// </summary>
        protected virtual void OnarrowBtnClicked()
		{
		    Log.Info("arrowBtnClicked");
		    if (arrowBtnClicked != null)
		    {
		        arrowBtnClicked();
		    }
		}
        
        /// <summary>
        /// Detaches the click handlers before base disposal, so a button that outlives this view no
        /// longer calls into it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null checks cover a view whose InitializeComponent threw before the button
            // fields were set.
            if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
            if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
			
            // Base disposal runs last, after both handlers are removed.
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Being static readonly, the logger is created before any instance constructor runs, so
        /// logging from the constructor is valid. All instances share one logger.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCard_panel_verticalViewBase");
    }
}
