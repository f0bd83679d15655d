/*
 * Wraps an already built scene tree for a lobby panel and gives typed access to its parts. The
 * constructor attaches the given root as a child. InitializeComponent then casts the root and
 * finds nineteen named descendants, each one searched for inside a node found just before it, so
 * the lookups follow the tree's nesting. The paired methods each send one fixed string event to
 * one node's StateMachine, either through ContextMarshaller with Game or, in a _Sync call with
 * marshal set to false, directly. The button's Clicked event is passed on to subscribers of
 * indicatorBtnClicked, and Dispose removes that subscription.
 */
using Pulse;
using Pulse.Audio;
using Pulse.Components;
using Pulse.Content;
using Pulse.Graphics;
using Pulse.Particles;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Events;
using System;
using MetroLog;
using Solrivex.Common.View;
using reelengine;


namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
	/// <summary>
	/// Base class for "LevelUpMap_panelLobbyViewBase"
	/// </summary>
    public class LevelUpMap_panelLobbyViewBase : Node
	{
		/// <summary>
		///     The logger class for "LevelUpMap_panelLobbyViewBase"
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMap_panelLobbyViewBase");

		/// <summary>
		/// Renders the root for this class of Type: Type --> ScreenAlignmentNode
		/// </summary>
		protected ScreenAlignmentNode _root;
		/// <summary>
		/// Renders the Modes for this class of Type: Type --> Node
		/// </summary>
		protected Node _modes;
		/// <summary>
		/// Renders the indicatorBtn for this class of Type: Type --> ButtonNode
		/// </summary>
		protected ButtonNode _indicatorBtn;
		/// <summary>
		/// Renders the indicatorAnimStates for this class of Type: Type --> Node
		/// </summary>
		protected Node _indicatorAnimStates;
		/// <summary>
		/// Renders the fakeShield for this class of Type: Type --> Node
		/// </summary>
		protected Node _fakeShield;
		/// <summary>
		/// Renders the levelShieldText for this class of Type: Type --> BitmapTextNode
		/// </summary>
		protected BitmapTextNode _levelShieldText;
		/// <summary>
		/// Renders the fakeStar for this class of Type: Type --> Node
		/// </summary>
		protected Node _fakeStar;
		/// <summary>
		/// Renders the levelText for this class of Type: Type --> BitmapTextNode
		/// </summary>
		protected BitmapTextNode _levelText;
		/// <summary>
		/// Renders the progress_bar_lvm for this class of Type: Type --> ProgressBarNode
		/// </summary>
		protected ProgressBarNode _progress_bar_lvm;
		/// <summary>
		/// Renders the prRender for this class of Type: Type --> RenderTargetOutputNode
		/// </summary>
		protected RenderTargetOutputNode _prRender;
		/// <summary>
		/// Renders the boostersStates for this class of Type: Type --> Node
		/// </summary>
		protected Node _boostersStates;
		/// <summary>
		/// Renders the itemsPlaceholder for this class of Type: Type --> Node
		/// </summary>
		protected Node _itemsPlaceholder;
		/// <summary>
		/// Renders the coins for this class of Type: Type --> Node
		/// </summary>
		protected Node _coins;
		/// <summary>
		/// Renders the coinsText for this class of Type: Type --> BitmapTextNode
		/// </summary>
		protected BitmapTextNode _coinsText;
		/// <summary>
		/// Renders the tooltip for this class of Type: Type --> Node
		/// </summary>
		protected Node _tooltip;
		/// <summary>
		/// Renders the tooltipLevel for this class of Type: Type --> BitmapTextNode
		/// </summary>
		protected BitmapTextNode _tooltipLevel;
		/// <summary>
		/// Renders the timerStates for this class of Type: Type --> Node
		/// </summary>
		protected Node _timerStates;
		/// <summary>
		/// Renders the timerSwitcher for this class of Type: Type --> Node
		/// </summary>
		protected Node _timerSwitcher;
		/// <summary>
		/// Renders the levelTimerText for this class of Type: Type --> BitmapTextNode
		/// </summary>
		protected BitmapTextNode _levelTimerText;
		/// <summary>
		/// Renders the timerText for this class of Type: Type --> BitmapTextNode
		/// </summary>
		protected BitmapTextNode _timerText;



        /// <summary>
        /// Gets the root node of the scene
        /// </summary>
        public ScreenAlignmentNode SceneRoot => _root;
        /// <summary>
        /// Gets the Node: Modes 
        /// </summary>
        public Node Modes => _modes;
        /// <summary>
        /// Gets the Node: indicatorBtn 
        /// </summary>
        public ButtonNode IndicatorBtn => _indicatorBtn;
        /// <summary>
        /// Gets the Node: indicatorAnimStates 
        /// </summary>
        public Node IndicatorAnimStates => _indicatorAnimStates;
        /// <summary>
        /// Gets the Node: fakeShield 
        /// </summary>
        public Node FakeShield => _fakeShield;
        /// <summary>
        /// Gets the Node: levelShieldText
        /// </summary>
        public BitmapTextNode LevelShieldText => _levelShieldText;
        /// <summary>
        /// Gets the Node: fakeStar 
        /// </summary>
        public Node FakeStar => _fakeStar;
        /// <summary>
        /// Gets the Node: levelText
        /// </summary>
        public BitmapTextNode LevelText => _levelText;
        /// <summary>
        /// Gets the Node: progress_bar_lvm 
        /// </summary>
        public ProgressBarNode Progress_bar_lvm => _progress_bar_lvm;
        /// <summary>
        /// Gets the Node: prRender 
        /// </summary>
        public RenderTargetOutputNode PrRender => _prRender;
        /// <summary>
        /// Gets the Node: boostersStates 
        /// </summary>
        public Node BoostersStates => _boostersStates;
        /// <summary>
        /// Gets the Node: itemsPlaceholder 
        /// </summary>
        public Node ItemsPlaceholder => _itemsPlaceholder;
        /// <summary>
        /// Gets the Node: coins 
        /// </summary>
        public Node Coins => _coins;
        /// <summary>
        /// Gets the Node: coinsText
        /// </summary>
        public BitmapTextNode CoinsText => _coinsText;
        /// <summary>
        /// Gets the Node: tooltip 
        /// </summary>
        public Node Tooltip => _tooltip;
        /// <summary>
        /// Gets the Node: tooltipLevel
        /// </summary>
        public BitmapTextNode TooltipLevel => _tooltipLevel;
        /// <summary>
        /// Gets the Node: timerStates 
        /// </summary>
        public Node TimerStates => _timerStates;
        /// <summary>
        /// Gets the Node: timerSwitcher 
        /// </summary>
        public Node TimerSwitcher => _timerSwitcher;
        /// <summary>
        /// Gets the Node: levelTimerText
        /// </summary>
        public BitmapTextNode LevelTimerText => _levelTimerText;
        /// <summary>
        /// Gets the Node: timerText
        /// </summary>
        public BitmapTextNode TimerText => _timerText;

		#region events
		/// <summary>
		/// 'Clicked' event that is dispatched by node  with name '[indicatorBtn]'
		/// </summary>
		public event Action indicatorBtnClicked;
		#endregion

		/// <summary>
		/// The root must not be null, because its Game and ContentManager are read for the base
		/// constructor call before any other step runs. A null root fails right there with a
		/// NullReferenceException.
		/// </summary>
		public LevelUpMap_panelLobbyViewBase( Node root ) : base( root.Game, root.ContentManager )
		{
			// Trace level marks construction separately from the Info lines that the event-sending
			// methods write.
			Log.Trace( "Constructor" );

			// Gives this wrapper the bounds of the tree it hosts, read from the root at
			// construction time.
			this.BoundingRect = root.BoundingRect;
			// The root is already a child when InitializeComponent runs. If a lookup then throws,
			// the exception leaves the constructor after AddChild has happened.
			AddChild(root);
			// Fills every node field and subscribes to the button. A missing node aborts
			// construction with a ViewVerificationException, and then no Clicked handler is
			// attached.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line. The base Node does the real initialization.
		/// </summary>
		protected override void OnInitialize()
		{
			// This trace separates the lifecycle call from construction in the logs.
			Log.Trace( "OnInitialize" );
			
			// A subclass that overrides this and skips base.OnInitialize also skips whatever the
			// base Node does here.
			base.OnInitialize();
		}

		/// <summary>
		/// Mirror of OnInitialize. It traces and then defers to the base class.
		/// </summary>
		protected override void OnDeinitialize()
		{
			// Logged at Trace level, like the other lifecycle steps in this class.
			Log.Trace( "OnDeinitialize" );

			// Teardown beyond the log line belongs entirely to the base class.
			base.OnDeinitialize();
		}

		/// <summary>
		/// The cast throws an InvalidCastException before any search if root is not a
		/// ScreenAlignmentNode. Each BfSearch runs only inside the node found before it. For
		/// example, levelShieldText is looked for only under fakeShield, which is under
		/// indicatorAnimStates, which is under indicatorBtn, which is under Modes. Moving a node
		/// elsewhere in the tree therefore makes construction fail even though the name still
		/// exists. The first missing name throws, so later fields stay null. The Clicked
		/// subscription comes last, so it is attached only once all nineteen lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
		
			_root = (ScreenAlignmentNode)root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new Common.View.ViewVerificationException("Can not find field _modes");
			_indicatorBtn = _modes.BfSearch<ButtonNode>("indicatorBtn");
			if(_indicatorBtn == null) throw new Common.View.ViewVerificationException("Can not find field _indicatorBtn");
			_indicatorAnimStates = _indicatorBtn.BfSearch<Node>("indicatorAnimStates");
			if(_indicatorAnimStates == null) throw new Common.View.ViewVerificationException("Can not find field _indicatorAnimStates");
			_fakeShield = _indicatorAnimStates.BfSearch<Node>("fakeShield");
			if(_fakeShield == null) throw new Common.View.ViewVerificationException("Can not find field _fakeShield");
			_levelShieldText = _fakeShield.BfSearch<BitmapTextNode>("levelShieldText");
			if(_levelShieldText == null) throw new Common.View.ViewVerificationException("Can not find field _levelShieldText");
			_fakeStar = _indicatorAnimStates.BfSearch<Node>("fakeStar");
			if(_fakeStar == null) throw new Common.View.ViewVerificationException("Can not find field _fakeStar");
			_levelText = _fakeStar.BfSearch<BitmapTextNode>("levelText");
			if(_levelText == null) throw new Common.View.ViewVerificationException("Can not find field _levelText");
			_progress_bar_lvm = _indicatorAnimStates.BfSearch<ProgressBarNode>("progress_bar_lvm");
			if(_progress_bar_lvm == null) throw new Common.View.ViewVerificationException("Can not find field _progress_bar_lvm");
			_prRender = _progress_bar_lvm.BfSearch<RenderTargetOutputNode>("prRender");
			if(_prRender == null) throw new Common.View.ViewVerificationException("Can not find field _prRender");
			_boostersStates = _indicatorAnimStates.BfSearch<Node>("boostersStates");
			if(_boostersStates == null) throw new Common.View.ViewVerificationException("Can not find field _boostersStates");
			_itemsPlaceholder = _boostersStates.BfSearch<Node>("itemsPlaceholder");
			if(_itemsPlaceholder == null) throw new Common.View.ViewVerificationException("Can not find field _itemsPlaceholder");
			_coins = _boostersStates.BfSearch<Node>("coins");
			if(_coins == null) throw new Common.View.ViewVerificationException("Can not find field _coins");
			_coinsText = _coins.BfSearch<BitmapTextNode>("coinsText");
			if(_coinsText == null) throw new Common.View.ViewVerificationException("Can not find field _coinsText");
			_tooltip = _modes.BfSearch<Node>("tooltip");
			if(_tooltip == null) throw new Common.View.ViewVerificationException("Can not find field _tooltip");
			_tooltipLevel = _tooltip.BfSearch<BitmapTextNode>("tooltipLevel");
			if(_tooltipLevel == null) throw new Common.View.ViewVerificationException("Can not find field _tooltipLevel");
			_timerStates = _modes.BfSearch<Node>("timerStates");
			if(_timerStates == null) throw new Common.View.ViewVerificationException("Can not find field _timerStates");
			_timerSwitcher = _timerStates.BfSearch<Node>("timerSwitcher");
			if(_timerSwitcher == null) throw new Common.View.ViewVerificationException("Can not find field _timerSwitcher");
			_levelTimerText = _timerSwitcher.BfSearch<BitmapTextNode>("levelTimerText");
			if(_levelTimerText == null) throw new Common.View.ViewVerificationException("Can not find field _levelTimerText");
			_timerText = _timerSwitcher.BfSearch<BitmapTextNode>("timerText");
			if(_timerText == null) throw new Common.View.ViewVerificationException("Can not find field _timerText");
			
			_indicatorBtn.Clicked += OnindicatorBtnClicked;
			
		}

        #region node methods

			/// <summary>
			/// Asynchronous form: it logs, then passes a lambda and Game to
			/// ContextMarshaller.MarshalAsync. The lambda reads the _modes field when it runs,
			/// because a C# closure captures this, not the field's value at the time of the call.
			/// </summary>
			public void Modes_hide()
            {
                // The Info line is written on the caller's thread before the send is handed off,
                // so its presence does not show that the state machine has handled the event.
                Log.Info("Sending event Modes hide");

                // Each call builds a new ParamEvent. The "hide" event goes only to the Modes
                // node's state machine, not to the child nodes found under it.
                ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("hide")));
            }
        
        
            /// <summary>
            /// marshal defaults to true, so a call without arguments goes through
            /// ContextMarshaller.Marshal rather than MarshalAsync. Passing false calls SendEvent
            /// right away on the current thread.
            /// </summary>
            public void Modes_hide_Sync(bool marshal=true)
            {
                // The flag picks between the marshaller and a direct call; nothing else differs
                // between the two branches except logging.
                if (marshal)
                {
                    // Only the marshalled branch logs, and it does so before the send.
                    Log.Info("Sending event Modes hide");

                    // Uses Marshal, not MarshalAsync, with the same Game and the same event string
                    // as Modes_hide.
                    ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("hide")));
                }
                else
                {
                    // This branch writes no log line, so sends made with marshal set to false
                    // leave no Info trace.
                    _modes.StateMachine.SendEvent( new ParamEvent<string>("hide"));
                }
            }
			/// <summary>
			/// Same pattern as Modes_hide with the "show_indicator" event. Only the Modes node
			/// receives it; indicatorBtn and indicatorAnimStates under it get nothing from this
			/// call.
			/// </summary>
			public void Modes_show_indicator()
            {
                Log.Info("Sending event Modes show_indicator");

                ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("show_indicator")));
            }
        
        
            /// <summary>
            /// The _Sync twin of Modes_show_indicator. With the default true it goes through
            /// Marshal; with false it sends directly and logs nothing.
            /// </summary>
            public void Modes_show_indicator_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event Modes show_indicator");

                    ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("show_indicator")));
                }
                else
                {
                    _modes.StateMachine.SendEvent( new ParamEvent<string>("show_indicator"));
                }
            }
			/// <summary>
			/// Sends "hide_indicator" to Modes through MarshalAsync. It is a separate event string
			/// from "hide", so the two calls are not interchangeable.
			/// </summary>
			public void Modes_hide_indicator()
            {
                Log.Info("Sending event Modes hide_indicator");

                ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("hide_indicator")));
            }
        
        
            /// <summary>
            /// The _Sync twin of Modes_hide_indicator. A false argument skips both the marshaller
            /// and the log line.
            /// </summary>
            public void Modes_hide_indicator_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event Modes hide_indicator");

                    ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("hide_indicator")));
                }
                else
                {
                    _modes.StateMachine.SendEvent( new ParamEvent<string>("hide_indicator"));
                }
            }
			/// <summary>
			/// Sends "hide_indicator_contests" to Modes through MarshalAsync. It is a distinct
			/// string from "hide_indicator", so the state machine tells them apart.
			/// </summary>
			public void Modes_hide_indicator_contests()
            {
                Log.Info("Sending event Modes hide_indicator_contests");

                ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("hide_indicator_contests")));
            }
        
        
            /// <summary>
            /// The _Sync twin of Modes_hide_indicator_contests; the marshal flag behaves as in
            /// Modes_hide_Sync.
            /// </summary>
            public void Modes_hide_indicator_contests_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event Modes hide_indicator_contests");

                    ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("hide_indicator_contests")));
                }
                else
                {
                    _modes.StateMachine.SendEvent( new ParamEvent<string>("hide_indicator_contests"));
                }
            }
			/// <summary>
			/// Sends "default" to Modes through MarshalAsync. It is the last of the five Modes
			/// events this class can send.
			/// </summary>
			public void Modes_default()
            {
                Log.Info("Sending event Modes default");

                ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("default")));
            }
        
        
            /// <summary>
            /// The _Sync twin of Modes_default. With the default argument it uses Marshal; with
            /// false it calls SendEvent directly on the current thread.
            /// </summary>
            public void Modes_default_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event Modes default");

                    ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<string>("default")));
                }
                else
                {
                    _modes.StateMachine.SendEvent( new ParamEvent<string>("default"));
                }
            }
			/// <summary>
			/// Sends "dis" to the button's own StateMachine through MarshalAsync. This does not
			/// touch the Clicked subscription made in InitializeComponent.
			/// </summary>
			public void indicatorBtn_dis()
            {
                Log.Info("Sending event indicatorBtn dis");

                ContextMarshaller.MarshalAsync(Game, () => _indicatorBtn.StateMachine.SendEvent( new ParamEvent<string>("dis")));
            }
        
        
            /// <summary>
            /// The _Sync twin of indicatorBtn_dis. With marshal set to false the event reaches
            /// _indicatorBtn immediately and is not logged.
            /// </summary>
            public void indicatorBtn_dis_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event indicatorBtn dis");

                    ContextMarshaller.Marshal(Game, () => _indicatorBtn.StateMachine.SendEvent( new ParamEvent<string>("dis")));
                }
                else
                {
                    _indicatorBtn.StateMachine.SendEvent( new ParamEvent<string>("dis"));
                }
            }
			/// <summary>
			/// Sends "up" to the button's StateMachine through MarshalAsync. Of the button's two
			/// events, only this one and "dis" can be sent from here.
			/// </summary>
			public void indicatorBtn_up()
            {
                Log.Info("Sending event indicatorBtn up");

                ContextMarshaller.MarshalAsync(Game, () => _indicatorBtn.StateMachine.SendEvent( new ParamEvent<string>("up")));
            }
        
        
            /// <summary>
            /// The _Sync twin of indicatorBtn_up; the marshal flag works as in the other _Sync
            /// methods.
            /// </summary>
            public void indicatorBtn_up_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event indicatorBtn up");

                    ContextMarshaller.Marshal(Game, () => _indicatorBtn.StateMachine.SendEvent( new ParamEvent<string>("up")));
                }
                else
                {
                    _indicatorBtn.StateMachine.SendEvent( new ParamEvent<string>("up"));
                }
            }
			/// <summary>
			/// Sends "level_up" to indicatorAnimStates only. fakeStar accepts the same string
			/// through fakeStar_level_up, so a caller that wants both nodes to change must make
			/// both calls.
			/// </summary>
			public void indicatorAnimStates_level_up()
            {
                Log.Info("Sending event indicatorAnimStates level_up");

                ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("level_up")));
            }
        
        
            /// <summary>
            /// The _Sync twin of indicatorAnimStates_level_up. A false argument sends directly and
            /// writes no log line.
            /// </summary>
            public void indicatorAnimStates_level_up_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event indicatorAnimStates level_up");

                    ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("level_up")));
                }
                else
                {
                    _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("level_up"));
                }
            }
			/// <summary>
			/// Sends "star_shield" to indicatorAnimStates. The same string also has its own senders
			/// for fakeShield and fakeStar, and each call reaches one node only.
			/// </summary>
			public void indicatorAnimStates_star_shield()
            {
                Log.Info("Sending event indicatorAnimStates star_shield");

                ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("star_shield")));
            }
        
        
            /// <summary>
            /// The _Sync twin of indicatorAnimStates_star_shield; the marshal flag behaves as in
            /// Modes_hide_Sync.
            /// </summary>
            public void indicatorAnimStates_star_shield_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event indicatorAnimStates star_shield");

                    ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("star_shield")));
                }
                else
                {
                    _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("star_shield"));
                }
            }
			/// <summary>
			/// Sends "shield_level_up" to indicatorAnimStates. fakeShield_shield_level_up sends the
			/// same string to fakeShield on its own.
			/// </summary>
			public void indicatorAnimStates_shield_level_up()
            {
                Log.Info("Sending event indicatorAnimStates shield_level_up");

                ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("shield_level_up")));
            }
        
        
            /// <summary>
            /// The _Sync twin of indicatorAnimStates_shield_level_up. A false argument skips the
            /// marshaller and the log line.
            /// </summary>
            public void indicatorAnimStates_shield_level_up_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event indicatorAnimStates shield_level_up");

                    ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("shield_level_up")));
                }
                else
                {
                    _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("shield_level_up"));
                }
            }
			/// <summary>
			/// Sends "regular_shield" to indicatorAnimStates. A matching sender exists for
			/// fakeShield, but not for fakeStar.
			/// </summary>
			public void indicatorAnimStates_regular_shield()
            {
                Log.Info("Sending event indicatorAnimStates regular_shield");

                ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("regular_shield")));
            }
        
        
            /// <summary>
            /// The _Sync twin of indicatorAnimStates_regular_shield; with the default true it goes
            /// through Marshal.
            /// </summary>
            public void indicatorAnimStates_regular_shield_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event indicatorAnimStates regular_shield");

                    ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("regular_shield")));
                }
                else
                {
                    _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("regular_shield"));
                }
            }
			/// <summary>
			/// Sends "shield_star" to indicatorAnimStates. The string has senders for all three of
			/// indicatorAnimStates, fakeShield and fakeStar.
			/// </summary>
			public void indicatorAnimStates_shield_star()
            {
                Log.Info("Sending event indicatorAnimStates shield_star");

                ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("shield_star")));
            }
        
        
            /// <summary>
            /// The _Sync twin of indicatorAnimStates_shield_star. Passing false sends on the
            /// current thread without logging.
            /// </summary>
            public void indicatorAnimStates_shield_star_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event indicatorAnimStates shield_star");

                    ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("shield_star")));
                }
                else
                {
                    _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("shield_star"));
                }
            }
			/// <summary>
			/// Sends "regular" to indicatorAnimStates. It is a different string from
			/// "regular_shield"; fakeStar_regular sends the same "regular" to fakeStar.
			/// </summary>
			public void indicatorAnimStates_regular()
            {
                Log.Info("Sending event indicatorAnimStates regular");

                ContextMarshaller.MarshalAsync(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("regular")));
            }
        
        
            /// <summary>
            /// The _Sync twin of indicatorAnimStates_regular; the marshal flag works as in the
            /// other _Sync methods.
            /// </summary>
            public void indicatorAnimStates_regular_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event indicatorAnimStates regular");

                    ContextMarshaller.Marshal(Game, () => _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("regular")));
                }
                else
                {
                    _indicatorAnimStates.StateMachine.SendEvent( new ParamEvent<string>("regular"));
                }
            }
			/// <summary>
			/// Sends "star_shield" to fakeShield, which was found under indicatorAnimStates and
			/// holds levelShieldText. Its parent's state machine is not notified by this call.
			/// </summary>
			public void fakeShield_star_shield()
            {
                Log.Info("Sending event fakeShield star_shield");

                ContextMarshaller.MarshalAsync(Game, () => _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("star_shield")));
            }
        
        
            /// <summary>
            /// The _Sync twin of fakeShield_star_shield. A false argument sends directly and writes
            /// no log line.
            /// </summary>
            public void fakeShield_star_shield_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event fakeShield star_shield");

                    ContextMarshaller.Marshal(Game, () => _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("star_shield")));
                }
                else
                {
                    _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("star_shield"));
                }
            }
			/// <summary>
			/// Sends "shield_star" to fakeShield only; the parent and fakeStar each need their own
			/// call.
			/// </summary>
			public void fakeShield_shield_star()
            {
                Log.Info("Sending event fakeShield shield_star");

                ContextMarshaller.MarshalAsync(Game, () => _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("shield_star")));
            }
        
        
            /// <summary>
            /// The _Sync twin of fakeShield_shield_star; the marshal flag behaves as in
            /// Modes_hide_Sync.
            /// </summary>
            public void fakeShield_shield_star_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event fakeShield shield_star");

                    ContextMarshaller.Marshal(Game, () => _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("shield_star")));
                }
                else
                {
                    _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("shield_star"));
                }
            }
			/// <summary>
			/// Sends "shield_level_up" to fakeShield, the same string that
			/// indicatorAnimStates_shield_level_up sends to the parent node.
			/// </summary>
			public void fakeShield_shield_level_up()
            {
                Log.Info("Sending event fakeShield shield_level_up");

                ContextMarshaller.MarshalAsync(Game, () => _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("shield_level_up")));
            }
        
        
            /// <summary>
            /// The _Sync twin of fakeShield_shield_level_up. With marshal set to false it calls
            /// SendEvent immediately.
            /// </summary>
            public void fakeShield_shield_level_up_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event fakeShield shield_level_up");

                    ContextMarshaller.Marshal(Game, () => _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("shield_level_up")));
                }
                else
                {
                    _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("shield_level_up"));
                }
            }
			/// <summary>
			/// Sends "regular_shield" to fakeShield, which is the second node that accepts this
			/// string.
			/// </summary>
			public void fakeShield_regular_shield()
            {
                Log.Info("Sending event fakeShield regular_shield");

                ContextMarshaller.MarshalAsync(Game, () => _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("regular_shield")));
            }
        
        
            /// <summary>
            /// The _Sync twin of fakeShield_regular_shield; the default argument goes through
            /// Marshal with a log line.
            /// </summary>
            public void fakeShield_regular_shield_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event fakeShield regular_shield");

                    ContextMarshaller.Marshal(Game, () => _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("regular_shield")));
                }
                else
                {
                    _fakeShield.StateMachine.SendEvent( new ParamEvent<string>("regular_shield"));
                }
            }
			/// <summary>
			/// Sends "level_up" to fakeStar, the sibling of fakeShield under indicatorAnimStates
			/// that holds levelText.
			/// </summary>
			public void fakeStar_level_up()
            {
                Log.Info("Sending event fakeStar level_up");

                ContextMarshaller.MarshalAsync(Game, () => _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("level_up")));
            }
        
        
            /// <summary>
            /// The _Sync twin of fakeStar_level_up. A false argument skips the log line and the
            /// marshaller.
            /// </summary>
            public void fakeStar_level_up_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event fakeStar level_up");

                    ContextMarshaller.Marshal(Game, () => _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("level_up")));
                }
                else
                {
                    _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("level_up"));
                }
            }
			/// <summary>
			/// Sends "star_shield" to fakeStar only. fakeShield and indicatorAnimStates have their
			/// own methods for the same string.
			/// </summary>
			public void fakeStar_star_shield()
            {
                Log.Info("Sending event fakeStar star_shield");

                ContextMarshaller.MarshalAsync(Game, () => _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("star_shield")));
            }
        
        
            /// <summary>
            /// The _Sync twin of fakeStar_star_shield; the marshal flag works as in the other _Sync
            /// methods.
            /// </summary>
            public void fakeStar_star_shield_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event fakeStar star_shield");

                    ContextMarshaller.Marshal(Game, () => _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("star_shield")));
                }
                else
                {
                    _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("star_shield"));
                }
            }
			/// <summary>
			/// Sends "shield_star" to fakeStar, the third of the three nodes that accept this
			/// string.
			/// </summary>
			public void fakeStar_shield_star()
            {
                Log.Info("Sending event fakeStar shield_star");

                ContextMarshaller.MarshalAsync(Game, () => _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("shield_star")));
            }
        
        
            /// <summary>
            /// The _Sync twin of fakeStar_shield_star. Passing false sends on the current thread.
            /// </summary>
            public void fakeStar_shield_star_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event fakeStar shield_star");

                    ContextMarshaller.Marshal(Game, () => _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("shield_star")));
                }
                else
                {
                    _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("shield_star"));
                }
            }
			/// <summary>
			/// Sends "regular" to fakeStar, matching indicatorAnimStates_regular for the parent
			/// node.
			/// </summary>
			public void fakeStar_regular()
            {
                Log.Info("Sending event fakeStar regular");

                ContextMarshaller.MarshalAsync(Game, () => _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("regular")));
            }
        
        
            /// <summary>
            /// The _Sync twin of fakeStar_regular; with the default true it logs and uses Marshal.
            /// </summary>
            public void fakeStar_regular_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event fakeStar regular");

                    ContextMarshaller.Marshal(Game, () => _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("regular")));
                }
                else
                {
                    _fakeStar.StateMachine.SendEvent( new ParamEvent<string>("regular"));
                }
            }
			/// <summary>
			/// Sends "boosters_show" to boostersStates, the node under indicatorAnimStates that
			/// contains itemsPlaceholder and coins. This is the first of six boostersStates events.
			/// </summary>
			public void boostersStates_boosters_show()
            {
                Log.Info("Sending event boostersStates boosters_show");

                ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("boosters_show")));
            }
        
        
            /// <summary>
            /// The _Sync twin of boostersStates_boosters_show. A false argument sends directly and
            /// is not logged.
            /// </summary>
            public void boostersStates_boosters_show_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event boostersStates boosters_show");

                    ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("boosters_show")));
                }
                else
                {
                    _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("boosters_show"));
                }
            }
			/// <summary>
			/// Sends "coins" to boostersStates. coins is also the name of a child node, but this
			/// call goes to the parent's StateMachine, not to _coins.
			/// </summary>
			public void boostersStates_coins()
            {
                Log.Info("Sending event boostersStates coins");

                ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("coins")));
            }
        
        
            /// <summary>
            /// The _Sync twin of boostersStates_coins; the marshal flag behaves as in
            /// Modes_hide_Sync.
            /// </summary>
            public void boostersStates_coins_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event boostersStates coins");

                    ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("coins")));
                }
                else
                {
                    _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("coins"));
                }
            }
			/// <summary>
			/// Sends "coins_hide" to boostersStates through MarshalAsync, with the same
			/// log-then-dispatch order as the other asynchronous methods.
			/// </summary>
			public void boostersStates_coins_hide()
            {
                Log.Info("Sending event boostersStates coins_hide");

                ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("coins_hide")));
            }
        
        
            /// <summary>
            /// The _Sync twin of boostersStates_coins_hide. With false it calls SendEvent right
            /// away.
            /// </summary>
            public void boostersStates_coins_hide_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event boostersStates coins_hide");

                    ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("coins_hide")));
                }
                else
                {
                    _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("coins_hide"));
                }
            }
			/// <summary>
			/// Sends "boosters_hide" to boostersStates. It is paired by name with boosters_show,
			/// but each is a separate call.
			/// </summary>
			public void boostersStates_boosters_hide()
            {
                Log.Info("Sending event boostersStates boosters_hide");

                ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("boosters_hide")));
            }
        
        
            /// <summary>
            /// The _Sync twin of boostersStates_boosters_hide; the default argument routes through
            /// Marshal.
            /// </summary>
            public void boostersStates_boosters_hide_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event boostersStates boosters_hide");

                    ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("boosters_hide")));
                }
                else
                {
                    _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("boosters_hide"));
                }
            }
			/// <summary>
			/// Sends "coins_show" to boostersStates, which is a distinct string from plain "coins".
			/// </summary>
			public void boostersStates_coins_show()
            {
                Log.Info("Sending event boostersStates coins_show");

                ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("coins_show")));
            }
        
        
            /// <summary>
            /// The _Sync twin of boostersStates_coins_show. A false argument skips the marshaller
            /// and the log.
            /// </summary>
            public void boostersStates_coins_show_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event boostersStates coins_show");

                    ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("coins_show")));
                }
                else
                {
                    _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("coins_show"));
                }
            }
			/// <summary>
			/// Sends "boosters" to boostersStates, which is a distinct string from "boosters_show".
			/// </summary>
			public void boostersStates_boosters()
            {
                Log.Info("Sending event boostersStates boosters");

                ContextMarshaller.MarshalAsync(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("boosters")));
            }
        
        
            /// <summary>
            /// The _Sync twin of boostersStates_boosters; the marshal flag works as in the other
            /// _Sync methods.
            /// </summary>
            public void boostersStates_boosters_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event boostersStates boosters");

                    ContextMarshaller.Marshal(Game, () => _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("boosters")));
                }
                else
                {
                    _boostersStates.StateMachine.SendEvent( new ParamEvent<string>("boosters"));
                }
            }
			/// <summary>
			/// Sends "tooltip_hide" to the tooltip node, a child of Modes that holds tooltipLevel.
			/// tooltip has five senders in all.
			/// </summary>
			public void tooltip_tooltip_hide()
            {
                Log.Info("Sending event tooltip tooltip_hide");

                ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_hide")));
            }
        
        
            /// <summary>
            /// The _Sync twin of tooltip_tooltip_hide. Passing false sends directly without an Info
            /// line.
            /// </summary>
            public void tooltip_tooltip_hide_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event tooltip tooltip_hide");

                    ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_hide")));
                }
                else
                {
                    _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_hide"));
                }
            }
			/// <summary>
			/// Sends "tooltip_mapReady_show" to tooltip. It is a separate string from
			/// "tooltip_show", so the state machine receives different input for each.
			/// </summary>
			public void tooltip_tooltip_mapReady_show()
            {
                Log.Info("Sending event tooltip tooltip_mapReady_show");

                ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_mapReady_show")));
            }
        
        
            /// <summary>
            /// The _Sync twin of tooltip_tooltip_mapReady_show; the default argument logs and uses
            /// Marshal.
            /// </summary>
            public void tooltip_tooltip_mapReady_show_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event tooltip tooltip_mapReady_show");

                    ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_mapReady_show")));
                }
                else
                {
                    _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_mapReady_show"));
                }
            }
			/// <summary>
			/// Sends "tooltip_show" to tooltip through MarshalAsync.
			/// </summary>
			public void tooltip_tooltip_show()
            {
                Log.Info("Sending event tooltip tooltip_show");

                ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_show")));
            }
        
        
            /// <summary>
            /// The _Sync twin of tooltip_tooltip_show. A false argument calls SendEvent on the
            /// current thread.
            /// </summary>
            public void tooltip_tooltip_show_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event tooltip tooltip_show");

                    ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_show")));
                }
                else
                {
                    _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_show"));
                }
            }
			/// <summary>
			/// Sends "tooltip_mapReady_hide" to tooltip, pairing by name with
			/// tooltip_mapReady_show.
			/// </summary>
			public void tooltip_tooltip_mapReady_hide()
            {
                Log.Info("Sending event tooltip tooltip_mapReady_hide");

                ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_mapReady_hide")));
            }
        
        
            /// <summary>
            /// The _Sync twin of tooltip_tooltip_mapReady_hide; the marshal flag behaves as in
            /// Modes_hide_Sync.
            /// </summary>
            public void tooltip_tooltip_mapReady_hide_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event tooltip tooltip_mapReady_hide");

                    ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_mapReady_hide")));
                }
                else
                {
                    _tooltip.StateMachine.SendEvent( new ParamEvent<string>("tooltip_mapReady_hide"));
                }
            }
			/// <summary>
			/// Sends the event named "empty" to tooltip. The name is a literal event string, not an
			/// empty string.
			/// </summary>
			public void tooltip_empty()
            {
                Log.Info("Sending event tooltip empty");

                ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent( new ParamEvent<string>("empty")));
            }
        
        
            /// <summary>
            /// The _Sync twin of tooltip_empty. With false it sends directly and logs nothing.
            /// </summary>
            public void tooltip_empty_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event tooltip empty");

                    ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent( new ParamEvent<string>("empty")));
                }
                else
                {
                    _tooltip.StateMachine.SendEvent( new ParamEvent<string>("empty"));
                }
            }
			/// <summary>
			/// Sends "timer_static" to timerStates, the child of Modes that contains timerSwitcher.
			/// timerStates has four senders.
			/// </summary>
			public void timerStates_timer_static()
            {
                Log.Info("Sending event timerStates timer_static");

                ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_static")));
            }
        
        
            /// <summary>
            /// The _Sync twin of timerStates_timer_static; the default argument routes through
            /// Marshal.
            /// </summary>
            public void timerStates_timer_static_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event timerStates timer_static");

                    ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_static")));
                }
                else
                {
                    _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_static"));
                }
            }
			/// <summary>
			/// Sends "timer_hide" to timerStates. It does not reach timerSwitcher, whose events
			/// have their own methods below.
			/// </summary>
			public void timerStates_timer_hide()
            {
                Log.Info("Sending event timerStates timer_hide");

                ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_hide")));
            }
        
        
            /// <summary>
            /// The _Sync twin of timerStates_timer_hide. A false argument skips the marshaller and
            /// the log.
            /// </summary>
            public void timerStates_timer_hide_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event timerStates timer_hide");

                    ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_hide")));
                }
                else
                {
                    _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_hide"));
                }
            }
			/// <summary>
			/// Sends "timer_show" to timerStates through MarshalAsync.
			/// </summary>
			public void timerStates_timer_show()
            {
                Log.Info("Sending event timerStates timer_show");

                ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_show")));
            }
        
        
            /// <summary>
            /// The _Sync twin of timerStates_timer_show; the marshal flag works as in the other
            /// _Sync methods.
            /// </summary>
            public void timerStates_timer_show_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event timerStates timer_show");

                    ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_show")));
                }
                else
                {
                    _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_show"));
                }
            }
			/// <summary>
			/// Sends "timer_off" to timerStates. It is a separate string from "timer_hide".
			/// </summary>
			public void timerStates_timer_off()
            {
                Log.Info("Sending event timerStates timer_off");

                ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_off")));
            }
        
        
            /// <summary>
            /// The _Sync twin of timerStates_timer_off. Passing false sends on the current thread
            /// without logging.
            /// </summary>
            public void timerStates_timer_off_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event timerStates timer_off");

                    ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_off")));
                }
                else
                {
                    _timerStates.StateMachine.SendEvent( new ParamEvent<string>("timer_off"));
                }
            }
			/// <summary>
			/// Sends "switcher_timer" to timerSwitcher, the node that holds levelTimerText and
			/// timerText.
			/// </summary>
			public void timerSwitcher_switcher_timer()
            {
                Log.Info("Sending event timerSwitcher switcher_timer");

                ContextMarshaller.MarshalAsync(Game, () => _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_timer")));
            }
        
        
            /// <summary>
            /// The _Sync twin of timerSwitcher_switcher_timer; the default argument logs and uses
            /// Marshal.
            /// </summary>
            public void timerSwitcher_switcher_timer_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event timerSwitcher switcher_timer");

                    ContextMarshaller.Marshal(Game, () => _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_timer")));
                }
                else
                {
                    _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_timer"));
                }
            }
			/// <summary>
			/// Sends "switcher_shield_show" to timerSwitcher only; the parent timerStates is not
			/// notified.
			/// </summary>
			public void timerSwitcher_switcher_shield_show()
            {
                Log.Info("Sending event timerSwitcher switcher_shield_show");

                ContextMarshaller.MarshalAsync(Game, () => _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_shield_show")));
            }
        
        
            /// <summary>
            /// The _Sync twin of timerSwitcher_switcher_shield_show. A false argument calls
            /// SendEvent directly.
            /// </summary>
            public void timerSwitcher_switcher_shield_show_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event timerSwitcher switcher_shield_show");

                    ContextMarshaller.Marshal(Game, () => _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_shield_show")));
                }
                else
                {
                    _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_shield_show"));
                }
            }
			/// <summary>
			/// Sends "switcher_shield_hide" to timerSwitcher, pairing by name with
			/// switcher_shield_show.
			/// </summary>
			public void timerSwitcher_switcher_shield_hide()
            {
                Log.Info("Sending event timerSwitcher switcher_shield_hide");

                ContextMarshaller.MarshalAsync(Game, () => _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_shield_hide")));
            }
        
        
            /// <summary>
            /// The _Sync twin of timerSwitcher_switcher_shield_hide; the marshal flag behaves as in
            /// Modes_hide_Sync.
            /// </summary>
            public void timerSwitcher_switcher_shield_hide_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event timerSwitcher switcher_shield_hide");

                    ContextMarshaller.Marshal(Game, () => _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_shield_hide")));
                }
                else
                {
                    _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_shield_hide"));
                }
            }
			/// <summary>
			/// Sends "switcher_regular" to timerSwitcher. This is the last event sender in the
			/// class.
			/// </summary>
			public void timerSwitcher_switcher_regular()
            {
                Log.Info("Sending event timerSwitcher switcher_regular");

                ContextMarshaller.MarshalAsync(Game, () => _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_regular")));
            }
        
        
            /// <summary>
            /// The _Sync twin of timerSwitcher_switcher_regular. With false it sends immediately
            /// and writes no log line.
            /// </summary>
            public void timerSwitcher_switcher_regular_Sync(bool marshal=true)
            {
                if (marshal)
                {
                    Log.Info("Sending event timerSwitcher switcher_regular");

                    ContextMarshaller.Marshal(Game, () => _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_regular")));
                }
                else
                {
                    _timerSwitcher.StateMachine.SendEvent( new ParamEvent<string>("switcher_regular"));
                }
            }
			

		#endregion

		#region event handlers

		/// <summary>
		/// Handle the Clicked event dispatched by the ButtonNode with name 'indicatorBtn'.
		/// </summary>
		protected virtual void OnindicatorBtnClicked()
		{
			// Every click is logged, whether or not anyone subscribes to indicatorBtnClicked.
			Log.Info( "indicatorBtnClicked" );

			// With no subscribers the event field is null, and the click ends after the log line.
			if(indicatorBtnClicked != null) 
			{
				// Subscribers run synchronously in subscription order, on whatever thread invoked
				// this handler. An exception in one of them stops the rest.
				indicatorBtnClicked();
			}
		}

		#endregion
		/// <summary>
		/// Detaches this view from the button's Clicked event so the button no longer holds a
		/// delegate that points back to this object.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Logged at Trace level, like the other lifecycle steps.
			Log.Trace( "Dispose" );

			// The null check covers the case where _indicatorBtn was never assigned, such as when
			// a lookup threw before reaching it.
			if(_indicatorBtn != null) _indicatorBtn.Clicked -= OnindicatorBtnClicked;
			
			// Base disposal runs after the handler is removed, whether disposing is true or false.
			base.Dispose(disposing);
		}
	}
}
