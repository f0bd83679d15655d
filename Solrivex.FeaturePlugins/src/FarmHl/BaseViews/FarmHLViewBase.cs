#pragma warning disable 1591

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using Solrivex.Common.View;
	using global::Pulse;
	using global::Pulse.Scene;


	/// <summary>
	/// View over a farm bonus panel scene. The constructor takes the scene root, adopts it as a
	/// child and resolves every named node it drives. Construction fails with
	/// ViewVerificationException if any node is missing, so every node field is non-null once a
	/// view exists. Each animation or sound cue comes as a pair of methods. The plain one queues
	/// the cue through ContextMarshaller.MarshalAsync. The _Sync one goes through
	/// ContextMarshaller.Marshal, or sends straight on the calling thread when marshal is false.
	/// Button taps are re-raised as the plain C# events declared below.
	/// </summary>
	public class FarmHLViewBase : global::Pulse.Scene.Node
	{
		/// <summary>
		/// The scene root passed to the constructor. It is also added as this node's child, so it
		/// is owned by this view's subtree.
		/// </summary>
		protected global::Pulse.Scene.Node _root;
		/// <summary>
		/// Read-only access to _root. Like every property in this class it has no setter, so
		/// outside code can read a node but cannot replace it. Only this class, or a subclass
		/// through the protected field, can reassign one.
		/// </summary>
		public global::Pulse.Scene.Node SceneRoot { get { return _root; } }

		/// <summary>
		/// Every other node is searched for under this one. It must exist before any other lookup
		/// can run.
		/// </summary>
		protected global::Pulse.Scene.Node _modes;
		/// <summary>
		/// Exposes the node InitializeComponent searches from. A node moved outside Modes in the
		/// scene can no longer be found by those searches, even if it still sits somewhere under
		/// SceneRoot.
		/// </summary>
		public global::Pulse.Scene.Node Modes { get { return _modes; } }

		/// <summary>
		/// _soundBg is the only target of soundBg_soundBg_play and soundBg_soundBg_stop and their
		/// _Sync forms. Nothing else in this class reads it.
		/// </summary>
		protected global::Pulse.Scene.Node _soundBg;
		public global::Pulse.Scene.Node SoundBg { get { return _soundBg; } }

		/// <summary>
		/// _tooltips receives every tooltips_ cue. It is also the parent searched for tooltopTimer,
		/// so it has to be resolved before that lookup.
		/// </summary>
		protected global::Pulse.Scene.Node _tooltips;
		public global::Pulse.Scene.Node Tooltips { get { return _tooltips; } }

		/// <summary>
		/// Found under _tooltips rather than _modes, using the searched name tooltopTimer. No cue
		/// method targets this node, and this class never writes its text, so it is reachable only
		/// through TooltopTimer.
		/// </summary>
		protected global::Pulse.Scene.BitmapTextNode _tooltopTimer;
		public global::Pulse.Scene.BitmapTextNode TooltopTimer { get { return _tooltopTimer; } }

		/// <summary>
		/// The three tooltip buttons only raise events when tapped. This class sends no tooltips
		/// cue in response, so showing or hiding a tooltip on a tap is left to whoever handles the
		/// event.
		/// </summary>
		protected global::Pulse.Scene.ButtonNode _timer_tooltip_btn;
		public global::Pulse.Scene.ButtonNode Timer_tooltip_btn { get { return _timer_tooltip_btn; } }

		protected global::Pulse.Scene.ButtonNode _farmCash_tooltip_btn;
		public global::Pulse.Scene.ButtonNode FarmCash_tooltip_btn { get { return _farmCash_tooltip_btn; } }

		protected global::Pulse.Scene.ButtonNode _grandPrize_tooltip_btn;
		public global::Pulse.Scene.ButtonNode GrandPrize_tooltip_btn { get { return _grandPrize_tooltip_btn; } }

		/// <summary>
		/// _salePanel is the parent searched for MainLoyaltyPoints and buyBtn. It is also the
		/// target of the three hotDealController cues.
		/// </summary>
		protected global::Pulse.Scene.Node _salePanel;
		public global::Pulse.Scene.Node SalePanel { get { return _salePanel; } }

		protected global::Pulse.Scene.BitmapTextNode _mainLoyaltyPoints;
		public global::Pulse.Scene.BitmapTextNode MainLoyaltyPoints { get { return _mainLoyaltyPoints; } }

		/// <summary>
		/// _buyBtn is both a tap source and a search parent. saleText, farmCash, boosterHolder and
		/// MainPriceText are all searched for inside it, so those four nodes must sit under the
		/// button in the scene.
		/// </summary>
		protected global::Pulse.Scene.ButtonNode _buyBtn;
		public global::Pulse.Scene.ButtonNode BuyBtn { get { return _buyBtn; } }

		protected global::Pulse.Scene.BitmapTextNode _saleText;
		public global::Pulse.Scene.BitmapTextNode SaleText { get { return _saleText; } }

		/// <summary>
		/// FarmCash is the text found under the buy button. CashTxt further down is searched for
		/// directly under Modes, so the two are different nodes found from different parents.
		/// </summary>
		protected global::Pulse.Scene.BitmapTextNode _farmCash;
		public global::Pulse.Scene.BitmapTextNode FarmCash { get { return _farmCash; } }

		/// <summary>
		/// No cue method targets _boosterHolder. It is only exposed through BoosterHolder.
		/// </summary>
		protected global::Pulse.Scene.Node _boosterHolder;
		public global::Pulse.Scene.Node BoosterHolder { get { return _boosterHolder; } }

		protected global::Pulse.Scene.BitmapTextNode _mainPriceText;
		public global::Pulse.Scene.BitmapTextNode MainPriceText { get { return _mainPriceText; } }

		/// <summary>
		/// _timerStates receives last_day_timer and default_timer, and it is the parent searched
		/// for timerTxt.
		/// </summary>
		protected global::Pulse.Scene.Node _timerStates;
		public global::Pulse.Scene.Node TimerStates { get { return _timerStates; } }

		/// <summary>
		/// TimerTxt is found under _timerStates. This class never writes to it, so updating its
		/// text is up to the caller.
		/// </summary>
		protected global::Pulse.Scene.BitmapTextNode _timerTxt;
		public global::Pulse.Scene.BitmapTextNode TimerTxt { get { return _timerTxt; } }

		protected global::Pulse.Scene.BitmapTextNode _cashTxt;
		public global::Pulse.Scene.BitmapTextNode CashTxt { get { return _cashTxt; } }

		protected global::Pulse.Scene.BitmapTextNode _grandPrizeTxt;
		public global::Pulse.Scene.BitmapTextNode GrandPrizeTxt { get { return _grandPrizeTxt; } }

		/// <summary>
		/// InfoBtn and CloseBtn each raise their own tap event, and each has its own play_sound and
		/// stop_sound cue methods.
		/// </summary>
		protected global::Pulse.Scene.ButtonNode _infoBtn;
		public global::Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }

		/// <summary>
		/// A tap on CloseBtn only raises closeBtnClicked. This class does not remove, hide or
		/// dispose anything in response.
		/// </summary>
		protected global::Pulse.Scene.ButtonNode _closeBtn;
		public global::Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }

		/// <summary>
		/// The four crop containers each hold children with the same names: cropSignFinal,
		/// cropIconDisHolder and cropIconHolder. Those children are searched only inside their own
		/// container, so each container gets its own set. A search from _modes could return another
		/// container's child.
		/// </summary>
		protected global::Pulse.Scene.Node _cropContainer_3;
		/// <summary>
		/// Exposes container 3 itself. The container's cues go to this node's state machine, not to
		/// any of its children.
		/// </summary>
		public global::Pulse.Scene.Node CropContainer_3 { get { return _cropContainer_3; } }

		protected global::Pulse.Scene.Node _cropContainer_3cropSignFinal;
		/// <summary>
		/// Each child field name joins the container and the child name. For example,
		/// _cropContainer_3cropSignFinal is the cropSignFinal found inside cropContainer_3. No cue
		/// method targets any of these children.
		/// </summary>
		public global::Pulse.Scene.Node CropContainer_3cropSignFinal { get { return _cropContainer_3cropSignFinal; } }

		protected global::Pulse.Scene.Node _cropContainer_3cropIconDisHolder;
		public global::Pulse.Scene.Node CropContainer_3cropIconDisHolder { get { return _cropContainer_3cropIconDisHolder; } }

		protected global::Pulse.Scene.Node _cropContainer_3cropIconHolder;
		public global::Pulse.Scene.Node CropContainer_3cropIconHolder { get { return _cropContainer_3cropIconHolder; } }

		/// <summary>
		/// Containers are resolved in the order 3, 2, 1, 0, each followed at once by its three
		/// children. So a missing cropContainer_2 is reported only after all four lookups for
		/// container 3 have passed.
		/// </summary>
		protected global::Pulse.Scene.Node _cropContainer_2;
		public global::Pulse.Scene.Node CropContainer_2 { get { return _cropContainer_2; } }

		protected global::Pulse.Scene.Node _cropContainer_2cropSignFinal;
		public global::Pulse.Scene.Node CropContainer_2cropSignFinal { get { return _cropContainer_2cropSignFinal; } }

		protected global::Pulse.Scene.Node _cropContainer_2cropIconDisHolder;
		public global::Pulse.Scene.Node CropContainer_2cropIconDisHolder { get { return _cropContainer_2cropIconDisHolder; } }

		protected global::Pulse.Scene.Node _cropContainer_2cropIconHolder;
		public global::Pulse.Scene.Node CropContainer_2cropIconHolder { get { return _cropContainer_2cropIconHolder; } }

		protected global::Pulse.Scene.Node _cropContainer_1;
		public global::Pulse.Scene.Node CropContainer_1 { get { return _cropContainer_1; } }

		protected global::Pulse.Scene.Node _cropContainer_1cropSignFinal;
		public global::Pulse.Scene.Node CropContainer_1cropSignFinal { get { return _cropContainer_1cropSignFinal; } }

		protected global::Pulse.Scene.Node _cropContainer_1cropIconDisHolder;
		public global::Pulse.Scene.Node CropContainer_1cropIconDisHolder { get { return _cropContainer_1cropIconDisHolder; } }

		protected global::Pulse.Scene.Node _cropContainer_1cropIconHolder;
		public global::Pulse.Scene.Node CropContainer_1cropIconHolder { get { return _cropContainer_1cropIconHolder; } }

		protected global::Pulse.Scene.Node _cropContainer_0;
		public global::Pulse.Scene.Node CropContainer_0 { get { return _cropContainer_0; } }

		protected global::Pulse.Scene.Node _cropContainer_0cropSignFinal;
		public global::Pulse.Scene.Node CropContainer_0cropSignFinal { get { return _cropContainer_0cropSignFinal; } }

		protected global::Pulse.Scene.Node _cropContainer_0cropIconDisHolder;
		public global::Pulse.Scene.Node CropContainer_0cropIconDisHolder { get { return _cropContainer_0cropIconDisHolder; } }

		protected global::Pulse.Scene.Node _cropContainer_0cropIconHolder;
		public global::Pulse.Scene.Node CropContainer_0cropIconHolder { get { return _cropContainer_0cropIconHolder; } }

		/// <summary>
		/// _bgElements takes bgElements_0 and bgElements_1. It is a separate target from _bg, which
		/// takes bg_0 and bg_1, so a cue to one of them sends nothing to the other.
		/// </summary>
		protected global::Pulse.Scene.Node _bgElements;
		public global::Pulse.Scene.Node BgElements { get { return _bgElements; } }

		/// <summary>
		/// The four crop holders are searched directly under _modes in the order 1, 0, 3, 2. If
		/// both cropHolder_0 and cropHolder_1 are missing, the exception names _cropHolder_1
		/// because it is checked first. No cue method targets any holder.
		/// </summary>
		protected global::Pulse.Scene.Node _cropHolder_1;
		public global::Pulse.Scene.Node CropHolder_1 { get { return _cropHolder_1; } }

		protected global::Pulse.Scene.Node _cropHolder_0;
		public global::Pulse.Scene.Node CropHolder_0 { get { return _cropHolder_0; } }

		protected global::Pulse.Scene.Node _cropHolder_3;
		public global::Pulse.Scene.Node CropHolder_3 { get { return _cropHolder_3; } }

		protected global::Pulse.Scene.Node _cropHolder_2;
		public global::Pulse.Scene.Node CropHolder_2 { get { return _cropHolder_2; } }

		/// <summary>
		/// _bg is the last node resolved. If only bg is missing, every other field is already set
		/// when the exception leaves InitializeComponent.
		/// </summary>
		protected global::Pulse.Scene.Node _bg;
		public global::Pulse.Scene.Node Bg { get { return _bg; } }

		/// <summary>
		/// Each button event below is raised from the matching On...Clicked method. Nothing is
		/// raised unless a handler is attached when the tap arrives.
		/// </summary>
		public event System.Action timer_tooltip_btnClicked;

		/// <summary>
		/// The events take no arguments, so a handler learns which button was tapped only from
		/// which event it subscribed to.
		/// </summary>
		public event System.Action farmCash_tooltip_btnClicked;

		public event System.Action grandPrize_tooltip_btnClicked;

		/// <summary>
		/// buyBtnClicked is raised on the tap alone. This class does not send play_sound to the buy
		/// button on a tap, so a caller that wants that cue calls buyBtn_play_sound itself.
		/// </summary>
		public event System.Action buyBtnClicked;

		public event System.Action infoBtnClicked;

		public event System.Action closeBtnClicked;

		/// <summary>
		/// One shared logger for all instances. Every cue that is marshalled writes an Info line
		/// before it is dispatched.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FarmHLViewBase", null);

		/// <summary>
		/// The root's Game and ContentManager are passed to the base constructor.
		/// </summary>
		public FarmHLViewBase(global::Pulse.Scene.Node root)
		: base(root.Game, root.ContentManager)
		{
			// The base constructor has already read root.Game and root.ContentManager by the time
			// this runs. A null root therefore fails with NullReferenceException before this trace
			// line and before any ViewVerificationException. Lifecycle steps log at Trace while
			// cues and taps log at Info, so the two can be filtered apart.
			Log.Trace("Constructor");
			// Copies the root's bounds so this wrapper reports the same rectangle as the panel it
			// contains.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookups, so the view already owns it even if
			// InitializeComponent throws.
			AddChild(root);
			// If InitializeComponent throws, the ViewVerificationException leaves the constructor.
			// No caller then gets a reference to the half-resolved view, so no cue method can run
			// against null fields through new.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a Trace line before delegating to Node. Any work done on initialize lives in
		/// the base method.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			// Dropping this base call in an override would skip whatever Node does on initialize.
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize with a trace followed by the base call. It does not detach button
		/// handlers; that happens only in Dispose.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
		/// <summary>
		/// Resolves the nodes in a fixed order. Each parent is found and checked before its
		/// children are searched for, because a child lookup runs on the parent and would fail on a
		/// null parent. The method stops at the first missing node. Fields assigned before that
		/// point stay set and later ones stay null. Button Clicked handlers are attached only after
		/// every lookup succeeds, so a failed build leaves no handlers attached. The searched names
		/// must match the scene's node names exactly, including case, as with MainLoyaltyPoints and
		/// MainPriceText. Renaming a node in the scene breaks construction here.
		/// </summary>
		private void InitializeComponent(global::Pulse.Scene.Node root)
		{
			_root = root;

			_modes = _root.BfSearch<global::Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_soundBg = _modes.BfSearch<global::Pulse.Scene.Node>("soundBg");
			if (_soundBg == null) throw new ViewVerificationException("Can not find field _soundBg");
			_tooltips = _modes.BfSearch<global::Pulse.Scene.Node>("tooltips");
			if (_tooltips == null) throw new ViewVerificationException("Can not find field _tooltips");
			_tooltopTimer = _tooltips.BfSearch<global::Pulse.Scene.BitmapTextNode>("tooltopTimer");
			if (_tooltopTimer == null) throw new ViewVerificationException("Can not find field _tooltopTimer");
			_timer_tooltip_btn = _modes.BfSearch<global::Pulse.Scene.ButtonNode>("timer_tooltip_btn");
			if (_timer_tooltip_btn == null) throw new ViewVerificationException("Can not find field _timer_tooltip_btn");
			_farmCash_tooltip_btn = _modes.BfSearch<global::Pulse.Scene.ButtonNode>("farmCash_tooltip_btn");
			if (_farmCash_tooltip_btn == null) throw new ViewVerificationException("Can not find field _farmCash_tooltip_btn");
			_grandPrize_tooltip_btn = _modes.BfSearch<global::Pulse.Scene.ButtonNode>("grandPrize_tooltip_btn");
			if (_grandPrize_tooltip_btn == null) throw new ViewVerificationException("Can not find field _grandPrize_tooltip_btn");
			_salePanel = _modes.BfSearch<global::Pulse.Scene.Node>("salePanel");
			if (_salePanel == null) throw new ViewVerificationException("Can not find field _salePanel");
			_mainLoyaltyPoints = _salePanel.BfSearch<global::Pulse.Scene.BitmapTextNode>("MainLoyaltyPoints");
			if (_mainLoyaltyPoints == null) throw new ViewVerificationException("Can not find field _mainLoyaltyPoints");
			_buyBtn = _salePanel.BfSearch<global::Pulse.Scene.ButtonNode>("buyBtn");
			if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
			_saleText = _buyBtn.BfSearch<global::Pulse.Scene.BitmapTextNode>("saleText");
			if (_saleText == null) throw new ViewVerificationException("Can not find field _saleText");
			_farmCash = _buyBtn.BfSearch<global::Pulse.Scene.BitmapTextNode>("farmCash");
			if (_farmCash == null) throw new ViewVerificationException("Can not find field _farmCash");
			_boosterHolder = _buyBtn.BfSearch<global::Pulse.Scene.Node>("boosterHolder");
			if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");
			_mainPriceText = _buyBtn.BfSearch<global::Pulse.Scene.BitmapTextNode>("MainPriceText");
			if (_mainPriceText == null) throw new ViewVerificationException("Can not find field _mainPriceText");
			_timerStates = _modes.BfSearch<global::Pulse.Scene.Node>("timerStates");
			if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
			_timerTxt = _timerStates.BfSearch<global::Pulse.Scene.BitmapTextNode>("timerTxt");
			if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
			_cashTxt = _modes.BfSearch<global::Pulse.Scene.BitmapTextNode>("cashTxt");
			if (_cashTxt == null) throw new ViewVerificationException("Can not find field _cashTxt");
			_grandPrizeTxt = _modes.BfSearch<global::Pulse.Scene.BitmapTextNode>("grandPrizeTxt");
			if (_grandPrizeTxt == null) throw new ViewVerificationException("Can not find field _grandPrizeTxt");
			_infoBtn = _modes.BfSearch<global::Pulse.Scene.ButtonNode>("infoBtn");
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
			_closeBtn = _modes.BfSearch<global::Pulse.Scene.ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_cropContainer_3 = _modes.BfSearch<global::Pulse.Scene.Node>("cropContainer_3");
			if (_cropContainer_3 == null) throw new ViewVerificationException("Can not find field _cropContainer_3");
			_cropContainer_3cropSignFinal = _cropContainer_3.BfSearch<global::Pulse.Scene.Node>("cropSignFinal");
			if (_cropContainer_3cropSignFinal == null) throw new ViewVerificationException("Can not find field _cropContainer_3cropSignFinal");
			_cropContainer_3cropIconDisHolder = _cropContainer_3.BfSearch<global::Pulse.Scene.Node>("cropIconDisHolder");
			if (_cropContainer_3cropIconDisHolder == null) throw new ViewVerificationException("Can not find field _cropContainer_3cropIconDisHolder");
			_cropContainer_3cropIconHolder = _cropContainer_3.BfSearch<global::Pulse.Scene.Node>("cropIconHolder");
			if (_cropContainer_3cropIconHolder == null) throw new ViewVerificationException("Can not find field _cropContainer_3cropIconHolder");
			_cropContainer_2 = _modes.BfSearch<global::Pulse.Scene.Node>("cropContainer_2");
			if (_cropContainer_2 == null) throw new ViewVerificationException("Can not find field _cropContainer_2");
			_cropContainer_2cropSignFinal = _cropContainer_2.BfSearch<global::Pulse.Scene.Node>("cropSignFinal");
			if (_cropContainer_2cropSignFinal == null) throw new ViewVerificationException("Can not find field _cropContainer_2cropSignFinal");
			_cropContainer_2cropIconDisHolder = _cropContainer_2.BfSearch<global::Pulse.Scene.Node>("cropIconDisHolder");
			if (_cropContainer_2cropIconDisHolder == null) throw new ViewVerificationException("Can not find field _cropContainer_2cropIconDisHolder");
			_cropContainer_2cropIconHolder = _cropContainer_2.BfSearch<global::Pulse.Scene.Node>("cropIconHolder");
			if (_cropContainer_2cropIconHolder == null) throw new ViewVerificationException("Can not find field _cropContainer_2cropIconHolder");
			_cropContainer_1 = _modes.BfSearch<global::Pulse.Scene.Node>("cropContainer_1");
			if (_cropContainer_1 == null) throw new ViewVerificationException("Can not find field _cropContainer_1");
			_cropContainer_1cropSignFinal = _cropContainer_1.BfSearch<global::Pulse.Scene.Node>("cropSignFinal");
			if (_cropContainer_1cropSignFinal == null) throw new ViewVerificationException("Can not find field _cropContainer_1cropSignFinal");
			_cropContainer_1cropIconDisHolder = _cropContainer_1.BfSearch<global::Pulse.Scene.Node>("cropIconDisHolder");
			if (_cropContainer_1cropIconDisHolder == null) throw new ViewVerificationException("Can not find field _cropContainer_1cropIconDisHolder");
			_cropContainer_1cropIconHolder = _cropContainer_1.BfSearch<global::Pulse.Scene.Node>("cropIconHolder");
			if (_cropContainer_1cropIconHolder == null) throw new ViewVerificationException("Can not find field _cropContainer_1cropIconHolder");
			_cropContainer_0 = _modes.BfSearch<global::Pulse.Scene.Node>("cropContainer_0");
			if (_cropContainer_0 == null) throw new ViewVerificationException("Can not find field _cropContainer_0");
			_cropContainer_0cropSignFinal = _cropContainer_0.BfSearch<global::Pulse.Scene.Node>("cropSignFinal");
			if (_cropContainer_0cropSignFinal == null) throw new ViewVerificationException("Can not find field _cropContainer_0cropSignFinal");
			_cropContainer_0cropIconDisHolder = _cropContainer_0.BfSearch<global::Pulse.Scene.Node>("cropIconDisHolder");
			if (_cropContainer_0cropIconDisHolder == null) throw new ViewVerificationException("Can not find field _cropContainer_0cropIconDisHolder");
			_cropContainer_0cropIconHolder = _cropContainer_0.BfSearch<global::Pulse.Scene.Node>("cropIconHolder");
			if (_cropContainer_0cropIconHolder == null) throw new ViewVerificationException("Can not find field _cropContainer_0cropIconHolder");
			_bgElements = _modes.BfSearch<global::Pulse.Scene.Node>("bgElements");
			if (_bgElements == null) throw new ViewVerificationException("Can not find field _bgElements");
			_cropHolder_1 = _modes.BfSearch<global::Pulse.Scene.Node>("cropHolder_1");
			if (_cropHolder_1 == null) throw new ViewVerificationException("Can not find field _cropHolder_1");
			_cropHolder_0 = _modes.BfSearch<global::Pulse.Scene.Node>("cropHolder_0");
			if (_cropHolder_0 == null) throw new ViewVerificationException("Can not find field _cropHolder_0");
			_cropHolder_3 = _modes.BfSearch<global::Pulse.Scene.Node>("cropHolder_3");
			if (_cropHolder_3 == null) throw new ViewVerificationException("Can not find field _cropHolder_3");
			_cropHolder_2 = _modes.BfSearch<global::Pulse.Scene.Node>("cropHolder_2");
			if (_cropHolder_2 == null) throw new ViewVerificationException("Can not find field _cropHolder_2");
			_bg = _modes.BfSearch<global::Pulse.Scene.Node>("bg");
			if (_bg == null) throw new ViewVerificationException("Can not find field _bg");

			_timer_tooltip_btn.Clicked += Ontimer_tooltip_btnClicked;
			_farmCash_tooltip_btn.Clicked += OnfarmCash_tooltip_btnClicked;
			_grandPrize_tooltip_btn.Clicked += OngrandPrize_tooltip_btnClicked;
			_buyBtn.Clicked += OnbuyBtnClicked;
			_infoBtn.Clicked += OninfoBtnClicked;
			_closeBtn.Clicked += OncloseBtnClicked;

		}
		/// <summary>
		/// The cue strings sent here and in every method below must match event names in the target
		/// node's state machine exactly. The same string, such as play_sound, is sent to several
		/// buttons, and each copy goes only to the state machine of the node it is sent to. The
		/// lambda reads the field when it runs, not when it is queued.
		/// </summary>
		public void soundBg_soundBg_stop()
		{
			// The log text has the form "Sending event <node> <cue>". It matches the method name
			// split after the node field: soundBg_soundBg_stop logs node soundBg and cue
			// soundBg_stop.
			Log.Info("Sending event soundBg soundBg_stop");
			// Game is the Node property; the constructor passed root.Game to the base. The
			// ParamEvent is built inside the lambda, so a fresh event object is created each time
			// the queued call runs. The result of MarshalAsync is not kept, so this method gives
			// the caller nothing to wait on.
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _soundBg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("soundBg_stop")));
		}


		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal and logs first. With
		/// marshal false, the send runs directly on the caller's thread with no log line. Use false
		/// only when already running on the game's context. The same rule applies to every _Sync
		/// method below.
		/// </summary>
		public void soundBg_soundBg_stop_Sync(bool marshal = true)
		{
			// marshal defaults to true, so calling soundBg_soundBg_stop_Sync() with no argument
			// takes the marshalled path.
			if (marshal)
			{
				Log.Info("Sending event soundBg soundBg_stop");
				// Same event and same target as soundBg_soundBg_stop. The only difference between
				// the two methods is Marshal here instead of MarshalAsync.
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _soundBg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("soundBg_stop")));
			}
			else
			{
				// No marshalling and no logging on this path.
				_soundBg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("soundBg_stop"));
			}
		}

		/// <summary>
		/// Play and stop go to the same soundBg state machine. Nothing here tracks whether the
		/// sound is playing, so a second play, or a stop without a play, is passed through exactly
		/// as sent.
		/// </summary>
		public void soundBg_soundBg_play()
		{
			Log.Info("Sending event soundBg soundBg_play");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _soundBg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("soundBg_play")));
		}


		public void soundBg_soundBg_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event soundBg soundBg_play");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _soundBg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("soundBg_play")));
			}
			else
			{
				// On this branch _soundBg is read at call time. The marshalled branch reads it
				// only when its lambda runs.
				_soundBg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("soundBg_play"));
			}
		}

		/// <summary>
		/// The tooltip cues all go to the one tooltips state machine. The order in which show and
		/// hide cues arrive is whatever order the callers send them. This view keeps no record of
		/// which tooltip is showing.
		/// </summary>
		public void tooltips_tooltips_grandPrize_hide()
		{
			// Tooltip cue strings carry their own tooltips_ prefix, so the method name repeats it:
			// tooltips_tooltips_grandPrize_hide sends tooltips_grandPrize_hide to _tooltips.
			Log.Info("Sending event tooltips tooltips_grandPrize_hide");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_grandPrize_hide")));
		}


		public void tooltips_tooltips_grandPrize_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_grandPrize_hide");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_grandPrize_hide")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_grandPrize_hide"));
			}
		}

		/// <summary>
		/// grandPrize has one show and one hide cue. GrandPrize_tooltip_btn raising its event does
		/// not call either of them.
		/// </summary>
		public void tooltips_tooltips_grandPrize_show()
		{
			Log.Info("Sending event tooltips tooltips_grandPrize_show");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_grandPrize_show")));
		}


		public void tooltips_tooltips_grandPrize_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_grandPrize_show");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_grandPrize_show")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_grandPrize_show"));
			}
		}

		/// <summary>
		/// The new_crops pair is split across the file; its hide counterpart is
		/// tooltips_tooltips_new_crops_hide further down.
		/// </summary>
		public void tooltips_tooltips_new_crops_show()
		{
			Log.Info("Sending event tooltips tooltips_new_crops_show");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_new_crops_show")));
		}


		public void tooltips_tooltips_new_crops_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_new_crops_show");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_new_crops_show")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_new_crops_show"));
			}
		}

		/// <summary>
		/// last_chance and last_day are different cue strings with their own show and hide methods,
		/// so the state machine receives them as different events.
		/// </summary>
		public void tooltips_tooltips_last_chance_hide()
		{
			Log.Info("Sending event tooltips tooltips_last_chance_hide");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_chance_hide")));
		}


		public void tooltips_tooltips_last_chance_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_last_chance_hide");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_chance_hide")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_chance_hide"));
			}
		}

		public void tooltips_tooltips_last_day_show()
		{
			Log.Info("Sending event tooltips tooltips_last_day_show");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_day_show")));
		}


		public void tooltips_tooltips_last_day_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_last_day_show");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_day_show")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_day_show"));
			}
		}

		/// <summary>
		/// The cash cues name cash, not farmCash. Nothing in this code ties them to
		/// FarmCash_tooltip_btn; any link between that button and these cues is made by a handler.
		/// </summary>
		public void tooltips_tooltips_cash_hide()
		{
			Log.Info("Sending event tooltips tooltips_cash_hide");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_cash_hide")));
		}


		public void tooltips_tooltips_cash_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_cash_hide");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_cash_hide")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_cash_hide"));
			}
		}

		/// <summary>
		/// start_show and start_hide form another show and hide pair on the same state machine.
		/// </summary>
		public void tooltips_tooltips_start_show()
		{
			Log.Info("Sending event tooltips tooltips_start_show");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_start_show")));
		}


		public void tooltips_tooltips_start_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_start_show");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_start_show")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_start_show"));
			}
		}

		public void tooltips_tooltips_last_day_hide()
		{
			Log.Info("Sending event tooltips tooltips_last_day_hide");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_day_hide")));
		}


		public void tooltips_tooltips_last_day_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_last_day_hide");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_day_hide")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_day_hide"));
			}
		}

		public void tooltips_tooltips_start_hide()
		{
			Log.Info("Sending event tooltips tooltips_start_hide");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_start_hide")));
		}


		public void tooltips_tooltips_start_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_start_hide");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_start_hide")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_start_hide"));
			}
		}

		/// <summary>
		/// monday_end is one of seven show and hide pairs on _tooltips: grandPrize, new_crops,
		/// last_chance, last_day, cash, start and monday_end.
		/// </summary>
		public void tooltips_tooltips_monday_end_hide()
		{
			Log.Info("Sending event tooltips tooltips_monday_end_hide");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_monday_end_hide")));
		}


		public void tooltips_tooltips_monday_end_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_monday_end_hide");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_monday_end_hide")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_monday_end_hide"));
			}
		}

		public void tooltips_tooltips_last_chance_show()
		{
			Log.Info("Sending event tooltips tooltips_last_chance_show");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_chance_show")));
		}


		public void tooltips_tooltips_last_chance_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_last_chance_show");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_chance_show")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_last_chance_show"));
			}
		}

		public void tooltips_tooltips_monday_end_show()
		{
			Log.Info("Sending event tooltips tooltips_monday_end_show");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_monday_end_show")));
		}


		public void tooltips_tooltips_monday_end_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_monday_end_show");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_monday_end_show")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_monday_end_show"));
			}
		}

		public void tooltips_tooltips_cash_show()
		{
			Log.Info("Sending event tooltips tooltips_cash_show");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_cash_show")));
		}


		public void tooltips_tooltips_cash_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_cash_show");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_cash_show")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_cash_show"));
			}
		}

		public void tooltips_tooltips_new_crops_hide()
		{
			Log.Info("Sending event tooltips tooltips_new_crops_hide");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_new_crops_hide")));
		}


		public void tooltips_tooltips_new_crops_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_new_crops_hide");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_new_crops_hide")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_new_crops_hide"));
			}
		}

		/// <summary>
		/// Sends tooltips_empty to the same tooltips state machine as the show and hide cues.
		/// </summary>
		public void tooltips_tooltips_empty()
		{
			// tooltips_empty has no show or hide partner. It is the one tooltips cue outside the
			// seven pairs.
			Log.Info("Sending event tooltips tooltips_empty");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_empty")));
		}


		public void tooltips_tooltips_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltips tooltips_empty");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_empty")));
			}
			else
			{
				_tooltips.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("tooltips_empty"));
			}
		}

		/// <summary>
		/// These cues target the salePanel node. The buy button and its text nodes, found under it,
		/// are driven separately.
		/// </summary>
		public void salePanel_hotDealController_hide()
		{
			// This cue string starts with hotDealController_ rather than salePanel_, so the method
			// name joins two different names: salePanel_hotDealController_hide sends
			// hotDealController_hide to _salePanel.
			Log.Info("Sending event salePanel hotDealController_hide");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _salePanel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hotDealController_hide")));
		}


		public void salePanel_hotDealController_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event salePanel hotDealController_hide");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _salePanel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hotDealController_hide")));
			}
			else
			{
				_salePanel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hotDealController_hide"));
			}
		}

		/// <summary>
		/// Only booster index 0 has cues in this class, in a plain form and a _sale form. This one
		/// sends hotDealController_booster_0_sale.
		/// </summary>
		public void salePanel_hotDealController_booster_0_sale()
		{
			Log.Info("Sending event salePanel hotDealController_booster_0_sale");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _salePanel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hotDealController_booster_0_sale")));
		}


		public void salePanel_hotDealController_booster_0_sale_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event salePanel hotDealController_booster_0_sale");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _salePanel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hotDealController_booster_0_sale")));
			}
			else
			{
				_salePanel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hotDealController_booster_0_sale"));
			}
		}

		/// <summary>
		/// Sends the plain form, hotDealController_booster_0, to the same salePanel state machine
		/// as the _sale form.
		/// </summary>
		public void salePanel_hotDealController_booster_0()
		{
			Log.Info("Sending event salePanel hotDealController_booster_0");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _salePanel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hotDealController_booster_0")));
		}


		public void salePanel_hotDealController_booster_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event salePanel hotDealController_booster_0");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _salePanel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hotDealController_booster_0")));
			}
			else
			{
				_salePanel.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("hotDealController_booster_0"));
			}
		}

		/// <summary>
		/// play_sound here goes only to the buy button's state machine. The same string also goes
		/// to infoBtn and closeBtn through their own methods, and the node name in the log line is
		/// what tells the three sends apart.
		/// </summary>
		public void buyBtn_play_sound()
		{
			Log.Info("Sending event buyBtn play_sound");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _buyBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")));
		}


		public void buyBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn play_sound");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _buyBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound"));
			}
		}

		/// <summary>
		/// stop_sound is sent independently of play_sound. Nothing in this class pairs them or
		/// times one after the other.
		/// </summary>
		public void buyBtn_stop_sound()
		{
			Log.Info("Sending event buyBtn stop_sound");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _buyBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")));
		}


		public void buyBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event buyBtn stop_sound");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _buyBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")));
			}
			else
			{
				_buyBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound"));
			}
		}

		/// <summary>
		/// These cues switch the timer's visual state only. The text in TimerTxt is not changed by
		/// them.
		/// </summary>
		public void timerStates_last_day_timer()
		{
			// last_day_timer and default_timer are the only two cues this class sends to
			// _timerStates.
			Log.Info("Sending event timerStates last_day_timer");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _timerStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("last_day_timer")));
		}


		public void timerStates_last_day_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates last_day_timer");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _timerStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("last_day_timer")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("last_day_timer"));
			}
		}

		/// <summary>
		/// Sends default_timer to the same timerStates state machine. The last cue to arrive is the
		/// one the state machine acts on last.
		/// </summary>
		public void timerStates_default_timer()
		{
			Log.Info("Sending event timerStates default_timer");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _timerStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("default_timer")));
		}


		public void timerStates_default_timer_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates default_timer");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _timerStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("default_timer")));
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("default_timer"));
			}
		}

		/// <summary>
		/// OninfoBtnClicked does not call this method, so a tap and the info sound cue are separate
		/// paths.
		/// </summary>
		public void infoBtn_play_sound()
		{
			Log.Info("Sending event infoBtn play_sound");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _infoBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")));
		}


		public void infoBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event infoBtn play_sound");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _infoBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound"));
			}
		}

		/// <summary>
		/// Sends stop_sound to infoBtn only; the buy and close buttons are unaffected.
		/// </summary>
		public void infoBtn_stop_sound()
		{
			Log.Info("Sending event infoBtn stop_sound");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _infoBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")));
		}


		public void infoBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event infoBtn stop_sound");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _infoBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound"));
			}
		}

		/// <summary>
		/// As with the other buttons, OncloseBtnClicked does not send this cue, so a close tap
		/// alone sends nothing to closeBtn's state machine.
		/// </summary>
		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")));
		}


		public void closeBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn play_sound");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("play_sound"));
			}
		}

		public void closeBtn_stop_sound()
		{
			Log.Info("Sending event closeBtn stop_sound");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")));
		}


		public void closeBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn stop_sound");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("stop_sound"));
			}
		}

		/// <summary>
		/// Each crop container has its own state machine. The same four cue names are repeated per
		/// index, from 3 down to 0, and a cue affects only the container named in the method.
		/// </summary>
		public void cropContainer_3_cropContainer_complete()
		{
			// Every container shares the same four-cue set: complete, empty, anim and uncomplete.
			// This method sends cropContainer_complete to _cropContainer_3 only; containers 0 to 2
			// need their own calls.
			Log.Info("Sending event cropContainer_3 cropContainer_complete");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete")));
		}


		public void cropContainer_3_cropContainer_complete_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_3 cropContainer_complete");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete")));
			}
			else
			{
				_cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete"));
			}
		}

		/// <summary>
		/// cropContainer_empty is sent to the container node. This class sends nothing to its
		/// cropIconHolder or cropIconDisHolder children.
		/// </summary>
		public void cropContainer_3_cropContainer_empty()
		{
			Log.Info("Sending event cropContainer_3 cropContainer_empty");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty")));
		}


		public void cropContainer_3_cropContainer_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_3 cropContainer_empty");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty")));
			}
			else
			{
				_cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty"));
			}
		}

		/// <summary>
		/// This class enforces no order among the four container cues. anim can be sent before,
		/// after or without complete or uncomplete.
		/// </summary>
		public void cropContainer_3_cropContainer_anim()
		{
			Log.Info("Sending event cropContainer_3 cropContainer_anim");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim")));
		}


		public void cropContainer_3_cropContainer_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_3 cropContainer_anim");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim")));
			}
			else
			{
				_cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim"));
			}
		}

		/// <summary>
		/// uncomplete is its own cue string sent as is. It is not derived from the complete cue or
		/// computed here.
		/// </summary>
		public void cropContainer_3_cropContainer_uncomplete()
		{
			Log.Info("Sending event cropContainer_3 cropContainer_uncomplete");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete")));
		}


		public void cropContainer_3_cropContainer_uncomplete_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_3 cropContainer_uncomplete");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete")));
			}
			else
			{
				_cropContainer_3.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete"));
			}
		}

		/// <summary>
		/// Container 2 repeats container 3's four cues against _cropContainer_2.
		/// </summary>
		public void cropContainer_2_cropContainer_complete()
		{
			Log.Info("Sending event cropContainer_2 cropContainer_complete");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete")));
		}


		public void cropContainer_2_cropContainer_complete_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_2 cropContainer_complete");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete")));
			}
			else
			{
				_cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete"));
			}
		}

		public void cropContainer_2_cropContainer_empty()
		{
			Log.Info("Sending event cropContainer_2 cropContainer_empty");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty")));
		}


		public void cropContainer_2_cropContainer_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_2 cropContainer_empty");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty")));
			}
			else
			{
				_cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty"));
			}
		}

		public void cropContainer_2_cropContainer_anim()
		{
			Log.Info("Sending event cropContainer_2 cropContainer_anim");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim")));
		}


		public void cropContainer_2_cropContainer_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_2 cropContainer_anim");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim")));
			}
			else
			{
				_cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim"));
			}
		}

		public void cropContainer_2_cropContainer_uncomplete()
		{
			Log.Info("Sending event cropContainer_2 cropContainer_uncomplete");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete")));
		}


		public void cropContainer_2_cropContainer_uncomplete_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_2 cropContainer_uncomplete");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete")));
			}
			else
			{
				_cropContainer_2.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete"));
			}
		}

		/// <summary>
		/// Container 1 repeats the same four cues against _cropContainer_1.
		/// </summary>
		public void cropContainer_1_cropContainer_complete()
		{
			Log.Info("Sending event cropContainer_1 cropContainer_complete");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete")));
		}


		public void cropContainer_1_cropContainer_complete_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_1 cropContainer_complete");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete")));
			}
			else
			{
				_cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete"));
			}
		}

		public void cropContainer_1_cropContainer_empty()
		{
			Log.Info("Sending event cropContainer_1 cropContainer_empty");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty")));
		}


		public void cropContainer_1_cropContainer_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_1 cropContainer_empty");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty")));
			}
			else
			{
				_cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty"));
			}
		}

		public void cropContainer_1_cropContainer_anim()
		{
			Log.Info("Sending event cropContainer_1 cropContainer_anim");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim")));
		}


		public void cropContainer_1_cropContainer_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_1 cropContainer_anim");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim")));
			}
			else
			{
				_cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim"));
			}
		}

		public void cropContainer_1_cropContainer_uncomplete()
		{
			Log.Info("Sending event cropContainer_1 cropContainer_uncomplete");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete")));
		}


		public void cropContainer_1_cropContainer_uncomplete_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_1 cropContainer_uncomplete");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete")));
			}
			else
			{
				_cropContainer_1.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete"));
			}
		}

		/// <summary>
		/// Container 0 repeats the same four cues against _cropContainer_0, the last of the four
		/// containers.
		/// </summary>
		public void cropContainer_0_cropContainer_complete()
		{
			Log.Info("Sending event cropContainer_0 cropContainer_complete");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete")));
		}


		public void cropContainer_0_cropContainer_complete_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_0 cropContainer_complete");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete")));
			}
			else
			{
				_cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_complete"));
			}
		}

		public void cropContainer_0_cropContainer_empty()
		{
			Log.Info("Sending event cropContainer_0 cropContainer_empty");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty")));
		}


		public void cropContainer_0_cropContainer_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_0 cropContainer_empty");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty")));
			}
			else
			{
				_cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_empty"));
			}
		}

		public void cropContainer_0_cropContainer_anim()
		{
			Log.Info("Sending event cropContainer_0 cropContainer_anim");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim")));
		}


		public void cropContainer_0_cropContainer_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_0 cropContainer_anim");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim")));
			}
			else
			{
				_cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_anim"));
			}
		}

		public void cropContainer_0_cropContainer_uncomplete()
		{
			Log.Info("Sending event cropContainer_0 cropContainer_uncomplete");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete")));
		}


		public void cropContainer_0_cropContainer_uncomplete_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cropContainer_0 cropContainer_uncomplete");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete")));
			}
			else
			{
				_cropContainer_0.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("cropContainer_uncomplete"));
			}
		}

		/// <summary>
		/// bgElements and bg each take one of two numbered cues, _0 or _1. Their meaning is defined
		/// by the scene's state machines.
		/// </summary>
		public void bgElements_bgElements_1()
		{
			// bgElements_1 and bgElements_0 target _bgElements only. To change both _bgElements
			// and _bg, a caller sends one cue to each.
			Log.Info("Sending event bgElements bgElements_1");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _bgElements.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bgElements_1")));
		}


		public void bgElements_bgElements_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bgElements bgElements_1");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _bgElements.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bgElements_1")));
			}
			else
			{
				_bgElements.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bgElements_1"));
			}
		}

		public void bgElements_bgElements_0()
		{
			Log.Info("Sending event bgElements bgElements_0");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _bgElements.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bgElements_0")));
		}


		public void bgElements_bgElements_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bgElements bgElements_0");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _bgElements.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bgElements_0")));
			}
			else
			{
				_bgElements.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bgElements_0"));
			}
		}

		/// <summary>
		/// bg_1 and bg_0 go to _bg, the last node resolved in InitializeComponent.
		/// </summary>
		public void bg_bg_1()
		{
			Log.Info("Sending event bg bg_1");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _bg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bg_1")));
		}


		public void bg_bg_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bg bg_1");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _bg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bg_1")));
			}
			else
			{
				_bg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bg_1"));
			}
		}

		public void bg_bg_0()
		{
			Log.Info("Sending event bg bg_0");
			global::Pulse.ContextMarshaller.MarshalAsync(
				Game, () => _bg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bg_0")));
		}


		public void bg_bg_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bg bg_0");
				global::Pulse.ContextMarshaller.Marshal(
				Game, () => _bg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bg_0")));
			}
			else
			{
				_bg.StateMachine.SendEvent(new global::Pulse.Events.ParamEvent<string>("bg_0"));
			}
		}


		/// <summary>
		/// These methods are attached to the button Clicked events. They are virtual, so a subclass
		/// can add behaviour. An override that does not call the base method stops the public event
		/// from being raised. They log every tap, even when no handler is attached.
		/// </summary>
		protected virtual void Ontimer_tooltip_btnClicked()
		{
			Log.Info("timer_tooltip_btnClicked");
			// A null event field means no handler is attached, and then the tap ends after the log
			// line.
			if (timer_tooltip_btnClicked != null)
			{
				// Invoking the multicast delegate calls handlers in the order they were added. If
				// one throws, the later handlers are skipped and the exception propagates back
				// into whatever raised the button's Clicked.
				timer_tooltip_btnClicked();
			}
		}

		protected virtual void OnfarmCash_tooltip_btnClicked()
		{
			Log.Info("farmCash_tooltip_btnClicked");
			// Same log, check and invoke steps, for the farmCash tooltip button.
			if (farmCash_tooltip_btnClicked != null)
			{
				farmCash_tooltip_btnClicked();
			}
		}

		protected virtual void OngrandPrize_tooltip_btnClicked()
		{
			Log.Info("grandPrize_tooltip_btnClicked");
			// Same steps for the grandPrize tooltip button. No grandPrize tooltip cue is sent from
			// here.
			if (grandPrize_tooltip_btnClicked != null)
			{
				grandPrize_tooltip_btnClicked();
			}
		}

		protected virtual void OnbuyBtnClicked()
		{
			Log.Info("buyBtnClicked");
			// buyBtnClicked carries no price or deal data. A handler that needs any reads it
			// elsewhere, for example from nodes such as MainPriceText.
			if (buyBtnClicked != null)
			{
				buyBtnClicked();
			}
		}

		protected virtual void OninfoBtnClicked()
		{
			Log.Info("infoBtnClicked");
			// Same steps for the info button. infoBtn_play_sound is not called from here.
			if (infoBtnClicked != null)
			{
				infoBtnClicked();
			}
		}

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			// Same steps for the close button. The view stays attached and undisposed after the
			// event returns.
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		/// <summary>
		/// Detaches the six Clicked handlers attached in InitializeComponent before the base
		/// dispose runs. The null checks cover a button field that was never assigned. Removing a
		/// handler that was never added does nothing, so this is also fine after a failed
		/// construction.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Logged at Trace like the other lifecycle steps, and logged for both values of
			// disposing. The handler removals below also run whatever disposing is.
			Log.Trace("Dispose");
			// Each removal names the same method group as the matching += in InitializeComponent.
			// Delegates built from the same method on the same instance compare equal, so the
			// removal finds the attached handler.
			if (_timer_tooltip_btn != null) _timer_tooltip_btn.Clicked -= Ontimer_tooltip_btnClicked;
			if (_farmCash_tooltip_btn != null) _farmCash_tooltip_btn.Clicked -= OnfarmCash_tooltip_btnClicked;
			if (_grandPrize_tooltip_btn != null) _grandPrize_tooltip_btn.Clicked -= OngrandPrize_tooltip_btnClicked;
			if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
			if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
			// Only the subscriptions to the buttons are removed. Handlers attached to this view's
			// own six public events are left as they are.
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			// Runs last, after the handlers are detached, so disposing the subtree does not route
			// taps to this view.
			base.Dispose(disposing);
		}
	}
}
