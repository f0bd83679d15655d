/*
 * Wraps a loaded scene node tree for a board-game panel. The constructor adopts the given root as
 * a child and looks up eleven named descendants, throwing ViewVerificationException if any one is
 * absent. Each public method sends one fixed string event to the state machine of one of those
 * descendants. Every event comes in two forms: one queued through Game.MarshalAsync, and a _Sync
 * form that either goes through Game.Marshal or sends directly. Clicks on the two buttons are
 * re-raised as the playBtnClicked and arrowBtnClicked events, and Dispose detaches those
 * forwarding handlers, so the fields are usable only after construction succeeds.
 */
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	/// <summary>
	/// A typed view over a node tree built elsewhere: it owns no layout of its own and reaches the
	/// real nodes through fields resolved once in InitializeComponent.
	/// </summary>
	public class BoardGame_panelViewBase : Node
	{
		/// <summary>
		/// One logger is shared by all instances, since it is static and named by a fixed string
		/// rather than per object.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("BoardGame_panelViewBase");

		// Root node
		protected Node _root;

		// Fields
		protected Node _modes;
		/// <summary>
		/// Found by searching under _modes, not under the root, so a node named Panel elsewhere in
		/// the tree is not picked up unless it sits beneath Modes.
		/// </summary>
		protected Node _panel;
		/// <summary>
		/// Searched under _panel, as are _playBtn, _pbarController and _timerStates.
		/// </summary>
		protected Node _particles;
		protected ButtonNode _playBtn;
		/// <summary>
		/// A grouping node whose state machine shows or hides the bar; the bar itself is found
		/// beneath it in _boardGame_pbar.
		/// </summary>
		protected Node _pbarController;
		protected ProgressBarNode _boardGame_pbar;
		/// <summary>
		/// Its state machine switches between the default_timer and last_day_timer states, while
		/// _timer below it holds the text node.
		/// </summary>
		protected Node _timerStates;
		protected BitmapTextNode _timer;
		/// <summary>
		/// Searched under _modes rather than _panel, so tooltip states are driven independently of
		/// the Panel state machine.
		/// </summary>
		protected Node _tooltip;
		protected BitmapTextNode _tooltipTimerTxt;
		/// <summary>
		/// Also found directly under _modes, beside _panel rather than inside it.
		/// </summary>
		protected ButtonNode _arrowBtn;

		#region Properties

		/// <summary>
		/// The property getters only return the fields; they are non-null once the constructor has
		/// returned, because InitializeComponent throws on the first lookup that fails.
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node Modes
		{
			get { return _modes; }
		}

		public Node Panel
		{
			get { return _panel; }
		}

		public Node Particles
		{
			get { return _particles; }
		}

		public ButtonNode PlayBtn
		{
			get { return _playBtn; }
		}

		public Node PbarController
		{
			get { return _pbarController; }
		}

		public ProgressBarNode BoardGame_pbar
		{
			get { return _boardGame_pbar; }
		}

		public Node TimerStates
		{
			get { return _timerStates; }
		}

		public BitmapTextNode Timer
		{
			get { return _timer; }
		}

		public Node Tooltip
		{
			get { return _tooltip; }
		}

		public BitmapTextNode TooltipTimerTxt
		{
			get { return _tooltipTimerTxt; }
		}

		public ButtonNode ArrowBtn
		{
			get { return _arrowBtn; }
		}

		#endregion

		// Events
		public event Action playBtnClicked;
		/// <summary>
		/// Parameterless events raised only from OnplayBtnClicked and OnarrowBtnClicked, which are
		/// attached to the buttons' Clicked events in InitializeComponent.
		/// </summary>
		public event Action arrowBtnClicked;

		/// <summary>
		/// The base node is built with the root's Game and ContentManager, so a null root fails
		/// with NullReferenceException before anything is added.
		/// </summary>
		public BoardGame_panelViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Copying the root's bounds makes this wrapper cover the same area as the tree it
			// wraps.
			BoundingRect = root.BoundingRect;

			// The root is attached before the lookups run, so it is already a child even if
			// InitializeComponent then throws.
			AddChild(root);
			// Field lookup and click wiring happen here in the constructor, not in OnInitialize,
			// so they are done before any caller can use the view.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line; initialization behaviour is left entirely to the base class.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize ();
		}

		/// <summary>
		/// Likewise only traces; click handlers are removed in Dispose, not here.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Resolves the fields in dependency order, with each search starting from an already found
		/// parent. The hierarchy is Modes, then Panel with particles, playBtn, pbarController
		/// (holding boardGame_pbar) and timerStates (holding timer), then tooltip (holding
		/// tooltipTimerTxt) and arrowBtn under Modes. The first missing name throws
		/// ViewVerificationException and leaves the later fields null. Click handlers are attached
		/// only after every lookup succeeds.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			//Initialize fields
			_root = root;

			#region Nodes

			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

			_panel = _modes.BfSearch<Node>("Panel");
			if (_panel == null) throw new ViewVerificationException("Can not find field _panel");

			_particles = _panel.BfSearch<Node>("particles");
			if (_particles == null) throw new ViewVerificationException("Can not find field _particles");

			_playBtn = _panel.BfSearch<ButtonNode>("playBtn");
			if (_playBtn == null) throw new ViewVerificationException("Can not find field _playBtn");

			_pbarController = _panel.BfSearch<Node>("pbarController");
			if (_pbarController == null) throw new ViewVerificationException("Can not find field _pbarController");

			_boardGame_pbar = _pbarController.BfSearch<ProgressBarNode>("boardGame_pbar");
			if (_boardGame_pbar == null) throw new ViewVerificationException("Can not find field _boardGame_pbar");

			_timerStates = _panel.BfSearch<Node>("timerStates");
			if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");

			_timer = _timerStates.BfSearch<BitmapTextNode>("timer");
			if (_timer == null) throw new ViewVerificationException("Can not find field _timer");

			_tooltip = _modes.BfSearch<Node>("tooltip");
			if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");

			_tooltipTimerTxt = _tooltip.BfSearch<BitmapTextNode>("tooltipTimerTxt");
			if (_tooltipTimerTxt == null) throw new ViewVerificationException("Can not find field _tooltipTimerTxt");

			_arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
			if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");

			#endregion

			//Add event broadcasters
			_playBtn.Clicked += OnplayBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;

		}

		#region Public functions

		/// <summary>
		/// The lambda reads the _modes field when it runs, not when it is queued, and the event
		/// name must match one defined on that node's state machine.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			// Nothing is returned or awaited here, so the caller cannot tell from this method when
			// the state change has happened.
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal true the send goes through Game.Marshal instead of MarshalAsync; with false
		/// it runs directly on the calling thread and skips the log line.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// This direct path bypasses Game entirely, so it is meant for callers already in
				// the context the state machine expects.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// Same pattern as Modes_hide, differing only in the event string sent to the Modes state
		/// machine.
		/// </summary>
		public void Modes_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_bonus");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
		}

		public void Modes_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			}
		}

		/// <summary>
		/// The Modes events target only _modes; the shown code sends nothing to its children, such
		/// as _tooltip or _arrowBtn, when these are called.
		/// </summary>
		public void Modes_minimize()
		{
			Log.Info("Sending event Modes minimize");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
		}

		public void Modes_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			}
		}

		/// <summary>
		/// A transition-named event; whether it applies from the current Modes state depends on the
		/// state machine definition, not on this method.
		/// </summary>
		public void Modes_minimize_to_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_to_minimize_bonus");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
		}

		public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_to_minimize_bonus");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
			}
		}

		/// <summary>
		/// Maximize and minimize are separate events with their own bonus variants, so callers
		/// choose the exact target state rather than toggling.
		/// </summary>
		public void Modes_maximize()
		{
			Log.Info("Sending event Modes maximize");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
		}

		public void Modes_maximize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
			}
		}

		public void Modes_maximize_bonus()
		{
			Log.Info("Sending event Modes maximize_bonus");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
		}

		public void Modes_maximize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize_bonus");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			}
		}

		public void Modes_minimize_bonus_to_minimize()
		{
			Log.Info("Sending event Modes minimize_bonus_to_minimize");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
		}

		public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus_to_minimize");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
			}
		}

		/// <summary>
		/// Sends default to the Modes state machine; particles and timerStates have their own
		/// default events sent by separate methods.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		/// <summary>
		/// The string dis is also sent to _arrowBtn by arrowBtn_dis; each node's own state machine
		/// decides what it means.
		/// </summary>
		public void Panel_dis()
		{
			Log.Info("Sending event Panel dis");
			Game.MarshalAsync(() => _panel.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void Panel_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Panel dis");
				Game.Marshal(() => _panel.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_panel.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The counterpart event to dis for the Panel state machine.
		/// </summary>
		public void Panel_normal()
		{
			Log.Info("Sending event Panel normal");
			Game.MarshalAsync(() => _panel.StateMachine.SendEvent(new ParamEvent<string>("normal")));
		}

		public void Panel_normal_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Panel normal");
				Game.Marshal(() => _panel.StateMachine.SendEvent(new ParamEvent<string>("normal")));
			}
			else
			{
				_panel.StateMachine.SendEvent(new ParamEvent<string>("normal"));
			}
		}

		/// <summary>
		/// Targets the _particles node found under _panel, so it is independent of the Panel state
		/// events above.
		/// </summary>
		public void particles_particles_show()
		{
			Log.Info("Sending event particles particles_show");
			Game.MarshalAsync(() => _particles.StateMachine.SendEvent(new ParamEvent<string>("particles_show")));
		}

		public void particles_particles_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event particles particles_show");
				Game.Marshal(() => _particles.StateMachine.SendEvent(new ParamEvent<string>("particles_show")));
			}
			else
			{
				_particles.StateMachine.SendEvent(new ParamEvent<string>("particles_show"));
			}
		}

		public void particles_particles_default()
		{
			Log.Info("Sending event particles particles_default");
			Game.MarshalAsync(() => _particles.StateMachine.SendEvent(new ParamEvent<string>("particles_default")));
		}

		public void particles_particles_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event particles particles_default");
				Game.Marshal(() => _particles.StateMachine.SendEvent(new ParamEvent<string>("particles_default")));
			}
			else
			{
				_particles.StateMachine.SendEvent(new ParamEvent<string>("particles_default"));
			}
		}

		/// <summary>
		/// The string up is also used by arrowBtn_up, but here it goes only to the playBtn state
		/// machine.
		/// </summary>
		public void playBtn_up()
		{
			Log.Info("Sending event playBtn up");
			Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void playBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playBtn up");
				Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Sends empty to the play button; tooltip_tooltip_empty sends a differently named event to
		/// the tooltip.
		/// </summary>
		public void playBtn_empty()
		{
			Log.Info("Sending event playBtn empty");
			Game.MarshalAsync(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void playBtn_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event playBtn empty");
				Game.Marshal(() => _playBtn.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_playBtn.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}

		/// <summary>
		/// Acts on the controller node, not on _boardGame_pbar; the bar's value is not touched by
		/// any method here.
		/// </summary>
		public void pbarController_pbarController_hide()
		{
			Log.Info("Sending event pbarController pbarController_hide");
			Game.MarshalAsync(() => _pbarController.StateMachine.SendEvent(new ParamEvent<string>("pbarController_hide")));
		}

		public void pbarController_pbarController_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pbarController pbarController_hide");
				Game.Marshal(() => _pbarController.StateMachine.SendEvent(new ParamEvent<string>("pbarController_hide")));
			}
			else
			{
				_pbarController.StateMachine.SendEvent(new ParamEvent<string>("pbarController_hide"));
			}
		}

		/// <summary>
		/// The show counterpart of pbarController_pbarController_hide, sent to the same controller
		/// state machine.
		/// </summary>
		public void pbarController_pbarController_show()
		{
			Log.Info("Sending event pbarController pbarController_show");
			Game.MarshalAsync(() => _pbarController.StateMachine.SendEvent(new ParamEvent<string>("pbarController_show")));
		}

		public void pbarController_pbarController_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event pbarController pbarController_show");
				Game.Marshal(() => _pbarController.StateMachine.SendEvent(new ParamEvent<string>("pbarController_show")));
			}
			else
			{
				_pbarController.StateMachine.SendEvent(new ParamEvent<string>("pbarController_show"));
			}
		}

		/// <summary>
		/// Switches only the timerStates state machine; the digits shown in _timer are not set by
		/// this class.
		/// </summary>
		public void timerStates_last_day_timer()
		{
			Log.Info("Sending event timerStates last_day_timer");
			Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
		}

		public void timerStates_last_day_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates last_day_timer");
				Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
			}
		}

		/// <summary>
		/// Returns timerStates to its other named state through the same state machine.
		/// </summary>
		public void timerStates_default_timer()
		{
			Log.Info("Sending event timerStates default_timer");
			Game.MarshalAsync(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
		}

		public void timerStates_default_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates default_timer");
				Game.Marshal(() => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
			}
		}

		/// <summary>
		/// All tooltip events go to the single _tooltip state machine, so showing one message and
		/// hiding another are two separate calls.
		/// </summary>
		public void tooltip_tooltip_goodLuckHide()
		{
			Log.Info("Sending event tooltip tooltip_goodLuckHide");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
		}

		public void tooltip_tooltip_goodLuckHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_goodLuckHide");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide"));
			}
		}

		public void tooltip_tooltip_goodLuckShow()
		{
			Log.Info("Sending event tooltip tooltip_goodLuckShow");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
		}

		public void tooltip_tooltip_goodLuckShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_goodLuckShow");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow"));
			}
		}

		/// <summary>
		/// The hide counterpart of tooltip_tooltip_spinWinShow.
		/// </summary>
		public void tooltip_tooltip_spinWinHide()
		{
			Log.Info("Sending event tooltip tooltip_spinWinHide");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinWinHide")));
		}

		public void tooltip_tooltip_spinWinHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_spinWinHide");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinWinHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinWinHide"));
			}
		}

		public void tooltip_tooltip_betHigherShow()
		{
			Log.Info("Sending event tooltip tooltip_betHigherShow");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow")));
		}

		public void tooltip_tooltip_betHigherShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_betHigherShow");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherShow"));
			}
		}

		/// <summary>
		/// Like every other tooltip show method, this leaves _tooltipTimerTxt unchanged; its text
		/// is set elsewhere.
		/// </summary>
		public void tooltip_tooltip_spinWinShow()
		{
			Log.Info("Sending event tooltip tooltip_spinWinShow");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinWinShow")));
		}

		public void tooltip_tooltip_spinWinShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_spinWinShow");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinWinShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinWinShow"));
			}
		}

		public void tooltip_tooltip_raiseBetHide()
		{
			Log.Info("Sending event tooltip tooltip_raiseBetHide");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetHide")));
		}

		public void tooltip_tooltip_raiseBetHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_raiseBetHide");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetHide"));
			}
		}

		public void tooltip_tooltip_takeTurnHide()
		{
			Log.Info("Sending event tooltip tooltip_takeTurnHide");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnHide")));
		}

		public void tooltip_tooltip_takeTurnHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_takeTurnHide");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnHide"));
			}
		}

		public void tooltip_tooltip_betHigherHide()
		{
			Log.Info("Sending event tooltip tooltip_betHigherHide");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide")));
		}

		public void tooltip_tooltip_betHigherHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_betHigherHide");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_betHigherHide"));
			}
		}

		public void tooltip_tooltip_takeTurnShow()
		{
			Log.Info("Sending event tooltip tooltip_takeTurnShow");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnShow")));
		}

		public void tooltip_tooltip_takeTurnShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_takeTurnShow");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_takeTurnShow"));
			}
		}

		/// <summary>
		/// Paired with tooltip_tooltip_adventureEndsHide further down.
		/// </summary>
		public void tooltip_tooltip_adventureEndsShow()
		{
			Log.Info("Sending event tooltip tooltip_adventureEndsShow");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_adventureEndsShow")));
		}

		public void tooltip_tooltip_adventureEndsShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_adventureEndsShow");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_adventureEndsShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_adventureEndsShow"));
			}
		}

		public void tooltip_tooltip_raiseBetShow()
		{
			Log.Info("Sending event tooltip tooltip_raiseBetShow");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetShow")));
		}

		public void tooltip_tooltip_raiseBetShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_raiseBetShow");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetShow"));
			}
		}

		public void tooltip_tooltip_adventureEndsHide()
		{
			Log.Info("Sending event tooltip tooltip_adventureEndsHide");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_adventureEndsHide")));
		}

		public void tooltip_tooltip_adventureEndsHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_adventureEndsHide");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_adventureEndsHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_adventureEndsHide"));
			}
		}

		/// <summary>
		/// Sends tooltip_empty, distinct from any of the named show or hide events.
		/// </summary>
		public void tooltip_tooltip_empty()
		{
			Log.Info("Sending event tooltip tooltip_empty");
			Game.MarshalAsync(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		}

		public void tooltip_tooltip_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_empty");
				Game.Marshal(() => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
			}
		}

		/// <summary>
		/// up2 and up are different events on the arrow button's state machine, each sent by its
		/// own pair of methods.
		/// </summary>
		public void arrowBtn_up2()
		{
			Log.Info("Sending event arrowBtn up2");
			Game.MarshalAsync(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}

		public void arrowBtn_up2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up2");
				Game.Marshal(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}

		/// <summary>
		/// Sends dis to the arrow button only; Panel_dis drives the panel separately.
		/// </summary>
		public void arrowBtn_dis()
		{
			Log.Info("Sending event arrowBtn dis");
			Game.MarshalAsync(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void arrowBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn dis");
				Game.Marshal(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// The last event pair; the play button has its own up event in playBtn_up.
		/// </summary>
		public void arrowBtn_up()
		{
			Log.Info("Sending event arrowBtn up");
			Game.MarshalAsync(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void arrowBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up");
				Game.Marshal(() => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		#endregion

		// Call events observers
		protected virtual void OnplayBtnClicked()
		{
			// Logging happens even when no one has subscribed to playBtnClicked.
			Log.Info("playBtnClicked");
			// The null check keeps a click with no subscribers from throwing.
			if (playBtnClicked != null)
			{
				playBtnClicked();
			}
		}

		/// <summary>
		/// Virtual like OnplayBtnClicked, so an override that skips the base call stops
		/// arrowBtnClicked from being raised.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			if (arrowBtnClicked != null)
			{
				arrowBtnClicked();
			}
		}

		#region IDisposable Implementation
		/// <summary>
		/// The null checks cover a wrapper whose InitializeComponent threw partway, which leaves
		/// the button fields null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// Unsubscribe from events
			if (_playBtn != null) _playBtn.Clicked -= OnplayBtnClicked;
			// Handlers are detached before base.Dispose, so a click arriving during base disposal
			// is no longer forwarded through this object.
			if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;

			// Base disposal runs last, after the forwarding handlers are gone.
			base.Dispose(disposing);
		}
		#endregion
	}
}
