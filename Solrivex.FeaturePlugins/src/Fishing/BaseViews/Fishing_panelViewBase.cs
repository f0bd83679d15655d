// required usings //
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    /// <summary>
    /// Wraps a scene subtree built elsewhere. The root node becomes this view's child, and its
    /// named parts are found once and kept in fields. Public methods then drive those parts by
    /// sending string events to their state machines, and each event has a queued method and a
    /// _Sync method. The panel button's Clicked is passed on through the panelBtnClicked event, and
    /// subclasses build on the protected fields and the virtual OnpanelBtnClicked.
    /// </summary>
    public class Fishing_panelViewBase : Node
    {
        /// <summary>
        /// Holds the constructor's root. Every lookup in InitializeComponent starts here, either
        /// directly or through a node already found under it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Searched from root directly, outside the Modes chain, so it can sit anywhere under root.
        /// Nothing in this class sends it events or reads it after the lookup.
        /// </summary>
        protected Node _flyHolder;
        /// <summary>
        /// Parent for the button lookup. Its own state machine receives the four modes_ events.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// The only field typed as ButtonNode and the only node this view listens to. Its Clicked
        /// is passed on by OnpanelBtnClicked.
        /// </summary>
        protected ButtonNode _panelBtn;
        /// <summary>
        /// Found inside panelBtn and then used as the start for the indicator, timerPanelStates and
        /// indicatorTypeStates lookups. A change to where it sits affects three later lookups.
        /// </summary>
        protected Node _panelStates;
        /// <summary>
        /// Receives the six indicator_ events and is the node that value is searched in.
        /// </summary>
        protected Node _indicator;
        /// <summary>
        /// Set once during lookup; this class never writes its text, so callers do that through
        /// Value.
        /// </summary>
        protected BitmapTextNode _value;
        /// <summary>
        /// Sits between panelStates and timerStates in the lookup chain and receives its own four
        /// panel_ events.
        /// </summary>
        protected Node _timerPanelStates;
        /// <summary>
        /// Found inside timerPanelStates and holds timerText. It receives only last_day_timer and
        /// default_timer.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// Like _value, this is assigned here but never written by this class; callers set its text
        /// through TimerText.
        /// </summary>
        protected BitmapTextNode _timerText;
        /// <summary>
        /// Searched from panelStates rather than from indicator, so it need not sit inside the
        /// indicator node. It receives type_lobby and type_game.
        /// </summary>
        protected Node _indicatorTypeStates;
        
        /// <summary>
        /// The root node passed to the constructor, which is also this view's child.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; } 
        }
        
        /// <summary>
        /// Like the other getters below, this has no setter and returns the field set during
        /// construction. When the constructor completes, each getter therefore returns a non-null
        /// node.
        /// </summary>
        public Node FlyHolder
        {
            get { return _flyHolder; } 
        }
        
        public Node Modes
        {
            get { return _modes; } 
        }
        
        /// <summary>
        /// Callers can also observe clicks through panelBtnClicked, which this view raises from the
        /// button's Clicked.
        /// </summary>
        public ButtonNode PanelBtn
        {
            get { return _panelBtn; } 
        }
        
        public Node PanelStates
        {
            get { return _panelStates; } 
        }
        
        public Node Indicator
        {
            get { return _indicator; } 
        }
        
        /// <summary>
        /// Returns the node as BitmapTextNode because the lookup asked for that type.
        /// </summary>
        public BitmapTextNode Value
        {
            get { return _value; } 
        }
        
        public Node TimerPanelStates
        {
            get { return _timerPanelStates; } 
        }
        
        public Node TimerStates
        {
            get { return _timerStates; } 
        }
        
        public BitmapTextNode TimerText
        {
            get { return _timerText; } 
        }
        
        public Node IndicatorTypeStates
        {
            get { return _indicatorTypeStates; } 
        }
       
        /// <summary>
        /// The constructor adopts root as its only child and copies its bounds, then resolves every
        /// named element; a missing element throws ViewVerificationException here, so a constructed
        /// view always has all fields non-null.
        /// </summary>
        public Fishing_panelViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // The trace comes first, so a line is logged even when a lookup below throws.
            Log.Trace("Constructor", null);
            // Copied before the child is added, so this view reports the same bounds as the root
            // it wraps.
            BoundingRect = root.BoundingRect;
            // root is attached before the lookups run. If a lookup throws, the attach has already
            // happened on a view that is never returned.
            AddChild(root);
            // Must follow AddChild and is the last step, so the Clicked subscription is made only
            // after every node has been found.
            InitializeComponent(root);
        }
        
        protected override void OnInitialize()
        {
            // Only traces and keeps the base behaviour; nothing here touches the nodes found
            // during construction.
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            // Does not detach the button handler; that is done only in Dispose, so clicks are
            // still passed on after this runs.
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Lookups are chained, each searching inside the node found before it, so the scene must
        /// nest them as root &gt; Modes &gt; panelBtn &gt; panelStates, with indicator &gt; value,
        /// timerPanelStates &gt; timerStates &gt; timerText, and indicatorTypeStates under
        /// panelStates; flyHolder is searched from root. Renaming or moving any of them breaks
        /// construction.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _flyHolder = _root.BfSearch<Node>("flyHolder");
            if(_flyHolder == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _flyHolder");
            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            _panelBtn = _modes.BfSearch<ButtonNode>("panelBtn");
            if(_panelBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panelBtn");
            _panelStates = _panelBtn.BfSearch<Node>("panelStates");
            if(_panelStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _panelStates");
            _indicator = _panelStates.BfSearch<Node>("indicator");
            if(_indicator == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _indicator");
            _value = _indicator.BfSearch<BitmapTextNode>("value");
            if(_value == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _value");
            _timerPanelStates = _panelStates.BfSearch<Node>("timerPanelStates");
            if(_timerPanelStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerPanelStates");
            _timerStates = _timerPanelStates.BfSearch<Node>("timerStates");
            if(_timerStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerStates");
            _timerText = _timerStates.BfSearch<BitmapTextNode>("timerText");
            if(_timerText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerText");
            _indicatorTypeStates = _panelStates.BfSearch<Node>("indicatorTypeStates");
            if(_indicatorTypeStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _indicatorTypeStates");
            _panelBtn.Clicked += OnpanelBtnClicked;
        }
        
        /// <summary>
        /// Queues the event through ContextMarshaller.MarshalAsync and returns without waiting, so
        /// the state may not have changed yet when this returns; use the _Sync variant when later
        /// code depends on it.
        /// </summary>
        public void Modes_modes_empty()
        {
            // The log line is written at call time on the caller's thread, before the event is
            // queued, so it may appear before the state changes.
            Log.Info("Sending event Modes modes_empty", null);
            // The lambda captures this, so _modes is read when the queued delegate runs, not at
            // call time. A new ParamEvent carrying only the event name is built on each send.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
        }

         /// <summary>
         /// With marshal true this blocks until the event has been sent through
         /// ContextMarshaller.Marshal; with marshal false the event is sent directly on the
         /// caller's thread and nothing is logged, so pass false only when already on the game's
         /// context.
         /// </summary>
         public void Modes_modes_empty_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a call without arguments logs and goes through Marshal.
            if(marshal)
            {
                Log.Info("Sending event Modes modes_empty", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_empty"));
            }
        }
        
        /// <summary>
        /// modes_hide, modes_show and modes_default follow the same pair as modes_empty: a queued
        /// method, and a _Sync method whose flag picks Marshal or a direct send.
        /// </summary>
        public void Modes_modes_hide()
        {
            Log.Info("Sending event Modes modes_hide", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
        }

         public void Modes_modes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes modes_hide", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_hide"));
            }
        }
        
        public void Modes_modes_show()
        {
            Log.Info("Sending event Modes modes_show", null);
            // Like the other Modes senders, this changes only the Modes state machine; the nested
            // nodes receive nothing unless their own methods are called.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
        }

         public void Modes_modes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes modes_show", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_show"));
            }
        }
        
        public void Modes_modes_default()
        {
            Log.Info("Sending event Modes modes_default", null);
            // The string is sent as written, so renaming it here without renaming it in the state
            // machine sends an event nothing answers.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
        }

         public void Modes_modes_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes modes_default", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("modes_default"));
            }
        }
        
        /// <summary>
        /// The event strings in this and the following methods must match the event names in each
        /// node's state machine exactly; the code does not check them.
        /// </summary>
        public void panelBtn_dis()
        {
            Log.Info("Sending event panelBtn dis", null);
            // dis and up are the only two events sent to panelBtn. Sending them leaves the Clicked
            // subscription made during construction as it is.
            ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

         public void panelBtn_dis_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelBtn dis", null);
                ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        public void panelBtn_up()
        {
            Log.Info("Sending event panelBtn up", null);
            // No state is kept in this view between sends, so calling up twice queues two separate
            // events.
            ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

         public void panelBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelBtn up", null);
                ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        public void panelStates_panel_regular_anim()
        {
            Log.Info("Sending event panelStates panel_regular_anim", null);
            // panel_regular_anim and panel_regular are separate strings. Which transition each one
            // starts is set in the panelStates state machine, not here.
            ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_anim")));
        }

         public void panelStates_panel_regular_anim_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates panel_regular_anim", null);
                ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_anim")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular_anim"));
            }
        }
        
        public void panelStates_panel_regular()
        {
            Log.Info("Sending event panelStates panel_regular", null);
            // panelStates also holds indicator, timerPanelStates and indicatorTypeStates, so a
            // transition here may change what those nested nodes show.
            ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
        }

         public void panelStates_panel_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event panelStates panel_regular", null);
                ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular")));
            }
            else
            {
                _panelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_regular"));
            }
        }
        
        /// <summary>
        /// The six indicator methods all send to the same state machine and differ only in the
        /// event string.
        /// </summary>
        public void indicator_indicator_circle_show()
        {
            Log.Info("Sending event indicator indicator_circle_show", null);
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show")));
        }

         public void indicator_indicator_circle_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicator indicator_circle_show", null);
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_show"));
            }
        }
        
        public void indicator_indicator_elipse_static()
        {
            Log.Info("Sending event indicator indicator_elipse_static", null);
            // The string is sent as written, so the elipse spelling in these event names has to
            // match the state machine's own spelling.
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static")));
        }

         public void indicator_indicator_elipse_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicator indicator_elipse_static", null);
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_static"));
            }
        }
        
        public void indicator_indicator_elipse_show()
        {
            Log.Info("Sending event indicator indicator_elipse_show", null);
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show")));
        }

         public void indicator_indicator_elipse_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicator indicator_elipse_show", null);
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_elipse_show"));
            }
        }
        
        public void indicator_indicator_circle_static()
        {
            Log.Info("Sending event indicator indicator_circle_static", null);
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static")));
        }

         public void indicator_indicator_circle_static_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicator indicator_circle_static", null);
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_static"));
            }
        }
        
        public void indicator_indicator_circle_to_elipse()
        {
            Log.Info("Sending event indicator indicator_circle_to_elipse", null);
            // Like every queued sender, this returns at once; a state read right after the call
            // may still show the state from before circle_to_elipse.
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse")));
        }

         public void indicator_indicator_circle_to_elipse_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicator indicator_circle_to_elipse", null);
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_circle_to_elipse"));
            }
        }
        
        public void indicator_indicator_hide()
        {
            Log.Info("Sending event indicator indicator_hide", null);
            // indicator_hide reaches only the indicator's state machine; _value sits inside it,
            // but its text stays as it was.
            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }

         public void indicator_indicator_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicator indicator_hide", null);
                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }
        
        /// <summary>
        /// timerPanelStates sits under panelStates, so events sent to panelStates may change what
        /// this node shows.
        /// </summary>
        public void timerPanelStates_panel_btn_to_timer()
        {
            Log.Info("Sending event timerPanelStates panel_btn_to_timer", null);
            ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
        }

         public void timerPanelStates_panel_btn_to_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerPanelStates panel_btn_to_timer", null);
                ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn_to_timer"));
            }
        }
        
        public void timerPanelStates_panel_btn()
        {
            Log.Info("Sending event timerPanelStates panel_btn", null);
            // The four timerPanelStates events are independent strings; this class does not check
            // their order or which state is current.
            ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
        }

         public void timerPanelStates_panel_btn_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerPanelStates panel_btn", null);
                ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_btn"));
            }
        }
        
        public void timerPanelStates_panel_timer_to_btn()
        {
            Log.Info("Sending event timerPanelStates panel_timer_to_btn", null);
            ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
        }

         public void timerPanelStates_panel_timer_to_btn_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerPanelStates panel_timer_to_btn", null);
                ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer_to_btn"));
            }
        }
        
        public void timerPanelStates_panel_timer()
        {
            Log.Info("Sending event timerPanelStates panel_timer", null);
            ContextMarshaller.MarshalAsync(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
        }

         public void timerPanelStates_panel_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerPanelStates panel_timer", null);
                ContextMarshaller.Marshal(Game, () => _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer")));
            }
            else
            {
                _timerPanelStates.StateMachine.SendEvent(new ParamEvent<string>("panel_timer"));
            }
        }
        
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer", null);
            // last_day_timer and default_timer are the only events sent to timerStates. Neither
            // one changes the text in _timerText, which callers set through TimerText.
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }

         public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerStates last_day_timer", null);
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }
        
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer", null);
            // Like the others, this reads _timerStates inside the queued lambda, so the node is
            // resolved when the delegate runs.
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }

         public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event timerStates default_timer", null);
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }
        
        /// <summary>
        /// Sends type_lobby to indicatorTypeStates; type_game below is the other event sent to this
        /// node.
        /// </summary>
        public void indicatorTypeStates_type_lobby()
        {
            Log.Info("Sending event indicatorTypeStates type_lobby", null);
            ContextMarshaller.MarshalAsync(Game, () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")));
        }

         public void indicatorTypeStates_type_lobby_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicatorTypeStates type_lobby", null);
                ContextMarshaller.Marshal(Game, () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby")));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_lobby"));
            }
        }
        
        public void indicatorTypeStates_type_game()
        {
            Log.Info("Sending event indicatorTypeStates type_game", null);
            // type_game and type_lobby go to the same node. This class keeps no record of which
            // one was sent last.
            ContextMarshaller.MarshalAsync(Game, () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")));
        }

         public void indicatorTypeStates_type_game_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicatorTypeStates type_game", null);
                ContextMarshaller.Marshal(Game, () => _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game")));
            }
            else
            {
                _indicatorTypeStates.StateMachine.SendEvent(new ParamEvent<string>("type_game"));
            }
        }

        // Event for panelBtn //
        public event Action panelBtnClicked;
       
        /// <summary>
        /// Runs when panelBtn raises Clicked, wired during construction. Overrides that skip the
        /// base call stop panelBtnClicked from firing.
        /// </summary>
        protected virtual void OnpanelBtnClicked()
        {
            // Logged before the null check, so a click is traced even when nobody has subscribed.
            Log.Info("panelBtnClicked", null);
            // Without subscribers the event is null, and invoking it would throw.
            if (panelBtnClicked != null)
            {
                // Subscribers run one after another within this call, in the order they
                // subscribed. An exception from one stops the ones after it and travels back into
                // the button's Clicked dispatch.
                panelBtnClicked();
            }
        }
        
        /// <summary>
        /// Static and shared by every instance, so log lines from all panels carry the same logger
        /// name.
        /// </summary>
        private static readonly ILogger Log =
                    LogManagerFactory.DefaultLogManager.GetLogger("Fishing_panelViewBase", null);
       
        /// <summary>
        /// Detaching here pairs with the subscription made during construction; without it the
        /// button would keep this view reachable and call it after disposal. The null check covers
        /// construction that threw before the button was found.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The handler is detached whether disposing is true or false, because the check looks
            // only at the field and not at the flag.
            Log.Trace("Dispose", null);
            if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
            base.Dispose(disposing);
        }
    }
}
