//  This is auto-generated file, do not change it
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using System;
using System.Xml.Serialization;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	/// <summary>
	/// Wraps a scene subtree. The constructor takes a root node that is already built, makes it
	/// this node's child and finds named nodes beneath it. Callers then drive the panel by sending
	/// string events to the state machines of those nodes. They can also subscribe to
	/// panelBtnClicked and arrowBtnClicked to hear about the two buttons.
	/// </summary>
	public class ChristmasMagic_panel_verticalViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// One logger is shared by every instance and named after the class. Construction,
		/// lifecycle and dispose calls log at Trace level. Marshalled event sends and button clicks
		/// log at Info; the unmarshalled Sync path logs nothing.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagic_panel_verticalViewBase");

		/// <summary>
		/// This is the root passed to the constructor. Every other field is found by searching
		/// beneath it, either directly or through a chain of parents that were resolved earlier.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Parent searched for the tooltip, holder, tooltipPlaceholder, partAnimStates and both
		/// buttons. Its own state machine receives the Modes_* events.
		/// </summary>
		protected Pulse.Scene.Node _modes;
		/// <summary>
		/// Resolved and verified like the other fields, but no method in this class sends events to
		/// it or to _holder. Both are exposed only through their properties.
		/// </summary>
		protected Pulse.Scene.Node _tooltipPlaceholder;
		protected Pulse.Scene.Node _holder;
		protected Pulse.Scene.Node _tooltip;
		/// <summary>
		/// Searched inside _tooltip rather than _modes, so this text node must sit within the
		/// tooltip subtree or construction fails.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _minsTExt;
		protected Pulse.Scene.Node _partAnimStates;
		protected Pulse.Scene.ButtonNode _panelBtn;
		protected Pulse.Scene.Node _panelStates;
		/// <summary>
		/// _t1 and _t2 are both searched under _panelStates. Each one is the parent of a single
		/// amount text: challengeAmount under t1 and currencyAmount under t2.
		/// </summary>
		protected Pulse.Scene.Node _t1;
		protected Pulse.Scene.BitmapTextNode _challengeAmount;
		protected Pulse.Scene.Node _t2;
		protected Pulse.Scene.BitmapTextNode _currencyAmount;
		protected Pulse.Scene.Node _timerChallengeBGStates;
		/// <summary>
		/// This field and _timerBGStatestimerStates both come from a node named timerStates. They
		/// differ only in the parent that was searched, _timerChallengeBGStates here. That is why
		/// the field name joins the parent and child names.
		/// </summary>
		protected Pulse.Scene.Node _timerChallengeBGStatestimerStates;
		protected Pulse.Scene.BitmapTextNode _timerChallengeTxt;
		protected Pulse.Scene.Node _timerBGStates;
		/// <summary>
		/// The timerStates node found under _timerBGStates. The timerTxt text is searched beneath
		/// it, mirroring the challenge timer branch above.
		/// </summary>
		protected Pulse.Scene.Node _timerBGStatestimerStates;
		protected Pulse.Scene.BitmapTextNode _timerTxt;
		/// <summary>
		/// Second button, resolved under _modes. Its Clicked event is forwarded as arrowBtnClicked.
		/// </summary>
		protected Pulse.Scene.ButtonNode _arrowBtn;

		/// <summary>
		/// Read-only accessors over the resolved nodes. Once the constructor has returned, each one
		/// yields a non-null node unless a subclass reassigns the protected field.
		/// </summary>
		public Pulse.Scene.Node SceneRoot
		{
			get{ return _root;}
		}
		public Pulse.Scene.Node Modes
		{
			get{ return _modes;}
		}
		public Pulse.Scene.Node TooltipPlaceholder
		{
			get{ return _tooltipPlaceholder;}
		}
		public Pulse.Scene.Node Holder
		{
			get{ return _holder;}
		}
		public Pulse.Scene.Node Tooltip
		{
			get{ return _tooltip;}
		}
		public Pulse.Scene.BitmapTextNode MinsTExt
		{
			get{ return _minsTExt;}
		}
		public Pulse.Scene.Node PartAnimStates
		{
			get{ return _partAnimStates;}
		}
		public Pulse.Scene.ButtonNode PanelBtn
		{
			get{ return _panelBtn;}
		}
		public Pulse.Scene.Node PanelStates
		{
			get{ return _panelStates;}
		}
		public Pulse.Scene.Node T1
		{
			get{ return _t1;}
		}
		public Pulse.Scene.BitmapTextNode ChallengeAmount
		{
			get{ return _challengeAmount;}
		}
		public Pulse.Scene.Node T2
		{
			get{ return _t2;}
		}
		public Pulse.Scene.BitmapTextNode CurrencyAmount
		{
			get{ return _currencyAmount;}
		}
		public Pulse.Scene.Node TimerChallengeBGStates
		{
			get{ return _timerChallengeBGStates;}
		}
		public Pulse.Scene.Node TimerChallengeBGStatestimerStates
		{
			get{ return _timerChallengeBGStatestimerStates;}
		}
		public Pulse.Scene.BitmapTextNode TimerChallengeTxt
		{
			get{ return _timerChallengeTxt;}
		}
		public Pulse.Scene.Node TimerBGStates
		{
			get{ return _timerBGStates;}
		}
		public Pulse.Scene.Node TimerBGStatestimerStates
		{
			get{ return _timerBGStatestimerStates;}
		}
		public Pulse.Scene.BitmapTextNode TimerTxt
		{
			get{ return _timerTxt;}
		}
		public Pulse.Scene.ButtonNode ArrowBtn
		{
			get{ return _arrowBtn;}
		}

		/// <summary>
		/// Raised with no arguments from OnpanelBtnClicked each time _panelBtn reports Clicked. It
		/// stays null until something subscribes, and the raiser checks for that.
		/// </summary>
		public event System.Action panelBtnClicked;
		/// <summary>
		/// Raised in the same way from OnarrowBtnClicked whenever _arrowBtn reports Clicked.
		/// </summary>
		public event System.Action arrowBtnClicked;

		/// <summary>
		/// The game and content manager are read from root in the base call. A null root therefore
		/// fails with a NullReferenceException before any of the constructor body runs.
		/// </summary>
		public ChristmasMagic_panel_verticalViewBase (Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			
			Log.Trace("Constructor");
			// This wrapper takes the root's BoundingRect as its own, so the area it reports
			// matches the content it holds.
			BoundingRect = root.BoundingRect;
			// The root becomes this node's child before the lookups below run.
			AddChild (root);
			// Throws ViewVerificationException as soon as any expected node is missing. A
			// constructor that returns therefore leaves every field set and both click handlers
			// attached.
			InitializeComponent (root);
		}

		/// <summary>
		/// Only logs and then calls the base. A subclass overriding this should keep the base call
		/// in the same way.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: it logs at Trace level and then hands over to the base
		/// implementation.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Fills each field with a BfSearch by type and name, scoped to the nearest parent already
		/// found. Modes is searched under the root; the tooltip, buttons and partAnimStates under
		/// Modes; minsTExt under the tooltip; panelStates under panelBtn; and the amount and timer
		/// nodes under panelStates. Each result is checked before it is used as the next parent, so
		/// a missing node throws ViewVerificationException naming its field rather than causing a
		/// NullReferenceException later. The click handlers are attached last, only after every
		/// lookup has passed.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");

			_tooltipPlaceholder = _modes.BfSearch<Pulse.Scene.Node>("tooltipPlaceholder");
			if (_tooltipPlaceholder == null)
				throw new ViewVerificationException("Can not find field _tooltipPlaceholder");

			_holder = _modes.BfSearch<Pulse.Scene.Node>("holder");
			if (_holder == null)
				throw new ViewVerificationException("Can not find field _holder");

			_tooltip = _modes.BfSearch<Pulse.Scene.Node>("tooltip");
			if (_tooltip == null)
				throw new ViewVerificationException("Can not find field _tooltip");

			_minsTExt = _tooltip.BfSearch<Pulse.Scene.BitmapTextNode>("minsTExt");
			if (_minsTExt == null)
				throw new ViewVerificationException("Can not find field _minsTExt");

			_partAnimStates = _modes.BfSearch<Pulse.Scene.Node>("partAnimStates");
			if (_partAnimStates == null)
				throw new ViewVerificationException("Can not find field _partAnimStates");

			_panelBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("panelBtn");
			if (_panelBtn == null)
				throw new ViewVerificationException("Can not find field _panelBtn");

			_panelStates = _panelBtn.BfSearch<Pulse.Scene.Node>("panelStates");
			if (_panelStates == null)
				throw new ViewVerificationException("Can not find field _panelStates");

			_t1 = _panelStates.BfSearch<Pulse.Scene.Node>("t1");
			if (_t1 == null)
				throw new ViewVerificationException("Can not find field _t1");

			_challengeAmount = _t1.BfSearch<Pulse.Scene.BitmapTextNode>("challengeAmount");
			if (_challengeAmount == null)
				throw new ViewVerificationException("Can not find field _challengeAmount");

			_t2 = _panelStates.BfSearch<Pulse.Scene.Node>("t2");
			if (_t2 == null)
				throw new ViewVerificationException("Can not find field _t2");

			_currencyAmount = _t2.BfSearch<Pulse.Scene.BitmapTextNode>("currencyAmount");
			if (_currencyAmount == null)
				throw new ViewVerificationException("Can not find field _currencyAmount");

			_timerChallengeBGStates = _panelStates.BfSearch<Pulse.Scene.Node>("timerChallengeBGStates");
			if (_timerChallengeBGStates == null)
				throw new ViewVerificationException("Can not find field _timerChallengeBGStates");

			_timerChallengeBGStatestimerStates = _timerChallengeBGStates.BfSearch<Pulse.Scene.Node>("timerStates");
			if (_timerChallengeBGStatestimerStates == null)
				throw new ViewVerificationException("Can not find field _timerChallengeBGStatestimerStates");

			_timerChallengeTxt = _timerChallengeBGStatestimerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerChallengeTxt");
			if (_timerChallengeTxt == null)
				throw new ViewVerificationException("Can not find field _timerChallengeTxt");

			_timerBGStates = _panelStates.BfSearch<Pulse.Scene.Node>("timerBGStates");
			if (_timerBGStates == null)
				throw new ViewVerificationException("Can not find field _timerBGStates");

			_timerBGStatestimerStates = _timerBGStates.BfSearch<Pulse.Scene.Node>("timerStates");
			if (_timerBGStatestimerStates == null)
				throw new ViewVerificationException("Can not find field _timerBGStatestimerStates");

			_timerTxt = _timerBGStatestimerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
			if (_timerTxt == null)
				throw new ViewVerificationException("Can not find field _timerTxt");

			_arrowBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("arrowBtn");
			if (_arrowBtn == null)
				throw new ViewVerificationException("Can not find field _arrowBtn");

			_panelBtn.Clicked += OnpanelBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;
		}

		/// <summary>
		/// Hands the send to ContextMarshaller.MarshalAsync with the game instead of calling
		/// SendEvent on the current thread. The log line is written during this call, before
		/// MarshalAsync is even invoked.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			// The lambda reads _modes when it runs, not when it is handed over, so it sees
			// whatever the field holds at that moment.
			ContextMarshaller.MarshalAsync(Game, () =>  _modes.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
		}
		
		/// <summary>
		/// Synchronous counterpart of Modes_hide. With marshal true, the default, it goes through
		/// ContextMarshaller.Marshal instead of MarshalAsync. With false it calls SendEvent itself.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true) 
		{
			// When marshal is false nothing is logged and no marshaller is involved. The event is
			// sent inside this call on the caller's thread.
			if( marshal ) {
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => 	_modes.StateMachine.SendEvent (new ParamEvent<string> ("hide")));
			} else {
				_modes.StateMachine.SendEvent (new ParamEvent<string> ("hide"));
			}
		}
		
		/// <summary>
		/// The event name is a plain string that must match an event in the Modes state machine.
		/// The compiler cannot check it, so renaming an event means editing both the async and the
		/// Sync string.
		/// </summary>
		public void Modes_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_bonus");
			ContextMarshaller.MarshalAsync(Game, () =>  _modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize_bonus")));
		}
		
		public void Modes_minimize_bonus_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event Modes minimize_bonus");
				ContextMarshaller.Marshal(Game, () => 	_modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize_bonus")));
			} else {
				_modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize_bonus"));
			}
		}
		
		/// <summary>
		/// Same shape as the other Modes sends; only the event string, minimize, differs.
		/// </summary>
		public void Modes_minimize()
		{
			Log.Info("Sending event Modes minimize");
			ContextMarshaller.MarshalAsync(Game, () =>  _modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize")));
		}
		
		public void Modes_minimize_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event Modes minimize");
				ContextMarshaller.Marshal(Game, () => 	_modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize")));
			} else {
				_modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize"));
			}
		}
		
		/// <summary>
		/// Although the name reads like a move from one mode to another, it is sent exactly like
		/// the others: one string event carrying nothing but its name.
		/// </summary>
		public void Modes_minimize_to_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_to_minimize_bonus");
			ContextMarshaller.MarshalAsync(Game, () =>  _modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize_to_minimize_bonus")));
		}
		
		public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event Modes minimize_to_minimize_bonus");
				ContextMarshaller.Marshal(Game, () => 	_modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize_to_minimize_bonus")));
			} else {
				_modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize_to_minimize_bonus"));
			}
		}
		
		/// <summary>
		/// Sends maximize to _modes. The bonus variant below is a separate string and a separate
		/// method.
		/// </summary>
		public void Modes_maximize()
		{
			Log.Info("Sending event Modes maximize");
			ContextMarshaller.MarshalAsync(Game, () =>  _modes.StateMachine.SendEvent (new ParamEvent<string> ("maximize")));
		}
		
		public void Modes_maximize_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event Modes maximize");
				ContextMarshaller.Marshal(Game, () => 	_modes.StateMachine.SendEvent (new ParamEvent<string> ("maximize")));
			} else {
				_modes.StateMachine.SendEvent (new ParamEvent<string> ("maximize"));
			}
		}
		
		/// <summary>
		/// maximize_bonus is a distinct event from maximize; each method sends only its own string.
		/// </summary>
		public void Modes_maximize_bonus()
		{
			Log.Info("Sending event Modes maximize_bonus");
			ContextMarshaller.MarshalAsync(Game, () =>  _modes.StateMachine.SendEvent (new ParamEvent<string> ("maximize_bonus")));
		}
		
		public void Modes_maximize_bonus_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event Modes maximize_bonus");
				ContextMarshaller.Marshal(Game, () => 	_modes.StateMachine.SendEvent (new ParamEvent<string> ("maximize_bonus")));
			} else {
				_modes.StateMachine.SendEvent (new ParamEvent<string> ("maximize_bonus"));
			}
		}
		
		/// <summary>
		/// This is the reverse-direction counterpart of minimize_to_minimize_bonus, sent in the
		/// same way with its own string.
		/// </summary>
		public void Modes_minimize_bonus_to_minimize()
		{
			Log.Info("Sending event Modes minimize_bonus_to_minimize");
			ContextMarshaller.MarshalAsync(Game, () =>  _modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize_bonus_to_minimize")));
		}
		
		public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event Modes minimize_bonus_to_minimize");
				ContextMarshaller.Marshal(Game, () => 	_modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize_bonus_to_minimize")));
			} else {
				_modes.StateMachine.SendEvent (new ParamEvent<string> ("minimize_bonus_to_minimize"));
			}
		}
		
		/// <summary>
		/// Sends the event literally named default to Modes.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () =>  _modes.StateMachine.SendEvent (new ParamEvent<string> ("default")));
		}
		
		public void Modes_default_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => 	_modes.StateMachine.SendEvent (new ParamEvent<string> ("default")));
			} else {
				_modes.StateMachine.SendEvent (new ParamEvent<string> ("default"));
			}
		}
		
		/// <summary>
		/// Tooltip events go to _tooltip's state machine, not to Modes. Sending a Modes event does
		/// not send any tooltip event by itself.
		/// </summary>
		public void tooltip_show_game_betHigherTooltip()
		{
			Log.Info("Sending event tooltip show_game_betHigherTooltip");
			ContextMarshaller.MarshalAsync(Game, () =>  _tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_betHigherTooltip")));
		}
		
		/// <summary>
		/// As with the Modes pair, marshal false skips both the marshaller and the log line.
		/// </summary>
		public void tooltip_show_game_betHigherTooltip_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event tooltip show_game_betHigherTooltip");
				ContextMarshaller.Marshal(Game, () => 	_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_betHigherTooltip")));
			} else {
				_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_betHigherTooltip"));
			}
		}
		
		public void tooltip_show_game_raiseBetTooltip()
		{
			Log.Info("Sending event tooltip show_game_raiseBetTooltip");
			ContextMarshaller.MarshalAsync(Game, () =>  _tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_raiseBetTooltip")));
		}
		
		public void tooltip_show_game_raiseBetTooltip_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event tooltip show_game_raiseBetTooltip");
				ContextMarshaller.Marshal(Game, () => 	_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_raiseBetTooltip")));
			} else {
				_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_raiseBetTooltip"));
			}
		}
		
		public void tooltip_show_game_lastMinTooltip()
		{
			Log.Info("Sending event tooltip show_game_lastMinTooltip");
			ContextMarshaller.MarshalAsync(Game, () =>  _tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_lastMinTooltip")));
		}
		
		public void tooltip_show_game_lastMinTooltip_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event tooltip show_game_lastMinTooltip");
				ContextMarshaller.Marshal(Game, () => 	_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_lastMinTooltip")));
			} else {
				_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_lastMinTooltip"));
			}
		}
		
		/// <summary>
		/// show_game_lastMinsTooltip differs from show_game_lastMinTooltip by a single letter. Each
		/// method sends its own exact string, so calling the wrong one sends a different event.
		/// </summary>
		public void tooltip_show_game_lastMinsTooltip()
		{
			Log.Info("Sending event tooltip show_game_lastMinsTooltip");
			ContextMarshaller.MarshalAsync(Game, () =>  _tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_lastMinsTooltip")));
		}
		
		public void tooltip_show_game_lastMinsTooltip_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event tooltip show_game_lastMinsTooltip");
				ContextMarshaller.Marshal(Game, () => 	_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_lastMinsTooltip")));
			} else {
				_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_lastMinsTooltip"));
			}
		}
		
		public void tooltip_show_game_spinUpTooltip()
		{
			Log.Info("Sending event tooltip show_game_spinUpTooltip");
			ContextMarshaller.MarshalAsync(Game, () =>  _tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_spinUpTooltip")));
		}
		
		public void tooltip_show_game_spinUpTooltip_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event tooltip show_game_spinUpTooltip");
				ContextMarshaller.Marshal(Game, () => 	_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_spinUpTooltip")));
			} else {
				_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_spinUpTooltip"));
			}
		}
		
		public void tooltip_show_game_availableTooltip()
		{
			Log.Info("Sending event tooltip show_game_availableTooltip");
			ContextMarshaller.MarshalAsync(Game, () =>  _tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_availableTooltip")));
		}
		
		public void tooltip_show_game_availableTooltip_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event tooltip show_game_availableTooltip");
				ContextMarshaller.Marshal(Game, () => 	_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_availableTooltip")));
			} else {
				_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_availableTooltip"));
			}
		}
		
		public void tooltip_show_game_keepTrackTooltip()
		{
			Log.Info("Sending event tooltip show_game_keepTrackTooltip");
			ContextMarshaller.MarshalAsync(Game, () =>  _tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_keepTrackTooltip")));
		}
		
		public void tooltip_show_game_keepTrackTooltip_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event tooltip show_game_keepTrackTooltip");
				ContextMarshaller.Marshal(Game, () => 	_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_keepTrackTooltip")));
			} else {
				_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("show_game_keepTrackTooltip"));
			}
		}
		
		/// <summary>
		/// This is the only tooltip event here whose name does not start with show_game_.
		/// </summary>
		public void tooltip_hide_Tooltip()
		{
			Log.Info("Sending event tooltip hide_Tooltip");
			ContextMarshaller.MarshalAsync(Game, () =>  _tooltip.StateMachine.SendEvent (new ParamEvent<string> ("hide_Tooltip")));
		}
		
		public void tooltip_hide_Tooltip_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event tooltip hide_Tooltip");
				ContextMarshaller.Marshal(Game, () => 	_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("hide_Tooltip")));
			} else {
				_tooltip.StateMachine.SendEvent (new ParamEvent<string> ("hide_Tooltip"));
			}
		}
		
		/// <summary>
		/// partAnimStates accepts two events from this class, part_anim and part_empty.
		/// </summary>
		public void partAnimStates_part_anim()
		{
			Log.Info("Sending event partAnimStates part_anim");
			ContextMarshaller.MarshalAsync(Game, () =>  _partAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("part_anim")));
		}
		
		public void partAnimStates_part_anim_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event partAnimStates part_anim");
				ContextMarshaller.Marshal(Game, () => 	_partAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("part_anim")));
			} else {
				_partAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("part_anim"));
			}
		}
		
		/// <summary>
		/// Sends part_empty to partAnimStates; otherwise it is the same as part_anim.
		/// </summary>
		public void partAnimStates_part_empty()
		{
			Log.Info("Sending event partAnimStates part_empty");
			ContextMarshaller.MarshalAsync(Game, () =>  _partAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("part_empty")));
		}
		
		public void partAnimStates_part_empty_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event partAnimStates part_empty");
				ContextMarshaller.Marshal(Game, () => 	_partAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("part_empty")));
			} else {
				_partAnimStates.StateMachine.SendEvent (new ParamEvent<string> ("part_empty"));
			}
		}
		
		/// <summary>
		/// panelBtn is a ButtonNode with its own state machine. arrowBtn has methods sending events
		/// of the same names, dis and up, but each method reaches only its own button.
		/// </summary>
		public void panelBtn_dis()
		{
			Log.Info("Sending event panelBtn dis");
			ContextMarshaller.MarshalAsync(Game, () =>  _panelBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis")));
		}
		
		public void panelBtn_dis_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event panelBtn dis");
				ContextMarshaller.Marshal(Game, () => 	_panelBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis")));
			} else {
				_panelBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis"));
			}
		}
		
		/// <summary>
		/// Sends up to panelBtn only; arrowBtn_up is the separate send for the other button.
		/// </summary>
		public void panelBtn_up()
		{
			Log.Info("Sending event panelBtn up");
			ContextMarshaller.MarshalAsync(Game, () =>  _panelBtn.StateMachine.SendEvent (new ParamEvent<string> ("up")));
		}
		
		public void panelBtn_up_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event panelBtn up");
				ContextMarshaller.Marshal(Game, () => 	_panelBtn.StateMachine.SendEvent (new ParamEvent<string> ("up")));
			} else {
				_panelBtn.StateMachine.SendEvent (new ParamEvent<string> ("up"));
			}
		}
		
		/// <summary>
		/// panelStates is found under panelBtn, so these events drive a node inside the button's
		/// subtree, not a sibling of it.
		/// </summary>
		public void panelStates_challenge_static()
		{
			Log.Info("Sending event panelStates challenge_static");
			ContextMarshaller.MarshalAsync(Game, () =>  _panelStates.StateMachine.SendEvent (new ParamEvent<string> ("challenge_static")));
		}
		
		public void panelStates_challenge_static_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event panelStates challenge_static");
				ContextMarshaller.Marshal(Game, () => 	_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("challenge_static")));
			} else {
				_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("challenge_static"));
			}
		}
		
		/// <summary>
		/// regular_anim, like the other panelStates events, is a single string sent to the same
		/// state machine.
		/// </summary>
		public void panelStates_regular_anim()
		{
			Log.Info("Sending event panelStates regular_anim");
			ContextMarshaller.MarshalAsync(Game, () =>  _panelStates.StateMachine.SendEvent (new ParamEvent<string> ("regular_anim")));
		}
		
		public void panelStates_regular_anim_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event panelStates regular_anim");
				ContextMarshaller.Marshal(Game, () => 	_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("regular_anim")));
			} else {
				_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("regular_anim"));
			}
		}
		
		public void panelStates_challenge_regular()
		{
			Log.Info("Sending event panelStates challenge_regular");
			ContextMarshaller.MarshalAsync(Game, () =>  _panelStates.StateMachine.SendEvent (new ParamEvent<string> ("challenge_regular")));
		}
		
		public void panelStates_challenge_regular_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event panelStates challenge_regular");
				ContextMarshaller.Marshal(Game, () => 	_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("challenge_regular")));
			} else {
				_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("challenge_regular"));
			}
		}
		
		public void panelStates_challenge_anim()
		{
			Log.Info("Sending event panelStates challenge_anim");
			ContextMarshaller.MarshalAsync(Game, () =>  _panelStates.StateMachine.SendEvent (new ParamEvent<string> ("challenge_anim")));
		}
		
		public void panelStates_challenge_anim_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event panelStates challenge_anim");
				ContextMarshaller.Marshal(Game, () => 	_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("challenge_anim")));
			} else {
				_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("challenge_anim"));
			}
		}
		
		/// <summary>
		/// regular_challenge and challenge_regular are two different strings. Swapping them sends a
		/// different event.
		/// </summary>
		public void panelStates_regular_challenge()
		{
			Log.Info("Sending event panelStates regular_challenge");
			ContextMarshaller.MarshalAsync(Game, () =>  _panelStates.StateMachine.SendEvent (new ParamEvent<string> ("regular_challenge")));
		}
		
		public void panelStates_regular_challenge_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event panelStates regular_challenge");
				ContextMarshaller.Marshal(Game, () => 	_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("regular_challenge")));
			} else {
				_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("regular_challenge"));
			}
		}
		
		public void panelStates_regular_static()
		{
			Log.Info("Sending event panelStates regular_static");
			ContextMarshaller.MarshalAsync(Game, () =>  _panelStates.StateMachine.SendEvent (new ParamEvent<string> ("regular_static")));
		}
		
		public void panelStates_regular_static_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event panelStates regular_static");
				ContextMarshaller.Marshal(Game, () => 	_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("regular_static")));
			} else {
				_panelStates.StateMachine.SendEvent (new ParamEvent<string> ("regular_static"));
			}
		}
		
		/// <summary>
		/// timer_hide, timer_static_hide, timer_show and timer_static exist for both timer
		/// backgrounds. The timerChallengeBGStates_* methods reach only the challenge branch.
		/// </summary>
		public void timerChallengeBGStates_timer_hide()
		{
			Log.Info("Sending event timerChallengeBGStates timer_hide");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_hide")));
		}
		
		public void timerChallengeBGStates_timer_hide_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerChallengeBGStates timer_hide");
				ContextMarshaller.Marshal(Game, () => 	_timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_hide")));
			} else {
				_timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_hide"));
			}
		}
		
		/// <summary>
		/// timer_static_hide is its own event, separate from timer_hide and timer_static.
		/// </summary>
		public void timerChallengeBGStates_timer_static_hide()
		{
			Log.Info("Sending event timerChallengeBGStates timer_static_hide");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static_hide")));
		}
		
		public void timerChallengeBGStates_timer_static_hide_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerChallengeBGStates timer_static_hide");
				ContextMarshaller.Marshal(Game, () => 	_timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static_hide")));
			} else {
				_timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static_hide"));
			}
		}
		
		/// <summary>
		/// Sends timer_show to the challenge timer background only.
		/// </summary>
		public void timerChallengeBGStates_timer_show()
		{
			Log.Info("Sending event timerChallengeBGStates timer_show");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_show")));
		}
		
		public void timerChallengeBGStates_timer_show_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerChallengeBGStates timer_show");
				ContextMarshaller.Marshal(Game, () => 	_timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_show")));
			} else {
				_timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_show"));
			}
		}
		
		public void timerChallengeBGStates_timer_static()
		{
			Log.Info("Sending event timerChallengeBGStates timer_static");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static")));
		}
		
		public void timerChallengeBGStates_timer_static_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerChallengeBGStates timer_static");
				ContextMarshaller.Marshal(Game, () => 	_timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static")));
			} else {
				_timerChallengeBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static"));
			}
		}
		
		/// <summary>
		/// Goes to the timerStates node beneath _timerChallengeBGStates, not the one beneath
		/// _timerBGStates, even though both nodes share a name.
		/// </summary>
		public void timerChallengeBGStatestimerStates_last_day_timer()
		{
			Log.Info("Sending event timerChallengeBGStatestimerStates last_day_timer");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerChallengeBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("last_day_timer")));
		}
		
		public void timerChallengeBGStatestimerStates_last_day_timer_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerChallengeBGStatestimerStates last_day_timer");
				ContextMarshaller.Marshal(Game, () => 	_timerChallengeBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("last_day_timer")));
			} else {
				_timerChallengeBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("last_day_timer"));
			}
		}
		
		/// <summary>
		/// default_timer is the second of the two events this class sends to a timerStates node.
		/// </summary>
		public void timerChallengeBGStatestimerStates_default_timer()
		{
			Log.Info("Sending event timerChallengeBGStatestimerStates default_timer");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerChallengeBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("default_timer")));
		}
		
		public void timerChallengeBGStatestimerStates_default_timer_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerChallengeBGStatestimerStates default_timer");
				ContextMarshaller.Marshal(Game, () => 	_timerChallengeBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("default_timer")));
			} else {
				_timerChallengeBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("default_timer"));
			}
		}
		
		/// <summary>
		/// The same four timer event names as the challenge branch, here sent only to
		/// _timerBGStates.
		/// </summary>
		public void timerBGStates_timer_hide()
		{
			Log.Info("Sending event timerBGStates timer_hide");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_hide")));
		}
		
		public void timerBGStates_timer_hide_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerBGStates timer_hide");
				ContextMarshaller.Marshal(Game, () => 	_timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_hide")));
			} else {
				_timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_hide"));
			}
		}
		
		/// <summary>
		/// Sends timer_static_hide to the non-challenge timer background.
		/// </summary>
		public void timerBGStates_timer_static_hide()
		{
			Log.Info("Sending event timerBGStates timer_static_hide");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static_hide")));
		}
		
		public void timerBGStates_timer_static_hide_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerBGStates timer_static_hide");
				ContextMarshaller.Marshal(Game, () => 	_timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static_hide")));
			} else {
				_timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static_hide"));
			}
		}
		
		public void timerBGStates_timer_show()
		{
			Log.Info("Sending event timerBGStates timer_show");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_show")));
		}
		
		public void timerBGStates_timer_show_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerBGStates timer_show");
				ContextMarshaller.Marshal(Game, () => 	_timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_show")));
			} else {
				_timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_show"));
			}
		}
		
		public void timerBGStates_timer_static()
		{
			Log.Info("Sending event timerBGStates timer_static");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static")));
		}
		
		public void timerBGStates_timer_static_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerBGStates timer_static");
				ContextMarshaller.Marshal(Game, () => 	_timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static")));
			} else {
				_timerBGStates.StateMachine.SendEvent (new ParamEvent<string> ("timer_static"));
			}
		}
		
		/// <summary>
		/// Reaches the timerStates node beneath _timerBGStates. The challenge branch has its own
		/// method with the same event string.
		/// </summary>
		public void timerBGStatestimerStates_last_day_timer()
		{
			Log.Info("Sending event timerBGStatestimerStates last_day_timer");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("last_day_timer")));
		}
		
		public void timerBGStatestimerStates_last_day_timer_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerBGStatestimerStates last_day_timer");
				ContextMarshaller.Marshal(Game, () => 	_timerBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("last_day_timer")));
			} else {
				_timerBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("last_day_timer"));
			}
		}
		
		public void timerBGStatestimerStates_default_timer()
		{
			Log.Info("Sending event timerBGStatestimerStates default_timer");
			ContextMarshaller.MarshalAsync(Game, () =>  _timerBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("default_timer")));
		}
		
		public void timerBGStatestimerStates_default_timer_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event timerBGStatestimerStates default_timer");
				ContextMarshaller.Marshal(Game, () => 	_timerBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("default_timer")));
			} else {
				_timerBGStatestimerStates.StateMachine.SendEvent (new ParamEvent<string> ("default_timer"));
			}
		}
		
		/// <summary>
		/// up2 is sent only to arrowBtn; no method here sends it to panelBtn.
		/// </summary>
		public void arrowBtn_up2()
		{
			Log.Info("Sending event arrowBtn up2");
			ContextMarshaller.MarshalAsync(Game, () =>  _arrowBtn.StateMachine.SendEvent (new ParamEvent<string> ("up2")));
		}
		
		public void arrowBtn_up2_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event arrowBtn up2");
				ContextMarshaller.Marshal(Game, () => 	_arrowBtn.StateMachine.SendEvent (new ParamEvent<string> ("up2")));
			} else {
				_arrowBtn.StateMachine.SendEvent (new ParamEvent<string> ("up2"));
			}
		}
		
		/// <summary>
		/// dis for arrowBtn only. panelBtn_dis sends the same string to the other button.
		/// </summary>
		public void arrowBtn_dis()
		{
			Log.Info("Sending event arrowBtn dis");
			ContextMarshaller.MarshalAsync(Game, () =>  _arrowBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis")));
		}
		
		public void arrowBtn_dis_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event arrowBtn dis");
				ContextMarshaller.Marshal(Game, () => 	_arrowBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis")));
			} else {
				_arrowBtn.StateMachine.SendEvent (new ParamEvent<string> ("dis"));
			}
		}
		
		/// <summary>
		/// Sends up to arrowBtn's state machine, separately from panelBtn_up.
		/// </summary>
		public void arrowBtn_up()
		{
			Log.Info("Sending event arrowBtn up");
			ContextMarshaller.MarshalAsync(Game, () =>  _arrowBtn.StateMachine.SendEvent (new ParamEvent<string> ("up")));
		}
		
		public void arrowBtn_up_Sync(bool marshal = true) 
		{
			if( marshal ) {
				Log.Info("Sending event arrowBtn up");
				ContextMarshaller.Marshal(Game, () => 	_arrowBtn.StateMachine.SendEvent (new ParamEvent<string> ("up")));
			} else {
				_arrowBtn.StateMachine.SendEvent (new ParamEvent<string> ("up"));
			}
		}
		/// <summary>
		/// Attached to _panelBtn.Clicked in InitializeComponent. It is virtual, so a subclass can
		/// react to the click; an override that skips the base call never raises panelBtnClicked.
		/// </summary>
		protected virtual void OnpanelBtnClicked()
		{
			Log.Info("panelBtnClicked");
			// Copying the delegate into a local before the null check means a subscriber removed
			// between the check and the call cannot leave a null to invoke.
			var a = panelBtnClicked;
			if(a != null)
			{
				// Subscribers run synchronously inside this handler in the order they subscribed.
				// An exception from one stops the rest and propagates out of this call.
				a();
			}
		}
		/// <summary>
		/// Same pattern as OnpanelBtnClicked, applied to _arrowBtn and arrowBtnClicked.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			var a = arrowBtnClicked;
			if(a != null)
			{
				a();
			}
		}
		
		/// <summary>
		/// Detaches both click handlers before base disposal, so the buttons no longer hold
		/// delegates to this object's methods.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			// The null checks let this run even when a button field was never assigned.
			if(_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
			if(_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
			
			// Base disposal runs last, after both handlers have been removed.
			base.Dispose(disposing);
		}
	}
}
