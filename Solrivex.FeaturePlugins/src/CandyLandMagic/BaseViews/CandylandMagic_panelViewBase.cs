/*
 * Wraps a scene subtree for the CandylandMagic panel as a view node. The constructor adopts the
 * given root, looks up twenty named descendants and throws ViewVerificationException if any one is
 * absent. Callers then drive the panel by sending fixed string events to the state machines of
 * those nodes, either through the game's ContextMarshaller or directly. They react to the panel
 * and arrow buttons through two Action events. The button subscriptions made during lookup are
 * removed again in Dispose.
 */
using System;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Pulse;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
	/// <summary>
	/// Subclasses get typed access to the panel's nodes through the protected fields or the
	/// read-only properties, and may override the two click hooks. Each event method sends one
	/// fixed string to one node's StateMachine and does nothing else besides logging.
	/// </summary>
	public class CandylandMagic_panelViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// One logger is shared by all instances. Trace records lifecycle steps, and Info records
		/// each marshalled event and each click, so the log shows the order of events the panel
		/// received.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagic_panelViewBase");

		/// <summary>
		/// Holds the node handed to the constructor. It becomes this view's child and is the
		/// starting point for every lookup in InitializeComponent.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Parent of most other lookups. The tooltip, holder, placeholder, part animation node and
		/// both buttons are all searched beneath it, so a missing Modes node fails construction
		/// before anything else is tried.
		/// </summary>
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.Node _tooltipPlaceholder;
		protected Pulse.Scene.Node _holder;
		protected Pulse.Scene.Node _tooltip;
		/// <summary>
		/// Found beneath _tooltip rather than _modes, so it must sit inside the tooltip subtree.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _minsTExt;
		protected Pulse.Scene.Node _partAnimStates;
		protected Pulse.Scene.ButtonNode _panelBtn;
		protected Pulse.Scene.Node _panelStates;
		protected Pulse.Scene.Node _timerBGStates;
		/// <summary>
		/// This field and _timerChallengeBGStatestimerStates are looked up by the same name,
		/// timerStates. Only the parent searched keeps them apart: _timerBGStates here,
		/// _timerChallengeBGStates there. That is why the field names carry the parent's name as a
		/// prefix.
		/// </summary>
		protected Pulse.Scene.Node _timerBGStatestimerStates;
		/// <summary>
		/// Same pattern one level down. The name timerTxt is searched under this field's own
		/// timerStates parent, so it yields a separate text node from
		/// _timerChallengeBGStatestimerStatestimerTxt.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _timerBGStatestimerStatestimerTxt;
		protected Pulse.Scene.Node _text;
		/// <summary>
		/// Looked up under _text, which itself sits under _panelStates.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _currencyAmount;
		protected Pulse.Scene.Node _bGChallenge;
		protected Pulse.Scene.Node _timerChallengeBGStates;
		protected Pulse.Scene.Node _timerChallengeBGStatestimerStates;
		protected Pulse.Scene.BitmapTextNode _timerChallengeBGStatestimerStatestimerTxt;
		protected Pulse.Scene.Node _t1;
		/// <summary>
		/// Looked up under _t1, which is searched under _panelStates.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _challengeAmount;
		protected Pulse.Scene.ButtonNode _arrowBtn;

		/// <summary>
		/// Returns the node passed to the constructor, not this view, which wraps that node as a
		/// child.
		/// </summary>
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Modes { get { return _modes; } }
		public Pulse.Scene.Node TooltipPlaceholder { get { return _tooltipPlaceholder; } }
		public Pulse.Scene.Node Holder { get { return _holder; } }
		public Pulse.Scene.Node Tooltip { get { return _tooltip; } }
		public Pulse.Scene.BitmapTextNode MinsTExt { get { return _minsTExt; } }
		public Pulse.Scene.Node PartAnimStates { get { return _partAnimStates; } }
		public Pulse.Scene.ButtonNode PanelBtn { get { return _panelBtn; } }
		public Pulse.Scene.Node PanelStates { get { return _panelStates; } }
		public Pulse.Scene.Node TimerBGStates { get { return _timerBGStates; } }
		public Pulse.Scene.Node TimerBGStatestimerStates { get { return _timerBGStatestimerStates; } }
		public Pulse.Scene.BitmapTextNode TimerBGStatestimerStatestimerTxt { get { return _timerBGStatestimerStatestimerTxt; } }
		public Pulse.Scene.Node Text { get { return _text; } }
		public Pulse.Scene.BitmapTextNode CurrencyAmount { get { return _currencyAmount; } }
		public Pulse.Scene.Node BGChallenge { get { return _bGChallenge; } }
		public Pulse.Scene.Node TimerChallengeBGStates { get { return _timerChallengeBGStates; } }
		public Pulse.Scene.Node TimerChallengeBGStatestimerStates { get { return _timerChallengeBGStatestimerStates; } }
		public Pulse.Scene.BitmapTextNode TimerChallengeBGStatestimerStatestimerTxt { get { return _timerChallengeBGStatestimerStatestimerTxt; } }
		public Pulse.Scene.Node T1 { get { return _t1; } }
		public Pulse.Scene.BitmapTextNode ChallengeAmount { get { return _challengeAmount; } }
		public Pulse.Scene.ButtonNode ArrowBtn { get { return _arrowBtn; } }		
		/// <summary>
		/// Raised from OnpanelBtnClicked when the panel button's Clicked fires. It stays null until
		/// someone subscribes, and the raising method checks for that.
		/// </summary>
		public event Action panelBtnClicked;
		/// <summary>
		/// Counterpart for the arrow button, raised from OnarrowBtnClicked.
		/// </summary>
		public event Action arrowBtnClicked;


		/// <summary>
		/// The base node is built with the root's Game and ContentManager, so the view and its
		/// child share them. BoundingRect is copied from root so the wrapper reports the same
		/// bounds. InitializeComponent runs last and throws ViewVerificationException at the first
		/// node it cannot find, in which case the constructor does not complete.
		/// </summary>
		public CandylandMagic_panelViewBase(Pulse.Scene.Node root)
		: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// The lookups search from root, not from this, so they do not depend on AddChild
			// having run first.
			InitializeComponent(root);
		}
		
		/// <summary>
		/// Adds only a trace line before the base behaviour.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		
		/// <summary>
		/// Mirrors OnInitialize: a trace line, then the base behaviour.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Resolves a fixed hierarchy from the top down. Modes is searched under root. Under Modes
		/// come tooltipPlaceholder, holder, tooltip, partAnimStates, panelBtn and arrowBtn, with
		/// minsTExt under tooltip and panelStates under panelBtn. Under panelStates come
		/// timerBGStates, text, BGChallenge and t1, and the timer and amount nodes sit under those.
		/// Each search uses an earlier result as its parent, so the order cannot be shuffled. At
		/// the first null result the method throws, which leaves later fields null. The Clicked
		/// handlers are attached only after all twenty lookups succeed.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes"); 
			_tooltipPlaceholder = _modes.BfSearch<Pulse.Scene.Node>("tooltipPlaceholder");
			if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder"); 
			_holder = _modes.BfSearch<Pulse.Scene.Node>("holder");
			if (_holder == null) throw new ViewVerificationException("Can not find field _holder"); 
			_tooltip = _modes.BfSearch<Pulse.Scene.Node>("tooltip");
			if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip"); 
			_minsTExt = _tooltip.BfSearch<Pulse.Scene.BitmapTextNode>("minsTExt");
			if (_minsTExt == null) throw new ViewVerificationException("Can not find field _minsTExt"); 
			_partAnimStates = _modes.BfSearch<Pulse.Scene.Node>("partAnimStates");
			if (_partAnimStates == null) throw new ViewVerificationException("Can not find field _partAnimStates"); 
			_panelBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("panelBtn");
			if (_panelBtn == null) throw new ViewVerificationException("Can not find field _panelBtn"); 
			_panelStates = _panelBtn.BfSearch<Pulse.Scene.Node>("panelStates");
			if (_panelStates == null) throw new ViewVerificationException("Can not find field _panelStates"); 
			_timerBGStates = _panelStates.BfSearch<Pulse.Scene.Node>("timerBGStates");
			if (_timerBGStates == null) throw new ViewVerificationException("Can not find field _timerBGStates"); 
			_timerBGStatestimerStates = _timerBGStates.BfSearch<Pulse.Scene.Node>("timerStates");
			if (_timerBGStatestimerStates == null) throw new ViewVerificationException("Can not find field _timerBGStatestimerStates"); 
			_timerBGStatestimerStatestimerTxt = _timerBGStatestimerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
			if (_timerBGStatestimerStatestimerTxt == null) throw new ViewVerificationException("Can not find field _timerBGStatestimerStatestimerTxt"); 
			_text = _panelStates.BfSearch<Pulse.Scene.Node>("text");
			if (_text == null) throw new ViewVerificationException("Can not find field _text"); 
			_currencyAmount = _text.BfSearch<Pulse.Scene.BitmapTextNode>("currencyAmount");
			if (_currencyAmount == null) throw new ViewVerificationException("Can not find field _currencyAmount"); 
			_bGChallenge = _panelStates.BfSearch<Pulse.Scene.Node>("BGChallenge");
			if (_bGChallenge == null) throw new ViewVerificationException("Can not find field _bGChallenge"); 
			_timerChallengeBGStates = _bGChallenge.BfSearch<Pulse.Scene.Node>("timerChallengeBGStates");
			if (_timerChallengeBGStates == null) throw new ViewVerificationException("Can not find field _timerChallengeBGStates"); 
			_timerChallengeBGStatestimerStates = _timerChallengeBGStates.BfSearch<Pulse.Scene.Node>("timerStates");
			if (_timerChallengeBGStatestimerStates == null) throw new ViewVerificationException("Can not find field _timerChallengeBGStatestimerStates"); 
			_timerChallengeBGStatestimerStatestimerTxt = _timerChallengeBGStatestimerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
			if (_timerChallengeBGStatestimerStatestimerTxt == null) throw new ViewVerificationException("Can not find field _timerChallengeBGStatestimerStatestimerTxt"); 
			_t1 = _panelStates.BfSearch<Pulse.Scene.Node>("t1");
			if (_t1 == null) throw new ViewVerificationException("Can not find field _t1"); 
			_challengeAmount = _t1.BfSearch<Pulse.Scene.BitmapTextNode>("challengeAmount");
			if (_challengeAmount == null) throw new ViewVerificationException("Can not find field _challengeAmount"); 
			_arrowBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("arrowBtn");
			if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn"); 

			_panelBtn.Clicked += OnpanelBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;
		}

		/// <summary>
		/// Hands a lambda that sends hide to the Modes state machine to
		/// ContextMarshaller.MarshalAsync. The Info line is written before the marshal call, on the
		/// caller's thread. The lambda reads _modes when it executes, not when it is created.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))); 
		}
		
		/// <summary>
		/// Sends the same event through Marshal instead of MarshalAsync. With marshal set to false,
		/// the event is sent directly on the calling thread and nothing is logged. For example,
		/// Modes_hide_Sync(false) writes no Info line, while Modes_hide_Sync() logs and marshals,
		/// because marshal defaults to true.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); 
			}
		}
		
		/// <summary>
		/// Sends minimize_bonus to Modes. As in every method here, the event is identified only by
		/// its string literal. Renaming the method changes nothing on the node side, while editing
		/// the literal changes which event the node receives.
		/// </summary>
		public void Modes_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_bonus");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"))); 
		}
		
		/// <summary>
		/// Sync twin of Modes_minimize_bonus, with the same marshal switch as Modes_hide_Sync.
		/// </summary>
		public void Modes_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")); 
			}
		}
		
		/// <summary>
		/// Sends minimize to Modes. The Modes machine receives eight different strings from this
		/// class: hide, minimize, minimize_bonus, minimize_to_minimize_bonus, maximize,
		/// maximize_bonus, minimize_bonus_to_minimize and default.
		/// </summary>
		public void Modes_minimize()
		{
			Log.Info("Sending event Modes minimize");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"))); 
		}
		
		public void Modes_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")); 
			}
		}
		
		/// <summary>
		/// Sends minimize_to_minimize_bonus to Modes. It has the same target as Modes_minimize and
		/// Modes_minimize_bonus but is a separate event string.
		/// </summary>
		public void Modes_minimize_to_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_to_minimize_bonus");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"))); 
		}
		
		public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_to_minimize_bonus");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")); 
			}
		}
		
		/// <summary>
		/// Sends maximize to Modes via MarshalAsync, logging first.
		/// </summary>
		public void Modes_maximize()
		{
			Log.Info("Sending event Modes maximize");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"))); 
		}
		
		public void Modes_maximize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")); 
			}
		}
		
		/// <summary>
		/// Sends maximize_bonus to Modes.
		/// </summary>
		public void Modes_maximize_bonus()
		{
			Log.Info("Sending event Modes maximize_bonus");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"))); 
		}
		
		public void Modes_maximize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize_bonus");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")); 
			}
		}
		
		/// <summary>
		/// Sends minimize_bonus_to_minimize to Modes. Its string reverses the parts of
		/// minimize_to_minimize_bonus, but it is a distinct event.
		/// </summary>
		public void Modes_minimize_bonus_to_minimize()
		{
			Log.Info("Sending event Modes minimize_bonus_to_minimize");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"))); 
		}
		
		public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus_to_minimize");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")); 
			}
		}
		
		/// <summary>
		/// Sends default to Modes.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default"))); 
		}
		
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default")); 
			}
		}
		
		/// <summary>
		/// Tooltip events go to the tooltip node's own state machine, not to Modes. This one sends
		/// show_game_keepTrackTooltip.
		/// </summary>
		public void tooltip_show_game_keepTrackTooltip()
		{
			Log.Info("Sending event tooltip show_game_keepTrackTooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip"))); 
		}
		
		public void tooltip_show_game_keepTrackTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_game_keepTrackTooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip"))); 
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_keepTrackTooltip")); 
			}
		}
		
		/// <summary>
		/// Sends show_game_lastMinsTooltip to the tooltip node. MinsTExt exposes the text node
		/// found inside this same tooltip subtree.
		/// </summary>
		public void tooltip_show_game_lastMinsTooltip()
		{
			Log.Info("Sending event tooltip show_game_lastMinsTooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip"))); 
		}
		
		public void tooltip_show_game_lastMinsTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_game_lastMinsTooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip"))); 
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastMinsTooltip")); 
			}
		}
		
		/// <summary>
		/// Sends show_game_spinUpTooltip to the tooltip node.
		/// </summary>
		public void tooltip_show_game_spinUpTooltip()
		{
			Log.Info("Sending event tooltip show_game_spinUpTooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip"))); 
		}
		
		public void tooltip_show_game_spinUpTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_game_spinUpTooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip"))); 
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinUpTooltip")); 
			}
		}
		
		/// <summary>
		/// Sends show_game_raiseBetTooltip to the tooltip node.
		/// </summary>
		public void tooltip_show_game_raiseBetTooltip()
		{
			Log.Info("Sending event tooltip show_game_raiseBetTooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"))); 
		}
		
		public void tooltip_show_game_raiseBetTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip show_game_raiseBetTooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"))); 
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")); 
			}
		}
		
		/// <summary>
		/// Sends hide_Tooltip to the tooltip node. Modes_hide, by contrast, sends hide to Modes, so
		/// the two do not replace each other.
		/// </summary>
		public void tooltip_hide_Tooltip()
		{
			Log.Info("Sending event tooltip hide_Tooltip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"))); 
		}
		
		public void tooltip_hide_Tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip hide_Tooltip");
				Pulse.ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip"))); 
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_Tooltip")); 
			}
		}
		
		/// <summary>
		/// Sends part_anim to the partAnimStates node, which is searched beneath Modes.
		/// </summary>
		public void partAnimStates_part_anim()
		{
			Log.Info("Sending event partAnimStates part_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_anim"))); 
		}
		
		public void partAnimStates_part_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event partAnimStates part_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_anim"))); 
			}
			else
			{
				_partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_anim")); 
			}
		}
		
		/// <summary>
		/// Sends part_empty to partAnimStates, the second of the two strings that node receives
		/// from this class.
		/// </summary>
		public void partAnimStates_part_empty()
		{
			Log.Info("Sending event partAnimStates part_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_empty"))); 
		}
		
		public void partAnimStates_part_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event partAnimStates part_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_empty"))); 
			}
			else
			{
				_partAnimStates.StateMachine.SendEvent(new ParamEvent<string>("part_empty")); 
			}
		}
		
		/// <summary>
		/// Sends dis to the panel button's state machine. arrowBtn_dis sends the same string to the
		/// arrow button, so the target node, not the string, decides which button reacts.
		/// </summary>
		public void panelBtn_dis()
		{
			Log.Info("Sending event panelBtn dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))); 
		}
		
		/// <summary>
		/// marshal defaults to true, so panelBtn_dis_Sync() with no argument goes through Marshal
		/// and logs.
		/// </summary>
		public void panelBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelBtn dis");
				Pulse.ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))); 
			}
			else
			{
				_panelBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); 
			}
		}
		
		/// <summary>
		/// Sends up to the panel button. arrowBtn_up sends the same string to the arrow button.
		/// </summary>
		public void panelBtn_up()
		{
			Log.Info("Sending event panelBtn up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))); 
		}
		
		public void panelBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelBtn up");
				Pulse.ContextMarshaller.Marshal(Game, () => _panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))); 
			}
			else
			{
				_panelBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); 
			}
		}
		
		/// <summary>
		/// panelStates events go to the node under panelBtn that holds both timer backgrounds, the
		/// text node and t1. This one sends challenge_static.
		/// </summary>
		public void panelStates_challenge_static()
		{
			Log.Info("Sending event panelStates challenge_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static"))); 
		}
		
		public void panelStates_challenge_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelStates challenge_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static"))); 
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static")); 
			}
		}
		
		/// <summary>
		/// Sends regular_anim to panelStates.
		/// </summary>
		public void panelStates_regular_anim()
		{
			Log.Info("Sending event panelStates regular_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_anim"))); 
		}
		
		public void panelStates_regular_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelStates regular_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_anim"))); 
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_anim")); 
			}
		}
		
		/// <summary>
		/// Sends challenge_regular to panelStates.
		/// </summary>
		public void panelStates_challenge_regular()
		{
			Log.Info("Sending event panelStates challenge_regular");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular"))); 
		}
		
		public void panelStates_challenge_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelStates challenge_regular");
				Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular"))); 
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_regular")); 
			}
		}
		
		/// <summary>
		/// Sends challenge_anim to panelStates.
		/// </summary>
		public void panelStates_challenge_anim()
		{
			Log.Info("Sending event panelStates challenge_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim"))); 
		}
		
		public void panelStates_challenge_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelStates challenge_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim"))); 
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_anim")); 
			}
		}

		/// <summary>
		/// Sends regular_challenge to panelStates. Despite sharing words with challenge_regular, it
		/// is a separate event.
		/// </summary>
		public void panelStates_regular_challenge()
		{
			Log.Info("Sending event panelStates regular_challenge");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge"))); 
		}
		
		public void panelStates_regular_challenge_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelStates regular_challenge");
				Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge"))); 
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_challenge")); 
			}
		}
		
		/// <summary>
		/// Sends regular_static to panelStates. That completes the six strings panelStates receives
		/// from this class: challenge_static, regular_anim, challenge_regular, challenge_anim,
		/// regular_challenge and regular_static.
		/// </summary>
		public void panelStates_regular_static()
		{
			Log.Info("Sending event panelStates regular_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_static"))); 
		}
		
		public void panelStates_regular_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelStates regular_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_static"))); 
			}
			else
			{
				_panelStates.StateMachine.SendEvent(new ParamEvent<string>("regular_static")); 
			}
		}
		
		/// <summary>
		/// timerBGStates and timerChallengeBGStates receive the same four strings: timer_hide,
		/// timer_static_hide, timer_show and timer_static. Each method targets one of the two
		/// nodes, so a call changes only the node named in it. This one sends timer_hide to
		/// timerBGStates.
		/// </summary>
		public void timerBGStates_timer_hide()
		{
			Log.Info("Sending event timerBGStates timer_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"))); 
		}
		
		public void timerBGStates_timer_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBGStates timer_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"))); 
			}
			else
			{
				_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")); 
			}
		}
		
		/// <summary>
		/// Sends timer_static_hide to timerBGStates.
		/// </summary>
		public void timerBGStates_timer_static_hide()
		{
			Log.Info("Sending event timerBGStates timer_static_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"))); 
		}
		
		public void timerBGStates_timer_static_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBGStates timer_static_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"))); 
			}
			else
			{
				_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")); 
			}
		}
		
		/// <summary>
		/// Sends timer_show to timerBGStates.
		/// </summary>
		public void timerBGStates_timer_show()
		{
			Log.Info("Sending event timerBGStates timer_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"))); 
		}
		
		public void timerBGStates_timer_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBGStates timer_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"))); 
			}
			else
			{
				_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")); 
			}
		}
		
		/// <summary>
		/// Sends timer_static to timerBGStates.
		/// </summary>
		public void timerBGStates_timer_static()
		{
			Log.Info("Sending event timerBGStates timer_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"))); 
		}
		
		public void timerBGStates_timer_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBGStates timer_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"))); 
			}
			else
			{
				_timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")); 
			}
		}
		
		/// <summary>
		/// Sends last_day_timer to the timerStates node under timerBGStates. The same string
		/// reaches the challenge timer's timerStates only through
		/// timerChallengeBGStatestimerStates_last_day_timer.
		/// </summary>
		public void timerBGStatestimerStates_last_day_timer()
		{
			Log.Info("Sending event timerBGStatestimerStates last_day_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"))); 
		}
		
		public void timerBGStatestimerStates_last_day_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBGStatestimerStates last_day_timer");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"))); 
			}
			else
			{
				_timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); 
			}
		}
		
		/// <summary>
		/// Sends default_timer to the timerStates node under timerBGStates.
		/// </summary>
		public void timerBGStatestimerStates_default_timer()
		{
			Log.Info("Sending event timerBGStatestimerStates default_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"))); 
		}
		
		public void timerBGStatestimerStates_default_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBGStatestimerStates default_timer");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"))); 
			}
			else
			{
				_timerBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")); 
			}
		}

		/// <summary>
		/// Sends timer_hide to timerChallengeBGStates, the node under BGChallenge, leaving
		/// timerBGStates untouched.
		/// </summary>
		public void timerChallengeBGStates_timer_hide()
		{
			Log.Info("Sending event timerChallengeBGStates timer_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"))); 
		}
		
		public void timerChallengeBGStates_timer_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerChallengeBGStates timer_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"))); 
			}
			else
			{
				_timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")); 
			}
		}
		
		/// <summary>
		/// Sends timer_static_hide to timerChallengeBGStates.
		/// </summary>
		public void timerChallengeBGStates_timer_static_hide()
		{
			Log.Info("Sending event timerChallengeBGStates timer_static_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"))); 
		}
		
		public void timerChallengeBGStates_timer_static_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerChallengeBGStates timer_static_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"))); 
			}
			else
			{
				_timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide")); 
			}
		}
		
		/// <summary>
		/// Sends timer_show to timerChallengeBGStates.
		/// </summary>
		public void timerChallengeBGStates_timer_show()
		{
			Log.Info("Sending event timerChallengeBGStates timer_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"))); 
		}
		
		public void timerChallengeBGStates_timer_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerChallengeBGStates timer_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"))); 
			}
			else
			{
				_timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show")); 
			}
		}
		
		/// <summary>
		/// Sends timer_static to timerChallengeBGStates.
		/// </summary>
		public void timerChallengeBGStates_timer_static()
		{
			Log.Info("Sending event timerChallengeBGStates timer_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"))); 
		}
		
		public void timerChallengeBGStates_timer_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerChallengeBGStates timer_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"))); 
			}
			else
			{
				_timerChallengeBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")); 
			}
		}
		
		/// <summary>
		/// Sends last_day_timer to the timerStates node found under timerChallengeBGStates.
		/// </summary>
		public void timerChallengeBGStatestimerStates_last_day_timer()
		{
			Log.Info("Sending event timerChallengeBGStatestimerStates last_day_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"))); 
		}
		
		public void timerChallengeBGStatestimerStates_last_day_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerChallengeBGStatestimerStates last_day_timer");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"))); 
			}
			else
			{
				_timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")); 
			}
		}
		
		/// <summary>
		/// Sends default_timer to the challenge timer's timerStates node.
		/// </summary>
		public void timerChallengeBGStatestimerStates_default_timer()
		{
			Log.Info("Sending event timerChallengeBGStatestimerStates default_timer");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"))); 
		}
		
		public void timerChallengeBGStatestimerStates_default_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerChallengeBGStatestimerStates default_timer");
				Pulse.ContextMarshaller.Marshal(Game, () => _timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"))); 
			}
			else
			{
				_timerChallengeBGStatestimerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")); 
			}
		}
		
		/// <summary>
		/// Sends up2 to the arrow button. up2 is a separate string from up, and only the arrow
		/// button receives it from this class.
		/// </summary>
		public void arrowBtn_up2()
		{
			Log.Info("Sending event arrowBtn up2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"))); 
		}
		
		public void arrowBtn_up2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up2");
				Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"))); 
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")); 
			}
		}
		
		/// <summary>
		/// Sends dis to the arrow button.
		/// </summary>
		public void arrowBtn_dis()
		{
			Log.Info("Sending event arrowBtn dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))); 
		}
		
		public void arrowBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn dis");
				Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"))); 
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")); 
			}
		}
		
		/// <summary>
		/// Sends up to the arrow button.
		/// </summary>
		public void arrowBtn_up()
		{
			Log.Info("Sending event arrowBtn up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))); 
		}
		
		public void arrowBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up");
				Pulse.ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))); 
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); 
			}
		}


		/// <summary>
		/// Runs when the panel button's Clicked fires, after being subscribed in
		/// InitializeComponent. The null check skips the call when panelBtnClicked has no
		/// subscribers, which would otherwise throw NullReferenceException. Because the method is
		/// virtual, a subclass can replace or extend the forwarding.
		/// </summary>
		protected virtual void OnpanelBtnClicked()
		{
			Log.Info("panelBtnClicked");
			if(panelBtnClicked != null)
			{
				panelBtnClicked();
			}
		}
		/// <summary>
		/// Same forwarding for the arrow button: it logs, then raises arrowBtnClicked if anyone
		/// subscribed.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			if(arrowBtnClicked != null)
			{
				arrowBtnClicked();
			}
		}

		/// <summary>
		/// Unsubscribes both handlers before base disposal so the buttons' Clicked delegates no
		/// longer hold references to this view. The null checks cover fields left unset when
		/// InitializeComponent stopped early. For example, a missing panelStates leaves _panelBtn
		/// set but _arrowBtn null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_panelBtn != null) _panelBtn.Clicked -= OnpanelBtnClicked;
			if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
			base.Dispose(disposing);
		}

	}
}
