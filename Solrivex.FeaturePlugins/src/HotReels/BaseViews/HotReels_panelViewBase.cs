/*
 * Wraps a scene subtree that was built elsewhere and gives it a typed API. The constructor adopts
 * the given root as a child, copies its bounding rect, and looks up named descendants by
 * breadth-first search. Each lookup starts from a node that was found earlier, and the first
 * missing name throws ViewVerificationException. The found nodes are exposed as read-only
 * properties. Paired methods send fixed string events to one node's StateMachine, either queued
 * through ContextMarshaller.MarshalAsync or sent through Marshal or directly. Three button Clicked
 * events are relayed as C# events, and Dispose detaches those handlers.
 */
using System;
using System.Numerics;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews
{
	/// <summary>
	/// Base view meant for subclassing: the click handlers are protected virtual, and the node
	/// fields are protected, so a derived view can reach the same nodes the public properties
	/// return.
	/// </summary>
	public class HotReels_panelViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Holds the node passed to the constructor; every other lookup starts from it, directly or
		/// through a node found below it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Searched from _root; _panel and _arrowBtn are searched only inside this node, so a
		/// same-named node elsewhere under _root is not picked up.
		/// </summary>
		protected Pulse.Scene.Node _modes;
		/// <summary>
		/// Scope for most lookups in InitializeComponent; a name that exists only outside this
		/// subtree will not be found and makes construction throw.
		/// </summary>
		protected Pulse.Scene.Node _panel;
		protected Pulse.Scene.Node _progressSparkles;
		/// <summary>
		/// The three indicators and the three fills are looked up independently; nothing in this
		/// class ties an indicator index to a fill index.
		/// </summary>
		protected Pulse.Scene.ColorCorrectionNode _levelIndicator_2;
		protected Pulse.Scene.ColorCorrectionNode _levelIndicator_1;
		protected Pulse.Scene.ColorCorrectionNode _levelIndicator_0;
		/// <summary>
		/// Scope for the _collectBtn and _timerTxt lookups, which therefore must live under this
		/// node and not merely under _panel.
		/// </summary>
		protected Pulse.Scene.Node _timerBtnController;
		protected Pulse.Scene.ButtonNode _collectBtn;
		protected Pulse.Scene.BitmapTextNode _timerTxt;
		protected Pulse.Scene.ButtonNode _infoBtn;
		/// <summary>
		/// Scope for the _fsTxtTooltip lookup.
		/// </summary>
		protected Pulse.Scene.Node _tooltip;
		protected Pulse.Scene.BitmapTextNode _fsTxtTooltip;
		protected Pulse.Scene.BitmapTextNode _roundTxt;
		protected Pulse.Scene.BitmapTextNode _fsTxt;
		protected Pulse.Scene.ProgressBarNode _fill_2;
		protected Pulse.Scene.ProgressBarNode _fill_1;
		protected Pulse.Scene.ProgressBarNode _fill_0;
		protected Pulse.Scene.ButtonNode _arrowBtn;

		/// <summary>
		/// These getters return the fields set once in InitializeComponent; after the constructor
		/// returns normally, none of them is null, because any failed lookup throws first.
		/// </summary>
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Modes { get { return _modes; } }
		public Pulse.Scene.Node Panel { get { return _panel; } }
		public Pulse.Scene.Node ProgressSparkles { get { return _progressSparkles; } }
		public Pulse.Scene.ColorCorrectionNode LevelIndicator_2 { get { return _levelIndicator_2; } }
		public Pulse.Scene.ColorCorrectionNode LevelIndicator_1 { get { return _levelIndicator_1; } }
		public Pulse.Scene.ColorCorrectionNode LevelIndicator_0 { get { return _levelIndicator_0; } }
		public Pulse.Scene.Node TimerBtnController { get { return _timerBtnController; } }
		public Pulse.Scene.ButtonNode CollectBtn { get { return _collectBtn; } }
		public Pulse.Scene.BitmapTextNode TimerTxt { get { return _timerTxt; } }
		public Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }
		public Pulse.Scene.Node Tooltip { get { return _tooltip; } }
		public Pulse.Scene.BitmapTextNode FsTxtTooltip { get { return _fsTxtTooltip; } }
		public Pulse.Scene.BitmapTextNode RoundTxt { get { return _roundTxt; } }
		public Pulse.Scene.BitmapTextNode FsTxt { get { return _fsTxt; } }
		public Pulse.Scene.ProgressBarNode Fill_2 { get { return _fill_2; } }
		public Pulse.Scene.ProgressBarNode Fill_1 { get { return _fill_1; } }
		public Pulse.Scene.ProgressBarNode Fill_0 { get { return _fill_0; } }
		public Pulse.Scene.ButtonNode ArrowBtn { get { return _arrowBtn; } }

        //Events
					public event System.Action collectBtnClicked;
			/// <summary>
			/// Like collectBtnClicked and arrowBtnClicked, this is raised only by its protected
			/// handler after the matching ButtonNode fires Clicked; subscribers get no arguments.
			/// </summary>
			public event System.Action infoBtnClicked;
			public event System.Action arrowBtnClicked;

        /// <summary>
        /// Static logger shared by every instance of this view; the Sync methods skip it when
        /// called with marshal set to false.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReels_panelViewBase");

		/// <summary>
		/// Order matters here: the base node takes Game and ContentManager from root, the bounds
		/// are copied, root is attached, and only then are children resolved. If a lookup fails,
		/// root is already a child of this node, but the exception leaves the constructor, so the
		/// caller never receives the instance.
		/// </summary>
		public HotReels_panelViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Takes the root's bounding rect at construction time, so this wrapper reports the
			// same area as the content it hosts.
			BoundingRect = root.BoundingRect;
			// Attaching root makes the wrapped tree part of this node's subtree, which is what
			// lets the wrapper be placed in a scene in place of the raw root.
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line before delegating to the base, so a subclass can override it and
		/// still get base initialization by calling base.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: logs and delegates. Click handlers are not detached here; that
		/// happens in Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Resolves nodes strictly top-down: _modes before _panel, _panel before its children,
		/// _timerBtnController before _collectBtn and _timerTxt, and _tooltip before _fsTxtTooltip.
		/// It stops at the first null result, so later fields stay null. For example, if "tooltip"
		/// is absent, "fsTxtTooltip" is never searched and neither is anything after it. Click
		/// handlers are attached only after every lookup succeeds, so a failed build leaves no
		/// subscriptions behind.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if(_modes == null)
			{
				throw new ViewVerificationException("Can not find field _modes");
			}
			_panel = _modes.BfSearch<Pulse.Scene.Node>("Panel");
			if(_panel == null)
			{
				throw new ViewVerificationException("Can not find field _panel");
			}
			_progressSparkles = _panel.BfSearch<Pulse.Scene.Node>("progressSparkles");
			if(_progressSparkles == null)
			{
				throw new ViewVerificationException("Can not find field _progressSparkles");
			}
			_levelIndicator_2 = _panel.BfSearch<Pulse.Scene.ColorCorrectionNode>("levelIndicator_2");
			if(_levelIndicator_2 == null)
			{
				throw new ViewVerificationException("Can not find field _levelIndicator_2");
			}
			_levelIndicator_1 = _panel.BfSearch<Pulse.Scene.ColorCorrectionNode>("levelIndicator_1");
			if(_levelIndicator_1 == null)
			{
				throw new ViewVerificationException("Can not find field _levelIndicator_1");
			}
			_levelIndicator_0 = _panel.BfSearch<Pulse.Scene.ColorCorrectionNode>("levelIndicator_0");
			if(_levelIndicator_0 == null)
			{
				throw new ViewVerificationException("Can not find field _levelIndicator_0");
			}
			_timerBtnController = _panel.BfSearch<Pulse.Scene.Node>("timerBtnController");
			if(_timerBtnController == null)
			{
				throw new ViewVerificationException("Can not find field _timerBtnController");
			}
			_collectBtn = _timerBtnController.BfSearch<Pulse.Scene.ButtonNode>("collectBtn");
			if(_collectBtn == null)
			{
				throw new ViewVerificationException("Can not find field _collectBtn");
			}
			_timerTxt = _timerBtnController.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt");
			if(_timerTxt == null)
			{
				throw new ViewVerificationException("Can not find field _timerTxt");
			}
			_infoBtn = _panel.BfSearch<Pulse.Scene.ButtonNode>("infoBtn");
			if(_infoBtn == null)
			{
				throw new ViewVerificationException("Can not find field _infoBtn");
			}
			_tooltip = _panel.BfSearch<Pulse.Scene.Node>("tooltip");
			if(_tooltip == null)
			{
				throw new ViewVerificationException("Can not find field _tooltip");
			}
			_fsTxtTooltip = _tooltip.BfSearch<Pulse.Scene.BitmapTextNode>("fsTxtTooltip");
			if(_fsTxtTooltip == null)
			{
				throw new ViewVerificationException("Can not find field _fsTxtTooltip");
			}
			_roundTxt = _panel.BfSearch<Pulse.Scene.BitmapTextNode>("roundTxt");
			if(_roundTxt == null)
			{
				throw new ViewVerificationException("Can not find field _roundTxt");
			}
			_fsTxt = _panel.BfSearch<Pulse.Scene.BitmapTextNode>("fsTxt");
			if(_fsTxt == null)
			{
				throw new ViewVerificationException("Can not find field _fsTxt");
			}
			_fill_2 = _panel.BfSearch<Pulse.Scene.ProgressBarNode>("fill_2");
			if(_fill_2 == null)
			{
				throw new ViewVerificationException("Can not find field _fill_2");
			}
			_fill_1 = _panel.BfSearch<Pulse.Scene.ProgressBarNode>("fill_1");
			if(_fill_1 == null)
			{
				throw new ViewVerificationException("Can not find field _fill_1");
			}
			_fill_0 = _panel.BfSearch<Pulse.Scene.ProgressBarNode>("fill_0");
			if(_fill_0 == null)
			{
				throw new ViewVerificationException("Can not find field _fill_0");
			}
			_arrowBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("arrowBtn");
			if(_arrowBtn == null)
			{
				throw new ViewVerificationException("Can not find field _arrowBtn");
			}
			_collectBtn.Clicked += OncollectBtnClicked;
			_infoBtn.Clicked += OninfoBtnClicked;
			_arrowBtn.Clicked += OnarrowBtnClicked;
		}

		/// <summary>
		/// Fire-and-forget form: logs, then queues the send on the Game context and returns without
		/// waiting. The lambda captures this, so _modes is read when the queued work runs, not when
		/// the call is made.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			// The event payload is the exact string "hide"; whatever the StateMachine does with it
			// is decided by the node's own setup, not here.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// With marshal true (the default), the send goes through ContextMarshaller.Marshal instead
		/// of MarshalAsync. With false, the marshaller is bypassed and nothing is logged, so the
		/// event is sent on whichever thread makes the call.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				// Direct path, used when the caller passes false; it produces no log entry, unlike
				// both marshalled paths.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// The _bonus variants send different strings from plain minimize and maximize, so they
		/// reach the same StateMachine as distinct events rather than as aliases.
		/// </summary>
		public void Modes_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
		}

		public void Modes_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			}
		}

		/// <summary>
		/// Same three-way pattern as Modes_hide with the string "minimize"; every Modes_* method
		/// targets only _modes, never _panel below it.
		/// </summary>
		public void Modes_minimize()
		{
			Log.Info("Sending event Modes minimize");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
		}

		public void Modes_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			}
		}

		/// <summary>
		/// Sends "maximize" to _modes; the Sync form below follows the same marshal rules as
		/// Modes_hide_Sync.
		/// </summary>
		public void Modes_maximize()
		{
			Log.Info("Sending event Modes maximize");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
		}

		public void Modes_maximize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
			}
		}

		public void Modes_maximize_bonus()
		{
			Log.Info("Sending event Modes maximize_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
		}

		public void Modes_maximize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize_bonus");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			}
		}

		/// <summary>
		/// Sends "default" to _modes; no method here reads back which state the machine is in
		/// afterwards.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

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
		/// Sends "dis" to _panel's own StateMachine. arrowBtn_dis sends the same string to a
		/// different node, so the two calls do not affect each other's machine.
		/// </summary>
		public void Panel_dis()
		{
			Log.Info("Sending event Panel dis");
			ContextMarshaller.MarshalAsync(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void Panel_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Panel dis");
				ContextMarshaller.Marshal(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_panel.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		/// <summary>
		/// Sends "normal" to _panel, paired by name with Panel_dis; nothing here enforces
		/// alternating the two.
		/// </summary>
		public void Panel_normal()
		{
			Log.Info("Sending event Panel normal");
			ContextMarshaller.MarshalAsync(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("normal")));
		}

		public void Panel_normal_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Panel normal");
				ContextMarshaller.Marshal(Game, () => _panel.StateMachine.SendEvent(new ParamEvent<string>("normal")));
			}
			else
			{
				_panel.StateMachine.SendEvent(new ParamEvent<string>("normal"));
			}
		}

		/// <summary>
		/// The method name repeats the node name because the event string itself,
		/// "progressSparkles_anim", starts with it.
		/// </summary>
		public void progressSparkles_progressSparkles_anim()
		{
			Log.Info("Sending event progressSparkles progressSparkles_anim");
			ContextMarshaller.MarshalAsync(Game, () => _progressSparkles.StateMachine.SendEvent(new ParamEvent<string>("progressSparkles_anim")));
		}

		public void progressSparkles_progressSparkles_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progressSparkles progressSparkles_anim");
				ContextMarshaller.Marshal(Game, () => _progressSparkles.StateMachine.SendEvent(new ParamEvent<string>("progressSparkles_anim")));
			}
			else
			{
				_progressSparkles.StateMachine.SendEvent(new ParamEvent<string>("progressSparkles_anim"));
			}
		}

		/// <summary>
		/// Sends "progressSparkles_default" to the same node as the _anim method above.
		/// </summary>
		public void progressSparkles_progressSparkles_default()
		{
			Log.Info("Sending event progressSparkles progressSparkles_default");
			ContextMarshaller.MarshalAsync(Game, () => _progressSparkles.StateMachine.SendEvent(new ParamEvent<string>("progressSparkles_default")));
		}

		public void progressSparkles_progressSparkles_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event progressSparkles progressSparkles_default");
				ContextMarshaller.Marshal(Game, () => _progressSparkles.StateMachine.SendEvent(new ParamEvent<string>("progressSparkles_default")));
			}
			else
			{
				_progressSparkles.StateMachine.SendEvent(new ParamEvent<string>("progressSparkles_default"));
			}
		}

		/// <summary>
		/// All three indicators receive identical strings, "levelIndicator_on" and
		/// "levelIndicator_off". Which one reacts is chosen only by the receiving node: this method
		/// reaches _levelIndicator_2 alone, and _1 and _0 are untouched.
		/// </summary>
		public void levelIndicator_2_levelIndicator_on()
		{
			Log.Info("Sending event levelIndicator_2 levelIndicator_on");
			ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
		}

		public void levelIndicator_2_levelIndicator_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event levelIndicator_2 levelIndicator_on");
				ContextMarshaller.Marshal(Game, () => _levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
			}
			else
			{
				_levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on"));
			}
		}

		public void levelIndicator_2_levelIndicator_off()
		{
			Log.Info("Sending event levelIndicator_2 levelIndicator_off");
			ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
		}

		public void levelIndicator_2_levelIndicator_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event levelIndicator_2 levelIndicator_off");
				ContextMarshaller.Marshal(Game, () => _levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
			}
			else
			{
				_levelIndicator_2.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off"));
			}
		}

		/// <summary>
		/// Same "levelIndicator_on" string, sent to _levelIndicator_1 only.
		/// </summary>
		public void levelIndicator_1_levelIndicator_on()
		{
			Log.Info("Sending event levelIndicator_1 levelIndicator_on");
			ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
		}

		public void levelIndicator_1_levelIndicator_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event levelIndicator_1 levelIndicator_on");
				ContextMarshaller.Marshal(Game, () => _levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
			}
			else
			{
				_levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on"));
			}
		}

		public void levelIndicator_1_levelIndicator_off()
		{
			Log.Info("Sending event levelIndicator_1 levelIndicator_off");
			ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
		}

		public void levelIndicator_1_levelIndicator_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event levelIndicator_1 levelIndicator_off");
				ContextMarshaller.Marshal(Game, () => _levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
			}
			else
			{
				_levelIndicator_1.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off"));
			}
		}

		/// <summary>
		/// Same "levelIndicator_on" string, sent to _levelIndicator_0 only. Lighting several
		/// indicators means calling each method separately.
		/// </summary>
		public void levelIndicator_0_levelIndicator_on()
		{
			Log.Info("Sending event levelIndicator_0 levelIndicator_on");
			ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
		}

		public void levelIndicator_0_levelIndicator_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event levelIndicator_0 levelIndicator_on");
				ContextMarshaller.Marshal(Game, () => _levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on")));
			}
			else
			{
				_levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_on"));
			}
		}

		public void levelIndicator_0_levelIndicator_off()
		{
			Log.Info("Sending event levelIndicator_0 levelIndicator_off");
			ContextMarshaller.MarshalAsync(Game, () => _levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
		}

		public void levelIndicator_0_levelIndicator_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event levelIndicator_0 levelIndicator_off");
				ContextMarshaller.Marshal(Game, () => _levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off")));
			}
			else
			{
				_levelIndicator_0.StateMachine.SendEvent(new ParamEvent<string>("levelIndicator_off"));
			}
		}

		/// <summary>
		/// The timerBtnController methods all address the parent of _collectBtn and _timerTxt, not
		/// those nodes themselves.
		/// </summary>
		public void timerBtnController_button_static()
		{
			Log.Info("Sending event timerBtnController button_static");
			ContextMarshaller.MarshalAsync(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_static")));
		}

		public void timerBtnController_button_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBtnController button_static");
				ContextMarshaller.Marshal(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_static")));
			}
			else
			{
				_timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_static"));
			}
		}

		/// <summary>
		/// "button_to_timer" and "timer_to_button" are separate strings; this class keeps no record
		/// of which was sent last.
		/// </summary>
		public void timerBtnController_button_to_timer()
		{
			Log.Info("Sending event timerBtnController button_to_timer");
			ContextMarshaller.MarshalAsync(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_to_timer")));
		}

		public void timerBtnController_button_to_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBtnController button_to_timer");
				ContextMarshaller.Marshal(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_to_timer")));
			}
			else
			{
				_timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("button_to_timer"));
			}
		}

		public void timerBtnController_timer_to_button()
		{
			Log.Info("Sending event timerBtnController timer_to_button");
			ContextMarshaller.MarshalAsync(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_to_button")));
		}

		public void timerBtnController_timer_to_button_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBtnController timer_to_button");
				ContextMarshaller.Marshal(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_to_button")));
			}
			else
			{
				_timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_to_button"));
			}
		}

		/// <summary>
		/// Sends "timer_blink". The text inside _timerTxt is not set by any method here; callers
		/// use the TimerTxt property for that.
		/// </summary>
		public void timerBtnController_timer_blink()
		{
			Log.Info("Sending event timerBtnController timer_blink");
			ContextMarshaller.MarshalAsync(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
		}

		public void timerBtnController_timer_blink_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBtnController timer_blink");
				ContextMarshaller.Marshal(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
			}
			else
			{
				_timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
			}
		}

		public void timerBtnController_timer_static()
		{
			Log.Info("Sending event timerBtnController timer_static");
			ContextMarshaller.MarshalAsync(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
		}

		public void timerBtnController_timer_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerBtnController timer_static");
				ContextMarshaller.Marshal(Game, () => _timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
			}
			else
			{
				_timerBtnController.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
			}
		}

		/// <summary>
		/// Sends an event to the button's StateMachine; this is separate from the Clicked event
		/// wired in InitializeComponent, so calling it does not raise collectBtnClicked.
		/// </summary>
		public void collectBtn_click_sound_play()
		{
			Log.Info("Sending event collectBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void collectBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collectBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		/// <summary>
		/// Sends "click_sound_default" to _collectBtn, the counterpart string to click_sound_play.
		/// </summary>
		public void collectBtn_click_sound_default()
		{
			Log.Info("Sending event collectBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void collectBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collectBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Every tooltip_* method targets the single _tooltip node with its own string; showing one
		/// variant does not send a hide for the others.
		/// </summary>
		public void tooltip_tooltip_goodLuckHide()
		{
			Log.Info("Sending event tooltip tooltip_goodLuckHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
		}

		public void tooltip_tooltip_goodLuckHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_goodLuckHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide"));
			}
		}

		public void tooltip_tooltip_goodLuckShow()
		{
			Log.Info("Sending event tooltip tooltip_goodLuckShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
		}

		public void tooltip_tooltip_goodLuckShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_goodLuckShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow"));
			}
		}

		/// <summary>
		/// Sends "tooltip_raiseBetHide"; its show counterpart is tooltip_tooltip_raiseBetShow
		/// further down.
		/// </summary>
		public void tooltip_tooltip_raiseBetHide()
		{
			Log.Info("Sending event tooltip tooltip_raiseBetHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetHide")));
		}

		public void tooltip_tooltip_raiseBetHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_raiseBetHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetHide"));
			}
		}

		public void tooltip_tooltip_ineligibleGameShow()
		{
			Log.Info("Sending event tooltip tooltip_ineligibleGameShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_ineligibleGameShow")));
		}

		public void tooltip_tooltip_ineligibleGameShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_ineligibleGameShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_ineligibleGameShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_ineligibleGameShow"));
			}
		}

		public void tooltip_tooltip_ineligibleGameHide()
		{
			Log.Info("Sending event tooltip tooltip_ineligibleGameHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_ineligibleGameHide")));
		}

		public void tooltip_tooltip_ineligibleGameHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_ineligibleGameHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_ineligibleGameHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_ineligibleGameHide"));
			}
		}

		/// <summary>
		/// Uses the spelling "riseStacks" in the event string, unlike "raiseBet" and "raiseFS"; the
		/// string must match the StateMachine's setup exactly as written.
		/// </summary>
		public void tooltip_tooltip_riseStacksShow()
		{
			Log.Info("Sending event tooltip tooltip_riseStacksShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseStacksShow")));
		}

		public void tooltip_tooltip_riseStacksShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_riseStacksShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseStacksShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseStacksShow"));
			}
		}

		public void tooltip_tooltip_raiseFSHide()
		{
			Log.Info("Sending event tooltip tooltip_raiseFSHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseFSHide")));
		}

		public void tooltip_tooltip_raiseFSHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_raiseFSHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseFSHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseFSHide"));
			}
		}

		public void tooltip_tooltip_riseStacksHide()
		{
			Log.Info("Sending event tooltip tooltip_riseStacksHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseStacksHide")));
		}

		public void tooltip_tooltip_riseStacksHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_riseStacksHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseStacksHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseStacksHide"));
			}
		}

		public void tooltip_tooltip_raiseFSShow()
		{
			Log.Info("Sending event tooltip tooltip_raiseFSShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseFSShow")));
		}

		public void tooltip_tooltip_raiseFSShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_raiseFSShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseFSShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseFSShow"));
			}
		}

		/// <summary>
		/// Sends "tooltip_hitFSHide"; _fsTxtTooltip, found under _tooltip, is reached through the
		/// FsTxtTooltip property rather than through these events.
		/// </summary>
		public void tooltip_tooltip_hitFSHide()
		{
			Log.Info("Sending event tooltip tooltip_hitFSHide");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hitFSHide")));
		}

		public void tooltip_tooltip_hitFSHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_hitFSHide");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hitFSHide")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hitFSHide"));
			}
		}

		public void tooltip_tooltip_hitFSShow()
		{
			Log.Info("Sending event tooltip tooltip_hitFSShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hitFSShow")));
		}

		public void tooltip_tooltip_hitFSShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_hitFSShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hitFSShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hitFSShow"));
			}
		}

		public void tooltip_tooltip_raiseBetShow()
		{
			Log.Info("Sending event tooltip tooltip_raiseBetShow");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetShow")));
		}

		public void tooltip_tooltip_raiseBetShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_raiseBetShow");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetShow")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_raiseBetShow"));
			}
		}

		/// <summary>
		/// Sends "tooltip_empty" to _tooltip like the other tooltip methods; there is no separate
		/// clearing of _fsTxtTooltip here.
		/// </summary>
		public void tooltip_tooltip_empty()
		{
			Log.Info("Sending event tooltip tooltip_empty");
			ContextMarshaller.MarshalAsync(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		}

		public void tooltip_tooltip_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_empty");
				ContextMarshaller.Marshal(Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
			}
		}

		/// <summary>
		/// _arrowBtn was found under _modes, not _panel, so these events go to a node outside the
		/// panel subtree.
		/// </summary>
		public void arrowBtn_up2()
		{
			Log.Info("Sending event arrowBtn up2");
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
		}

		public void arrowBtn_up2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up2");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}

		/// <summary>
		/// Same "dis" string as Panel_dis, but delivered to the arrow button's StateMachine only.
		/// </summary>
		public void arrowBtn_dis()
		{
			Log.Info("Sending event arrowBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void arrowBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn dis");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void arrowBtn_up()
		{
			Log.Info("Sending event arrowBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void arrowBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up");
				ContextMarshaller.Marshal(Game, () => _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// Logs every click, then raises collectBtnClicked only when at least one subscriber
		/// exists. With no subscribers the click only produces the log line. An override that skips
		/// base stops the public event.
		/// </summary>
		protected virtual void OncollectBtnClicked()
		{
			Log.Info("collectBtnClicked");
			if(collectBtnClicked != null)
			{
				collectBtnClicked();
			}
		}

		/// <summary>
		/// Same relay pattern for infoBtn; the check against null avoids invoking an empty
		/// delegate.
		/// </summary>
		protected virtual void OninfoBtnClicked()
		{
			Log.Info("infoBtnClicked");
			if(infoBtnClicked != null)
			{
				infoBtnClicked();
			}
		}

		/// <summary>
		/// Relays arrowBtn clicks; the button lives under _modes, so it stays reachable when _panel
		/// has been sent "dis".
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
		/// Detaches the three handlers before base disposal runs. The null checks cover fields that
		/// were never assigned, such as those left null when a lookup threw partway through
		/// InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_collectBtn != null)
			{
				_collectBtn.Clicked -= OncollectBtnClicked;
			}
			if(_infoBtn != null)
			{
				_infoBtn.Clicked -= OninfoBtnClicked;
			}
			if(_arrowBtn != null)
			{
				_arrowBtn.Clicked -= OnarrowBtnClicked;
			}
			// Base disposal runs last, after this node's own subscriptions to the child buttons
			// are removed.
			base.Dispose(disposing);
		}
	}
}
