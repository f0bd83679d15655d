/*
 * Wraps a loaded scene subtree as a typed view. It attaches the given root under itself, finds
 * twenty-two named descendants through chained breadth-first searches, and stores them in
 * protected fields that the rest of the class only reads. The constructor must finish
 * InitializeComponent before any sender or accessor is useful, because every sender dereferences a
 * field that only that method assigns. Callers then drive the scene through the paired sender
 * methods, each of which wraps a fixed string in a ParamEvent and hands it to one element's state
 * machine, either through the game's context or, with marshal false, directly. Input flows the
 * other way, from four ButtonNode Clicked subscriptions through the virtual On...Clicked methods
 * to the public Action events, and Dispose removes those subscriptions before the base disposal
 * runs.
 */
using System;

using Pulse.Scene;
using Pulse.Components;
		

using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews {

/// <summary>
/// Base view for the crop round. It binds named scene elements, forwards four button clicks as C#
/// events, and exposes one pair of senders for each animation event. In each pair, the method
/// without a suffix queues the event, and the _Sync method sends it either through the game context
/// or directly.
/// </summary>
public class FarmHLCropViewBase : Pulse.Scene.Node {
	
	/// <summary>
	/// A single logger shared by every instance. Event sends and clicks log at Info level, while
	/// lifecycle calls log at Trace level.
	/// </summary>
	private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropViewBase");
	

	/// <summary>
	/// Holds the constructor's root node and is the only field not filled by a lookup. The search
	/// for Modes starts here, and every other lookup starts from Modes or from a node found beneath
	/// it.
	/// </summary>
	protected Pulse.Scene.Node _root;
	/// <summary>
	/// Search scope for six lookups: toolIcons_tooltips, toolsPanel, fence, cropSign,
	/// cropController and fenceBack. No sender targets Modes itself, so this class never drives its
	/// state machine.
	/// </summary>
	protected Pulse.Scene.Node _modes;
	/// <summary>
	/// Target of nine senders: complete and spin variants of show and hide, each for top and
	/// bottom, plus empty. It is searched from Modes, not from toolsPanel.
	/// </summary>
	protected Pulse.Scene.Node _toolIcons_tooltips;
	/// <summary>
	/// Search scope for useToolBtn, back and next, and the target of the show and hide senders.
	/// Because useToolBtn is found under it, the price text, particles and tool icon lookups all
	/// run beneath this panel.
	/// </summary>
	protected Pulse.Scene.Node _toolsPanel;
	/// <summary>
	/// One of four ButtonNode fields. Its Clicked event feeds OnuseToolBtnClicked, its own state
	/// machine takes play_sound and stop_sound, and it is the search scope for cropPriceController,
	/// changeToolParticles and toolsController.
	/// </summary>
	protected Pulse.Scene.ButtonNode _useToolBtn;
	/// <summary>
	/// Found under useToolBtn. It holds toolsPriceTxt and receives only show and hide events.
	/// </summary>
	protected Pulse.Scene.Node _cropPriceController;
	/// <summary>
	/// A BitmapTextNode that no method in this class writes to. Outside code reaches it through
	/// ToolsPriceTxt.
	/// </summary>
	protected Pulse.Scene.BitmapTextNode _toolsPriceTxt;
	/// <summary>
	/// Receives show and empty events. It is searched from useToolBtn, not from cropPriceController
	/// or toolsController.
	/// </summary>
	protected Pulse.Scene.Node _changeToolParticles;
	/// <summary>
	/// Receives six events (cash, dis, complete, complete_static, shake and idle) and is the search
	/// scope for toolsPanelIcon.
	/// </summary>
	protected Pulse.Scene.Node _toolsController;
	/// <summary>
	/// Receives ten tool events, a plain form and an _anim form for each number from 0 to 4. It is
	/// found under toolsController.
	/// </summary>
	protected Pulse.Scene.Node _toolsPanelIcon;
	/// <summary>
	/// Searched from toolsPanel, like next. Its Clicked event feeds OnbackClicked, and the view
	/// sends it no state machine events.
	/// </summary>
	protected Pulse.Scene.ButtonNode _back;
	/// <summary>
	/// Its Clicked event feeds OnnextClicked. Like back, it is a pure input: no sender targets it.
	/// </summary>
	protected Pulse.Scene.ButtonNode _next;
	/// <summary>
	/// Takes four events: fence_0, fence_1 and a _flip form of each.
	/// </summary>
	protected Pulse.Scene.Node _fence;
	/// <summary>
	/// Takes only the unprefixed right and left events, and is the search scope for
	/// cropSignController.
	/// </summary>
	protected Pulse.Scene.Node _cropSign;
	/// <summary>
	/// Search scope for four lookups: cropSign_tooltips, cropSign_tooltip_btn, cropIconController
	/// and cropPrizeTxt. Its own state machine takes empty, show, hide and idle.
	/// </summary>
	protected Pulse.Scene.Node _cropSignController;
	/// <summary>
	/// Takes five events: show and hide of a win tooltip on each side, plus empty.
	/// </summary>
	protected Pulse.Scene.Node _cropSign_tooltips;
	/// <summary>
	/// The fourth ButtonNode. Its Clicked event feeds OncropSign_tooltip_btnClicked, and it is
	/// searched from cropSignController, not from cropSign_tooltips.
	/// </summary>
	protected Pulse.Scene.ButtonNode _cropSign_tooltip_btn;
	/// <summary>
	/// Takes empty, show, fly, hide and idle, and is the search scope for cropIconHolder.
	/// </summary>
	protected Pulse.Scene.Node _cropIconController;
	/// <summary>
	/// Looked up under cropIconController and exposed only through CropIconHolder. No sender
	/// targets it.
	/// </summary>
	protected Pulse.Scene.Node _cropIconHolder;
	/// <summary>
	/// A BitmapTextNode searched from cropSignController, not from cropIconController. No method
	/// here writes its text.
	/// </summary>
	protected Pulse.Scene.BitmapTextNode _cropPrizeTxt;
	/// <summary>
	/// Takes show, hide, empty and idle, and is the search scope for cropScenesHolder.
	/// </summary>
	protected Pulse.Scene.Node _cropController;
	/// <summary>
	/// Found under cropController and exposed only through CropScenesHolder.
	/// </summary>
	protected Pulse.Scene.Node _cropScenesHolder;
	/// <summary>
	/// Takes four events whose strings carry the fenceBack prefix. They never match the fence_
	/// strings, even though the numbering is the same.
	/// </summary>
	protected Pulse.Scene.Node _fenceBack;


	/// <summary>
	/// Read-only accessors for the fields filled by InitializeComponent. Once the constructor has
	/// returned, none of them is null.
	/// </summary>
	public Pulse.Scene.Node SceneRoot { get { return _root; } }	public Pulse.Scene.Node Modes { get { return _modes; } }	public Pulse.Scene.Node ToolIcons_tooltips { get { return _toolIcons_tooltips; } }	public Pulse.Scene.Node ToolsPanel { get { return _toolsPanel; } }	public Pulse.Scene.ButtonNode UseToolBtn { get { return _useToolBtn; } }	public Pulse.Scene.Node CropPriceController { get { return _cropPriceController; } }	public Pulse.Scene.BitmapTextNode ToolsPriceTxt { get { return _toolsPriceTxt; } }	public Pulse.Scene.Node ChangeToolParticles { get { return _changeToolParticles; } }	public Pulse.Scene.Node ToolsController { get { return _toolsController; } }	public Pulse.Scene.Node ToolsPanelIcon { get { return _toolsPanelIcon; } }	public Pulse.Scene.ButtonNode Back { get { return _back; } }	public Pulse.Scene.ButtonNode Next { get { return _next; } }	public Pulse.Scene.Node Fence { get { return _fence; } }	public Pulse.Scene.Node CropSign { get { return _cropSign; } }	public Pulse.Scene.Node CropSignController { get { return _cropSignController; } }	public Pulse.Scene.Node CropSign_tooltips { get { return _cropSign_tooltips; } }	public Pulse.Scene.ButtonNode CropSign_tooltip_btn { get { return _cropSign_tooltip_btn; } }	public Pulse.Scene.Node CropIconController { get { return _cropIconController; } }	public Pulse.Scene.Node CropIconHolder { get { return _cropIconHolder; } }	public Pulse.Scene.BitmapTextNode CropPrizeTxt { get { return _cropPrizeTxt; } }	public Pulse.Scene.Node CropController { get { return _cropController; } }	public Pulse.Scene.Node CropScenesHolder { get { return _cropScenesHolder; } }	public Pulse.Scene.Node FenceBack { get { return _fenceBack; } }	
	/// <summary>
	/// Raised by OnuseToolBtnClicked on whatever thread the button raises Clicked on. Handlers that
	/// touch scene nodes may need to use the marshalled senders.
	/// </summary>
	public event Action useToolBtnClicked;
	/// <summary>
	/// Raised only by OnbackClicked. As a multicast Action, it runs every attached handler in the
	/// order they were added, and a handler that throws stops the handlers after it.
	/// </summary>
	public event Action backClicked;
	/// <summary>
	/// Raised only by OnnextClicked. Handlers get no arguments, so one handler attached to both
	/// backClicked and nextClicked cannot tell which button fired.
	/// </summary>
	public event Action nextClicked;
	/// <summary>
	/// Raised only by OncropSign_tooltip_btnClicked. A handler attached twice runs twice per click,
	/// because C# events keep duplicate subscriptions.
	/// </summary>
	public event Action cropSign_tooltip_btnClicked;
	/// <summary>
	/// The supplied root becomes a child of this view and supplies its Game and ContentManager. The
	/// view copies the root's BoundingRect at construction time; later changes to the root's bounds
	/// are not picked up. Construction throws ViewVerificationException if the scene lacks any
	/// element that InitializeComponent expects.
	/// </summary>
	public FarmHLCropViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
		// The body starts only after the base constructor has read root.Game and
		// root.ContentManager, so a null root throws there, before this trace line is written.
		Log.Trace("Constructor");
		
		// The bounds are copied before AddChild so the view already reports the root's size when
		// the child is attached.
		BoundingRect = root.BoundingRect;
		AddChild(root);
		// Runs last, so a lookup failure throws only after the root has already been attached as a
		// child.
		InitializeComponent(root);
	}

	/// <summary>
	/// Adds only a trace line. Lookups and handler wiring already happened in the constructor,
	/// before this method runs.
	/// </summary>
	protected override void OnInitialize() {
		// The trace line comes before the base call, so it is written even if the base
		// initialization throws.
		Log.Trace("OnInitialize");
		
		// Keeps the base Node's own initialization steps. Without this call, only the trace line
		// would remain.
		base.OnInitialize();
	}

	/// <summary>
	/// Adds only a trace line. The click handlers stay attached until Dispose, not until this
	/// method runs.
	/// </summary>
	protected override void OnDeinitialize() {
		// Written before the base call, in the same order as OnInitialize.
		Log.Trace("OnDeinitialize");
		
		// Passes through to the base Node deinitialization. Nothing here clears the fields, so the
		// senders still have targets after this returns.
		base.OnDeinitialize();
	}

	/// <summary>
	/// Resolves every named scene element and stores it in a field. Each lookup searches only below
	/// the element found before it, not the whole tree. For example, toolsPriceTxt is looked for
	/// under cropPriceController, which is under useToolBtn, then toolsPanel, then Modes. Moving a
	/// node in the scene file to another parent therefore breaks the lookup even if its name is
	/// unchanged. BfSearch is breadth-first, so when two descendants share a name, the one nearer
	/// the search root wins. Any element that is missing, or that has the wrong node type, stops
	/// construction with ViewVerificationException naming the field. After this method returns,
	/// every field is non-null. The click handlers are attached only after all lookups succeed.
	/// </summary>
	private void InitializeComponent(Pulse.Scene.Node root) {
		_root = root;
		_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
		if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
		_toolIcons_tooltips = _modes.BfSearch<Pulse.Scene.Node>("toolIcons_tooltips");
		if(_toolIcons_tooltips == null) throw new ViewVerificationException("Can not find field _toolIcons_tooltips");
		_toolsPanel = _modes.BfSearch<Pulse.Scene.Node>("toolsPanel");
		if(_toolsPanel == null) throw new ViewVerificationException("Can not find field _toolsPanel");
		_useToolBtn = _toolsPanel.BfSearch<Pulse.Scene.ButtonNode>("useToolBtn");
		if(_useToolBtn == null) throw new ViewVerificationException("Can not find field _useToolBtn");
		_cropPriceController = _useToolBtn.BfSearch<Pulse.Scene.Node>("cropPriceController");
		if(_cropPriceController == null) throw new ViewVerificationException("Can not find field _cropPriceController");
		_toolsPriceTxt = _cropPriceController.BfSearch<Pulse.Scene.BitmapTextNode>("toolsPriceTxt");
		if(_toolsPriceTxt == null) throw new ViewVerificationException("Can not find field _toolsPriceTxt");
		_changeToolParticles = _useToolBtn.BfSearch<Pulse.Scene.Node>("changeToolParticles");
		if(_changeToolParticles == null) throw new ViewVerificationException("Can not find field _changeToolParticles");
		_toolsController = _useToolBtn.BfSearch<Pulse.Scene.Node>("toolsController");
		if(_toolsController == null) throw new ViewVerificationException("Can not find field _toolsController");
		_toolsPanelIcon = _toolsController.BfSearch<Pulse.Scene.Node>("toolsPanelIcon");
		if(_toolsPanelIcon == null) throw new ViewVerificationException("Can not find field _toolsPanelIcon");
		_back = _toolsPanel.BfSearch<Pulse.Scene.ButtonNode>("back");
		if(_back == null) throw new ViewVerificationException("Can not find field _back");
		_next = _toolsPanel.BfSearch<Pulse.Scene.ButtonNode>("next");
		if(_next == null) throw new ViewVerificationException("Can not find field _next");
		_fence = _modes.BfSearch<Pulse.Scene.Node>("fence");
		if(_fence == null) throw new ViewVerificationException("Can not find field _fence");
		_cropSign = _modes.BfSearch<Pulse.Scene.Node>("cropSign");
		if(_cropSign == null) throw new ViewVerificationException("Can not find field _cropSign");
		_cropSignController = _cropSign.BfSearch<Pulse.Scene.Node>("cropSignController");
		if(_cropSignController == null) throw new ViewVerificationException("Can not find field _cropSignController");
		_cropSign_tooltips = _cropSignController.BfSearch<Pulse.Scene.Node>("cropSign_tooltips");
		if(_cropSign_tooltips == null) throw new ViewVerificationException("Can not find field _cropSign_tooltips");
		_cropSign_tooltip_btn = _cropSignController.BfSearch<Pulse.Scene.ButtonNode>("cropSign_tooltip_btn");
		if(_cropSign_tooltip_btn == null) throw new ViewVerificationException("Can not find field _cropSign_tooltip_btn");
		_cropIconController = _cropSignController.BfSearch<Pulse.Scene.Node>("cropIconController");
		if(_cropIconController == null) throw new ViewVerificationException("Can not find field _cropIconController");
		_cropIconHolder = _cropIconController.BfSearch<Pulse.Scene.Node>("cropIconHolder");
		if(_cropIconHolder == null) throw new ViewVerificationException("Can not find field _cropIconHolder");
		_cropPrizeTxt = _cropSignController.BfSearch<Pulse.Scene.BitmapTextNode>("cropPrizeTxt");
		if(_cropPrizeTxt == null) throw new ViewVerificationException("Can not find field _cropPrizeTxt");
		_cropController = _modes.BfSearch<Pulse.Scene.Node>("cropController");
		if(_cropController == null) throw new ViewVerificationException("Can not find field _cropController");
		_cropScenesHolder = _cropController.BfSearch<Pulse.Scene.Node>("cropScenesHolder");
		if(_cropScenesHolder == null) throw new ViewVerificationException("Can not find field _cropScenesHolder");
		_fenceBack = _modes.BfSearch<Pulse.Scene.Node>("fenceBack");
		if(_fenceBack == null) throw new ViewVerificationException("Can not find field _fenceBack");

		_useToolBtn.Clicked += this.OnuseToolBtnClicked;
		_back.Clicked += this.OnbackClicked;
		_next.Clicked += this.OnnextClicked;
		_cropSign_tooltip_btn.Clicked += this.OncropSign_tooltip_btnClicked;
	}


		/// <summary>
		/// Queues the event for the game's context through MarshalAsync and returns without
		/// waiting. Its effect is therefore not visible when the call returns. A lambda reads the
		/// field when it runs, not when it is queued. Each event name is a plain string and must
		/// match a transition in the element's state machine.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_complete_show_bottom() {
			// The log is written on the calling thread when the send is queued. In the trace, it
			// can therefore appear before the state machine sees the event.
			Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_complete_show_bottom");
			// The ParamEvent is built inside the lambda, so a new event object is created when the
			// queued work runs, not when this method is called.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_show_bottom")));
		}
		/// <summary>
		/// With marshal true, the event is sent through Marshal on the game's context instead of
		/// being queued with MarshalAsync. With marshal false, the event goes straight to the state
		/// machine on the calling thread and is not logged. Pass false only when already on the
		/// game's context.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_complete_show_bottom_Sync(bool marshal = true) {
			// Calling with no argument takes this branch, because marshal defaults to true.
			if(marshal) {
				Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_complete_show_bottom");
				// Logs the same text as the queued sender, so the trace does not show which of the
				// two made the send. The only difference in this branch is Marshal in place of
				// MarshalAsync.
				Pulse.ContextMarshaller.Marshal(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_show_bottom")));
			} else {
				// This branch writes no log line, so sends made with marshal false do not appear
				// in the trace.
				_toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_show_bottom"));
			}
		}
		/// <summary>
		/// Uses the same shape as every unsuffixed sender below: one Info line, then one
		/// MarshalAsync call with a lambda that sends a single fixed string.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_complete_hide_bottom() {
			Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_complete_hide_bottom");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_hide_bottom")));
		}
		/// <summary>
		/// Uses the same shape as every _Sync sender below: a logged Marshal call when marshal is
		/// true, and a direct, unlogged SendEvent otherwise.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_complete_hide_bottom_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_complete_hide_bottom");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_hide_bottom")));
			} else {
				// SendEvent is called before this method returns, unlike the queued form, which
				// only schedules it.
				_toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_hide_bottom"));
			}
		}
		/// <summary>
		/// spin_hide_bottom and complete_hide_bottom are distinct strings. Which one has an effect
		/// is decided by the tooltip's state machine, not by this class.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_spin_hide_bottom() {
			Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_spin_hide_bottom");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_hide_bottom")));
		}
		/// <summary>
		/// For example, calling this with false sends "toolIcons_tooltips_spin_hide_bottom" on the
		/// caller's thread at once and writes nothing to the log.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_spin_hide_bottom_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_spin_hide_bottom");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_hide_bottom")));
			} else {
				_toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_hide_bottom"));
			}
		}
		/// <summary>
		/// Method names follow the pattern element name, underscore, event string. Because this
		/// event string also starts with the element name, the prefix appears twice in the method
		/// name.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_spin_show_top() {
			Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_spin_show_top");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_show_top")));
		}
		/// <summary>
		/// With marshal false, there is no log line and no call through the game's context, so this
		/// variant does nothing beyond SendEvent itself.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_spin_show_top_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_spin_show_top");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_show_top")));
			} else {
				_toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_show_top"));
			}
		}
		/// <summary>
		/// complete_hide_top pairs with complete_show_top. The class does not track which one was
		/// sent last, so it cannot report the tooltip's current state.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_complete_hide_top() {
			Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_complete_hide_top");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_hide_top")));
		}
		/// <summary>
		/// With the default argument, this logs and then calls Marshal with the same lambda body as
		/// the queued sender.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_complete_hide_top_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_complete_hide_top");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_hide_top")));
			} else {
				_toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_hide_top"));
			}
		}
		/// <summary>
		/// No sender checks the element's state before sending. Every decision about whether the
		/// event applies is left to the state machine.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_spin_hide_top() {
			Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_spin_hide_top");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_hide_top")));
		}
		/// <summary>
		/// The string passed in both branches is identical, so marshalled and direct sends are
		/// indistinguishable to the state machine.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_spin_hide_top_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_spin_hide_top");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_hide_top")));
			} else {
				_toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_hide_top"));
			}
		}
		/// <summary>
		/// spin_show_bottom completes the set of four spin events: show and hide, each for top and
		/// bottom.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_spin_show_bottom() {
			Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_spin_show_bottom");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_show_bottom")));
		}
		/// <summary>
		/// The lambda captures this and reads _toolIcons_tooltips only when Marshal runs it, not
		/// when the call is made.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_spin_show_bottom_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_spin_show_bottom");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_show_bottom")));
			} else {
				_toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_spin_show_bottom"));
			}
		}
		/// <summary>
		/// complete_show_top completes the set of four complete events: show and hide, each for top
		/// and bottom.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_complete_show_top() {
			Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_complete_show_top");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_show_top")));
		}
		/// <summary>
		/// Direct sends from here on use the same field as the marshalled ones, so mixing both
		/// forms still targets one state machine.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_complete_show_top_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_complete_show_top");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_show_top")));
			} else {
				_toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_complete_show_top"));
			}
		}
		/// <summary>
		/// empty is the ninth tooltip event, and the only one whose name has no show, hide or spin
		/// part.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_empty() {
			Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_empty")));
		}
		/// <summary>
		/// Calling with false is the one way to send empty without a log line.
		/// </summary>
		public void toolIcons_tooltips_toolIcons_tooltips_empty_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolIcons_tooltips toolIcons_tooltips_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_empty")));
			} else {
				_toolIcons_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolIcons_tooltips_empty"));
			}
		}
		/// <summary>
		/// Drives the tool panel's own state machine. Elements nested inside it, such as
		/// useToolBtn, keep separate state machines and are not changed by this event.
		/// </summary>
		public void toolsPanel_toolsPanel_hide() {
			// Logged as the element name and the event string separated by a space. Every logged
			// send uses that format, so filtering the log by element name finds all of that
			// element's logged sends.
			Log.Info("Sending event toolsPanel toolsPanel_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsPanel_hide")));
		}
		/// <summary>
		/// For example, calling this with no argument writes "Sending event toolsPanel
		/// toolsPanel_hide" and then marshals the send.
		/// </summary>
		public void toolsPanel_toolsPanel_hide_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanel toolsPanel_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsPanel_hide")));
			} else {
				_toolsPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsPanel_hide"));
			}
		}
		/// <summary>
		/// show and hide are the only two events toolsPanel receives from this class.
		/// </summary>
		public void toolsPanel_toolsPanel_show() {
			Log.Info("Sending event toolsPanel toolsPanel_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsPanel_show")));
		}
		/// <summary>
		/// The direct branch relies on _toolsPanel being assigned, which holds once the constructor
		/// has returned.
		/// </summary>
		public void toolsPanel_toolsPanel_show_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanel toolsPanel_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsPanel_show")));
			} else {
				_toolsPanel.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsPanel_show"));
			}
		}
		/// <summary>
		/// play_sound and stop_sound go to the button's state machine, not to a sound API. What
		/// they do depends entirely on the transitions that the button defines.
		/// </summary>
		public void useToolBtn_play_sound() {
			// This event string has no useToolBtn prefix, so it must match the name used in the
			// button's state machine exactly.
			Log.Info("Sending event useToolBtn play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _useToolBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
		}
		/// <summary>
		/// The button's Clicked subscription and these sound events are separate paths. Sending
		/// play_sound does not raise useToolBtnClicked.
		/// </summary>
		public void useToolBtn_play_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event useToolBtn play_sound");
				Pulse.ContextMarshaller.Marshal(Game, () => _useToolBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
			} else {
				_useToolBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
			}
		}
		/// <summary>
		/// stop_sound is a separate string. Nothing here pairs it with an earlier play_sound or
		/// checks that one was sent.
		/// </summary>
		public void useToolBtn_stop_sound() {
			Log.Info("Sending event useToolBtn stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _useToolBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
		}
		/// <summary>
		/// With false, stop_sound reaches the button's state machine directly and leaves no trace
		/// line.
		/// </summary>
		public void useToolBtn_stop_sound_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event useToolBtn stop_sound");
				Pulse.ContextMarshaller.Marshal(Game, () => _useToolBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
			} else {
				_useToolBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
			}
		}
		/// <summary>
		/// cropPriceController sits under useToolBtn in the lookup chain, but events sent here
		/// reach only this element's own state machine.
		/// </summary>
		public void cropPriceController_cropPriceController_hide() {
			Log.Info("Sending event cropPriceController cropPriceController_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropPriceController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropPriceController_hide")));
		}
		/// <summary>
		/// Same branching as the other _Sync senders. Only the target field and the string differ.
		/// </summary>
		public void cropPriceController_cropPriceController_hide_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropPriceController cropPriceController_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropPriceController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropPriceController_hide")));
			} else {
				_cropPriceController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropPriceController_hide"));
			}
		}
		/// <summary>
		/// show is the second of the two events this element takes.
		/// </summary>
		public void cropPriceController_cropPriceController_show() {
			Log.Info("Sending event cropPriceController cropPriceController_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropPriceController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropPriceController_show")));
		}
		/// <summary>
		/// A caller already on the game's context can pass false to skip both the log line and the
		/// Marshal call.
		/// </summary>
		public void cropPriceController_cropPriceController_show_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropPriceController cropPriceController_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropPriceController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropPriceController_show")));
			} else {
				_cropPriceController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropPriceController_show"));
			}
		}
		/// <summary>
		/// Only two events exist for changeToolParticles: show and empty.
		/// </summary>
		public void changeToolParticles_changeToolParticles_show() {
			Log.Info("Sending event changeToolParticles changeToolParticles_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _changeToolParticles.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("changeToolParticles_show")));
		}
		/// <summary>
		/// Both branches send "changeToolParticles_show". Only the route and the logging differ.
		/// </summary>
		public void changeToolParticles_changeToolParticles_show_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event changeToolParticles changeToolParticles_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _changeToolParticles.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("changeToolParticles_show")));
			} else {
				_changeToolParticles.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("changeToolParticles_show"));
			}
		}
		/// <summary>
		/// empty is the second changeToolParticles event and is sent in the same way as show.
		/// </summary>
		public void changeToolParticles_changeToolParticles_empty() {
			Log.Info("Sending event changeToolParticles changeToolParticles_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _changeToolParticles.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("changeToolParticles_empty")));
		}
		/// <summary>
		/// Calling with false sends "changeToolParticles_empty" immediately on the caller's thread.
		/// </summary>
		public void changeToolParticles_changeToolParticles_empty_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event changeToolParticles changeToolParticles_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _changeToolParticles.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("changeToolParticles_empty")));
			} else {
				_changeToolParticles.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("changeToolParticles_empty"));
			}
		}
		/// <summary>
		/// The cash, dis, complete, complete_static, shake and idle events all target one state
		/// machine. Only the transitions defined on toolsController decide which of them are
		/// accepted from the current state.
		/// </summary>
		public void toolsController_toolsController_cash() {
			// All six toolsController senders target the one _toolsController field, whichever
			// form is used.
			Log.Info("Sending event toolsController toolsController_cash");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_cash")));
		}
		/// <summary>
		/// With the default argument, this logs and marshals "toolsController_cash".
		/// </summary>
		public void toolsController_toolsController_cash_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsController toolsController_cash");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_cash")));
			} else {
				_toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_cash"));
			}
		}
		/// <summary>
		/// Sent as "toolsController_dis". The method adds nothing beyond that string.
		/// </summary>
		public void toolsController_toolsController_dis() {
			Log.Info("Sending event toolsController toolsController_dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_dis")));
		}
		/// <summary>
		/// As with every direct send, marshal false here also skips the Info line.
		/// </summary>
		public void toolsController_toolsController_dis_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsController toolsController_dis");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_dis")));
			} else {
				_toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_dis"));
			}
		}
		/// <summary>
		/// complete_static and complete are separate strings, so the choice between them is left to
		/// the caller.
		/// </summary>
		public void toolsController_toolsController_complete_static() {
			Log.Info("Sending event toolsController toolsController_complete_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_complete_static")));
		}
		/// <summary>
		/// For example, calling this with false sends "toolsController_complete_static" straight to
		/// the state machine and writes no log line.
		/// </summary>
		public void toolsController_toolsController_complete_static_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsController toolsController_complete_static");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_complete_static")));
			} else {
				_toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_complete_static"));
			}
		}
		/// <summary>
		/// Sends the plain complete string, not the _static one.
		/// </summary>
		public void toolsController_toolsController_complete() {
			Log.Info("Sending event toolsController toolsController_complete");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_complete")));
		}
		/// <summary>
		/// Same pattern as the other toolsController _Sync senders. Only the string differs.
		/// </summary>
		public void toolsController_toolsController_complete_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsController toolsController_complete");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_complete")));
			} else {
				_toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_complete"));
			}
		}
		/// <summary>
		/// shake is one of the six toolsController events, and is sent without any extra data.
		/// </summary>
		public void toolsController_toolsController_shake() {
			Log.Info("Sending event toolsController toolsController_shake");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_shake")));
		}
		/// <summary>
		/// A direct send with false runs on whatever thread calls it.
		/// </summary>
		public void toolsController_toolsController_shake_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsController toolsController_shake");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_shake")));
			} else {
				_toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_shake"));
			}
		}
		/// <summary>
		/// The ParamEvent carries the event name as its only value. No sender in this class passes
		/// any other data.
		/// </summary>
		public void toolsController_toolsController_idle() {
			Log.Info("Sending event toolsController toolsController_idle");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_idle")));
		}
		/// <summary>
		/// idle is also a suffix on three other elements, but this string carries the
		/// toolsController prefix.
		/// </summary>
		public void toolsController_toolsController_idle_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsController toolsController_idle");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_idle")));
			} else {
				_toolsController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("toolsController_idle"));
			}
		}
		/// <summary>
		/// The tool icon events come in two forms: tool_N and tool_N_anim. Senders exist for N from
		/// 0 to 4. A tool number outside that range has no sender here.
		/// </summary>
		public void toolsPanelIcon_tool_2_anim() {
			// Sent to toolsPanelIcon, not to toolsController, even though toolsPanelIcon is found
			// under toolsController.
			Log.Info("Sending event toolsPanelIcon tool_2_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_2_anim")));
		}
		/// <summary>
		/// With the default argument, this logs and marshals "tool_2_anim".
		/// </summary>
		public void toolsPanelIcon_tool_2_anim_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanelIcon tool_2_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_2_anim")));
			} else {
				_toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_2_anim"));
			}
		}
		/// <summary>
		/// The senders are not in numeric order (tool_1 comes after tool_2_anim), so find them by
		/// name rather than by position.
		/// </summary>
		public void toolsPanelIcon_tool_1() {
			Log.Info("Sending event toolsPanelIcon tool_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_1")));
		}
		/// <summary>
		/// Calling with false sends "tool_1" immediately with no log line.
		/// </summary>
		public void toolsPanelIcon_tool_1_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanelIcon tool_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_1")));
			} else {
				_toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_1"));
			}
		}
		/// <summary>
		/// Plain tool_3, without the _anim suffix.
		/// </summary>
		public void toolsPanelIcon_tool_3() {
			Log.Info("Sending event toolsPanelIcon tool_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_3")));
		}
		/// <summary>
		/// Same branching as the other tool senders. Only the number in the string changes.
		/// </summary>
		public void toolsPanelIcon_tool_3_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanelIcon tool_3");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_3")));
			} else {
				_toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_3"));
			}
		}
		/// <summary>
		/// Plain tool_2. The _anim form has its own sender above.
		/// </summary>
		public void toolsPanelIcon_tool_2() {
			Log.Info("Sending event toolsPanelIcon tool_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_2")));
		}
		public void toolsPanelIcon_tool_2_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanelIcon tool_2");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_2")));
			} else {
				_toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_2"));
			}
		}
		/// <summary>
		/// Plain tool_4, sent through MarshalAsync like every unsuffixed sender.
		/// </summary>
		public void toolsPanelIcon_tool_4() {
			Log.Info("Sending event toolsPanelIcon tool_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_4")));
		}
		public void toolsPanelIcon_tool_4_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanelIcon tool_4");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_4")));
			} else {
				_toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_4"));
			}
		}
		/// <summary>
		/// The _anim form is a separate string from the plain form, so sending tool_1 does not also
		/// send tool_1_anim.
		/// </summary>
		public void toolsPanelIcon_tool_1_anim() {
			Log.Info("Sending event toolsPanelIcon tool_1_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_1_anim")));
		}
		public void toolsPanelIcon_tool_1_anim_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanelIcon tool_1_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_1_anim")));
			} else {
				_toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_1_anim"));
			}
		}
		/// <summary>
		/// Sends "tool_4_anim". The plain "tool_4" needs its own call.
		/// </summary>
		public void toolsPanelIcon_tool_4_anim() {
			Log.Info("Sending event toolsPanelIcon tool_4_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_4_anim")));
		}
		public void toolsPanelIcon_tool_4_anim_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanelIcon tool_4_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_4_anim")));
			} else {
				_toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_4_anim"));
			}
		}
		/// <summary>
		/// Sends "tool_0_anim" to the same state machine as every other tool event.
		/// </summary>
		public void toolsPanelIcon_tool_0_anim() {
			Log.Info("Sending event toolsPanelIcon tool_0_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_0_anim")));
		}
		public void toolsPanelIcon_tool_0_anim_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanelIcon tool_0_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_0_anim")));
			} else {
				_toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_0_anim"));
			}
		}
		/// <summary>
		/// Sends "tool_3_anim" and nothing else.
		/// </summary>
		public void toolsPanelIcon_tool_3_anim() {
			Log.Info("Sending event toolsPanelIcon tool_3_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_3_anim")));
		}
		public void toolsPanelIcon_tool_3_anim_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanelIcon tool_3_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_3_anim")));
			} else {
				_toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_3_anim"));
			}
		}
		/// <summary>
		/// Plain tool_0. Together with tool_0_anim, it completes the pair for number 0.
		/// </summary>
		public void toolsPanelIcon_tool_0() {
			Log.Info("Sending event toolsPanelIcon tool_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_0")));
		}
		public void toolsPanelIcon_tool_0_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event toolsPanelIcon tool_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_0")));
			} else {
				_toolsPanelIcon.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tool_0"));
			}
		}
		/// <summary>
		/// Events for fence and fenceBack have matching names and numbers, but the two state
		/// machines are separate. A caller that wants both elements in step must send to each one.
		/// </summary>
		public void fence_fence_1() {
			// fence_1 and fence_1_flip are separate strings. The class sends whichever one the
			// caller picks and keeps no record of the fence's current side.
			Log.Info("Sending event fence fence_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_1")));
		}
		/// <summary>
		/// For example, calling this with false sends "fence_1" on the caller's thread with no
		/// trace line.
		/// </summary>
		public void fence_fence_1_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event fence fence_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_1")));
			} else {
				_fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_1"));
			}
		}
		/// <summary>
		/// The _flip suffix comes after the number, so the flip event for fence 0 is
		/// "fence_0_flip".
		/// </summary>
		public void fence_fence_0_flip() {
			Log.Info("Sending event fence fence_0_flip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_0_flip")));
		}
		/// <summary>
		/// Same branching as every _Sync sender. Only the target and the string differ.
		/// </summary>
		public void fence_fence_0_flip_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event fence fence_0_flip");
				Pulse.ContextMarshaller.Marshal(Game, () => _fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_0_flip")));
			} else {
				_fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_0_flip"));
			}
		}
		/// <summary>
		/// Sends "fence_1_flip", the flip form for fence 1.
		/// </summary>
		public void fence_fence_1_flip() {
			Log.Info("Sending event fence fence_1_flip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_1_flip")));
		}
		public void fence_fence_1_flip_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event fence fence_1_flip");
				Pulse.ContextMarshaller.Marshal(Game, () => _fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_1_flip")));
			} else {
				_fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_1_flip"));
			}
		}
		/// <summary>
		/// Plain fence_0, the counterpart of fence_1.
		/// </summary>
		public void fence_fence_0() {
			Log.Info("Sending event fence fence_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_0")));
		}
		/// <summary>
		/// With the default argument, this logs and then marshals the send of "fence_0".
		/// </summary>
		public void fence_fence_0_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event fence fence_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_0")));
			} else {
				_fence.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fence_0"));
			}
		}
		/// <summary>
		/// The crop sign events are named "right" and "left" without an element prefix. Every other
		/// element here prefixes its event names with the element name.
		/// </summary>
		public void cropSign_right() {
			// right is sent as a bare string literal, so a renamed transition in the scene's state
			// machine breaks this sender without any compile-time error.
			Log.Info("Sending event cropSign right");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropSign.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("right")));
		}
		/// <summary>
		/// Both branches send "right" to the cropSign state machine.
		/// </summary>
		public void cropSign_right_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropSign right");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropSign.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("right")));
			} else {
				_cropSign.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("right"));
			}
		}
		/// <summary>
		/// left and right are the only two cropSign events.
		/// </summary>
		public void cropSign_left() {
			Log.Info("Sending event cropSign left");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropSign.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("left")));
		}
		/// <summary>
		/// With false, "left" is sent directly and nothing is logged.
		/// </summary>
		public void cropSign_left_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropSign left");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropSign.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("left")));
			} else {
				_cropSign.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("left"));
			}
		}
		/// <summary>
		/// The empty, show, hide and idle events all go to the sign controller's state machine. Its
		/// children, such as cropSign_tooltips and cropIconController, have their own senders.
		/// </summary>
		public void cropSignController_cropSignController_empty() {
			// empty on the sign controller is separate from the empty events of the tooltips and
			// icon elements beneath it.
			Log.Info("Sending event cropSignController cropSignController_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_empty")));
		}
		/// <summary>
		/// Calling with false sends "cropSignController_empty" on the caller's thread.
		/// </summary>
		public void cropSignController_cropSignController_empty_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropSignController cropSignController_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_empty")));
			} else {
				_cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_empty"));
			}
		}
		/// <summary>
		/// show on cropSignController does not reach cropSign, whose own state machine takes only
		/// left and right.
		/// </summary>
		public void cropSignController_cropSignController_show() {
			Log.Info("Sending event cropSignController cropSignController_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_show")));
		}
		/// <summary>
		/// With the default argument, this logs and marshals "cropSignController_show".
		/// </summary>
		public void cropSignController_cropSignController_show_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropSignController cropSignController_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_show")));
			} else {
				_cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_show"));
			}
		}
		/// <summary>
		/// Sends the hide string for the sign controller only.
		/// </summary>
		public void cropSignController_cropSignController_hide() {
			Log.Info("Sending event cropSignController cropSignController_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_hide")));
		}
		/// <summary>
		/// Same branching as the other sign controller senders. Only the string changes.
		/// </summary>
		public void cropSignController_cropSignController_hide_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropSignController cropSignController_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_hide")));
			} else {
				_cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_hide"));
			}
		}
		/// <summary>
		/// idle is shared as a suffix by cropSignController, cropIconController, cropController and
		/// toolsController, but each string carries its element prefix, so none of them match each
		/// other.
		/// </summary>
		public void cropSignController_cropSignController_idle() {
			Log.Info("Sending event cropSignController cropSignController_idle");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_idle")));
		}
		/// <summary>
		/// With false, this sends "cropSignController_idle" directly and logs nothing.
		/// </summary>
		public void cropSignController_cropSignController_idle_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropSignController cropSignController_idle");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_idle")));
			} else {
				_cropSignController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSignController_idle"));
			}
		}
		/// <summary>
		/// Tooltip events for the crop sign come in left and right variants. A show sent on one
		/// side is not undone by a hide sent on the other.
		/// </summary>
		public void cropSign_tooltips_cropSign_tooltips_show_win_right() {
			// win_right and win_left are the two sides. The word win is part of the string, and
			// nothing in this class decides when a win tooltip applies.
			Log.Info("Sending event cropSign_tooltips cropSign_tooltips_show_win_right");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_show_win_right")));
		}
		/// <summary>
		/// With the default argument, this logs and marshals "cropSign_tooltips_show_win_right".
		/// </summary>
		public void cropSign_tooltips_cropSign_tooltips_show_win_right_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropSign_tooltips cropSign_tooltips_show_win_right");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_show_win_right")));
			} else {
				_cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_show_win_right"));
			}
		}
		/// <summary>
		/// The left-side show. Its hide counterpart is hide_win_left.
		/// </summary>
		public void cropSign_tooltips_cropSign_tooltips_show_win_left() {
			Log.Info("Sending event cropSign_tooltips cropSign_tooltips_show_win_left");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_show_win_left")));
		}
		/// <summary>
		/// Calling with false sends "cropSign_tooltips_show_win_left" immediately on the caller's
		/// thread.
		/// </summary>
		public void cropSign_tooltips_cropSign_tooltips_show_win_left_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropSign_tooltips cropSign_tooltips_show_win_left");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_show_win_left")));
			} else {
				_cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_show_win_left"));
			}
		}
		/// <summary>
		/// The left-side hide. It does not send anything to the right side.
		/// </summary>
		public void cropSign_tooltips_cropSign_tooltips_hide_win_left() {
			Log.Info("Sending event cropSign_tooltips cropSign_tooltips_hide_win_left");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_hide_win_left")));
		}
		/// <summary>
		/// Same branching as the other tooltip senders.
		/// </summary>
		public void cropSign_tooltips_cropSign_tooltips_hide_win_left_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropSign_tooltips cropSign_tooltips_hide_win_left");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_hide_win_left")));
			} else {
				_cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_hide_win_left"));
			}
		}
		/// <summary>
		/// The right-side hide, the counterpart of show_win_right.
		/// </summary>
		public void cropSign_tooltips_cropSign_tooltips_hide_win_right() {
			Log.Info("Sending event cropSign_tooltips cropSign_tooltips_hide_win_right");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_hide_win_right")));
		}
		/// <summary>
		/// With false, "cropSign_tooltips_hide_win_right" reaches the state machine before this
		/// method returns.
		/// </summary>
		public void cropSign_tooltips_cropSign_tooltips_hide_win_right_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropSign_tooltips cropSign_tooltips_hide_win_right");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_hide_win_right")));
			} else {
				_cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_hide_win_right"));
			}
		}
		/// <summary>
		/// empty is the fifth cropSign_tooltips event and is not tied to either side.
		/// </summary>
		public void cropSign_tooltips_cropSign_tooltips_empty() {
			Log.Info("Sending event cropSign_tooltips cropSign_tooltips_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_empty")));
		}
		/// <summary>
		/// Both branches send "cropSign_tooltips_empty". Only the false branch skips logging.
		/// </summary>
		public void cropSign_tooltips_cropSign_tooltips_empty_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropSign_tooltips cropSign_tooltips_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_empty")));
			} else {
				_cropSign_tooltips.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropSign_tooltips_empty"));
			}
		}
		/// <summary>
		/// Icon events go to cropIconController, which is found under cropSignController. Hiding
		/// the sign controller does not send any of these events to the icon controller.
		/// </summary>
		public void cropIconController_cropIconController_empty() {
			// empty for the icon controller is a different string from cropSignController_empty,
			// so each element needs its own send.
			Log.Info("Sending event cropIconController cropIconController_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_empty")));
		}
		/// <summary>
		/// Calling with false sends "cropIconController_empty" directly, without a log line.
		/// </summary>
		public void cropIconController_cropIconController_empty_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropIconController cropIconController_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_empty")));
			} else {
				_cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_empty"));
			}
		}
		/// <summary>
		/// Sends the show string for the icon controller only.
		/// </summary>
		public void cropIconController_cropIconController_show() {
			Log.Info("Sending event cropIconController cropIconController_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_show")));
		}
		/// <summary>
		/// With the default argument, this logs and marshals "cropIconController_show".
		/// </summary>
		public void cropIconController_cropIconController_show_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropIconController cropIconController_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_show")));
			} else {
				_cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_show"));
			}
		}
		/// <summary>
		/// fly is the only cropIconController event whose suffix is not also used by
		/// cropSignController.
		/// </summary>
		public void cropIconController_cropIconController_fly() {
			Log.Info("Sending event cropIconController cropIconController_fly");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_fly")));
		}
		/// <summary>
		/// Same branching as the other icon senders. Only the string changes.
		/// </summary>
		public void cropIconController_cropIconController_fly_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropIconController cropIconController_fly");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_fly")));
			} else {
				_cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_fly"));
			}
		}
		/// <summary>
		/// Sends "cropIconController_hide" through MarshalAsync.
		/// </summary>
		public void cropIconController_cropIconController_hide() {
			Log.Info("Sending event cropIconController cropIconController_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_hide")));
		}
		/// <summary>
		/// With false, the hide string is sent on the caller's thread at once.
		/// </summary>
		public void cropIconController_cropIconController_hide_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropIconController cropIconController_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_hide")));
			} else {
				_cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_hide"));
			}
		}
		/// <summary>
		/// idle for the icon controller, separate from the sign controller's idle.
		/// </summary>
		public void cropIconController_cropIconController_idle() {
			Log.Info("Sending event cropIconController cropIconController_idle");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_idle")));
		}
		/// <summary>
		/// With false, "cropIconController_idle" is sent directly and nothing is logged.
		/// </summary>
		public void cropIconController_cropIconController_idle_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropIconController cropIconController_idle");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_idle")));
			} else {
				_cropIconController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropIconController_idle"));
			}
		}
		/// <summary>
		/// Events for cropController drive only that element's state machine. The cropScenesHolder
		/// beneath it has no senders of its own in this view.
		/// </summary>
		public void cropController_cropController_show() {
			// cropController takes show, hide, empty and idle.
			Log.Info("Sending event cropController cropController_show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_show")));
		}
		/// <summary>
		/// With the default argument, this logs and marshals "cropController_show".
		/// </summary>
		public void cropController_cropController_show_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropController cropController_show");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_show")));
			} else {
				_cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_show"));
			}
		}
		/// <summary>
		/// Sends the hide string for cropController only.
		/// </summary>
		public void cropController_cropController_hide() {
			Log.Info("Sending event cropController cropController_hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_hide")));
		}
		/// <summary>
		/// Same branching as every other _Sync sender.
		/// </summary>
		public void cropController_cropController_hide_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropController cropController_hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_hide")));
			} else {
				_cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_hide"));
			}
		}
		/// <summary>
		/// empty for cropController is its own string, separate from the empty events of other
		/// elements.
		/// </summary>
		public void cropController_cropController_empty() {
			Log.Info("Sending event cropController cropController_empty");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_empty")));
		}
		/// <summary>
		/// Calling with false sends "cropController_empty" immediately.
		/// </summary>
		public void cropController_cropController_empty_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropController cropController_empty");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_empty")));
			} else {
				_cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_empty"));
			}
		}
		/// <summary>
		/// Sends "cropController_idle" through MarshalAsync.
		/// </summary>
		public void cropController_cropController_idle() {
			Log.Info("Sending event cropController cropController_idle");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_idle")));
		}
		/// <summary>
		/// With false, the idle string reaches the state machine before this method returns.
		/// </summary>
		public void cropController_cropController_idle_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event cropController cropController_idle");
				Pulse.ContextMarshaller.Marshal(Game, () => _cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_idle")));
			} else {
				_cropController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("cropController_idle"));
			}
		}
		/// <summary>
		/// These mirror the fence_ senders but target fenceBack, which is looked up directly under
		/// Modes rather than under fence.
		/// </summary>
		public void fenceBack_fenceBack_1() {
			// Sends "fenceBack_1" only. The matching fence event is never sent from here.
			Log.Info("Sending event fenceBack fenceBack_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_1")));
		}
		/// <summary>
		/// With false, "fenceBack_1" is sent on the caller's thread and nothing is logged.
		/// </summary>
		public void fenceBack_fenceBack_1_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event fenceBack fenceBack_1");
				Pulse.ContextMarshaller.Marshal(Game, () => _fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_1")));
			} else {
				_fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_1"));
			}
		}
		/// <summary>
		/// The flip form for fenceBack 0, named with the number first and _flip last, as for fence.
		/// </summary>
		public void fenceBack_fenceBack_0_flip() {
			Log.Info("Sending event fenceBack fenceBack_0_flip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_0_flip")));
		}
		/// <summary>
		/// Same branching as the fence _Sync senders. Only the target field differs.
		/// </summary>
		public void fenceBack_fenceBack_0_flip_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event fenceBack fenceBack_0_flip");
				Pulse.ContextMarshaller.Marshal(Game, () => _fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_0_flip")));
			} else {
				_fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_0_flip"));
			}
		}
		/// <summary>
		/// Sends "fenceBack_1_flip" through MarshalAsync.
		/// </summary>
		public void fenceBack_fenceBack_1_flip() {
			Log.Info("Sending event fenceBack fenceBack_1_flip");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_1_flip")));
		}
		/// <summary>
		/// With the default argument, this logs and marshals "fenceBack_1_flip".
		/// </summary>
		public void fenceBack_fenceBack_1_flip_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event fenceBack fenceBack_1_flip");
				Pulse.ContextMarshaller.Marshal(Game, () => _fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_1_flip")));
			} else {
				_fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_1_flip"));
			}
		}
		/// <summary>
		/// Plain fenceBack_0, the counterpart of fenceBack_1.
		/// </summary>
		public void fenceBack_fenceBack_0() {
			Log.Info("Sending event fenceBack fenceBack_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_0")));
		}
		/// <summary>
		/// With false, "fenceBack_0" reaches the state machine directly.
		/// </summary>
		public void fenceBack_fenceBack_0_Sync(bool marshal = true) {
			if(marshal) {
				Log.Info("Sending event fenceBack fenceBack_0");
				Pulse.ContextMarshaller.Marshal(Game, () => _fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_0")));
			} else {
				_fenceBack.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("fenceBack_0"));
			}
		}

	/// <summary>
	/// Runs when the use-tool button raises Clicked, through the subscription made at the end of
	/// InitializeComponent. Subscribers are called only when at least one is attached, so a click
	/// with no listener is logged and otherwise ignored. Overrides that skip the base call stop
	/// useToolBtnClicked from firing.
	/// </summary>
	protected virtual void OnuseToolBtnClicked() {
		// Logged before the null check, so every click is traced even when no handler is attached.
		Log.Info("useToolBtnClicked");
		
			// A null event field means no subscribers, because a C# event field is null until the
			// first handler is added and again after the last one is removed.
			if(useToolBtnClicked != null) {
				useToolBtnClicked();
			}
	}

	/// <summary>
	/// Forwards the back button's click to backClicked only when handlers are attached.
	/// </summary>
	protected virtual void OnbackClicked() {
		// Logged on every back click, whether or not handlers are attached.
		Log.Info("backClicked");
		
			// Same null test as the use-tool handler. With no subscribers, the click ends after
			// the log line.
			if(backClicked != null) {
				backClicked();
			}
	}

	/// <summary>
	/// Forwards the next button's click to nextClicked only when handlers are attached.
	/// </summary>
	protected virtual void OnnextClicked() {
		// Logged on every next click, whether or not handlers are attached.
		Log.Info("nextClicked");
		
			// Invokes nextClicked only when it has at least one handler.
			if(nextClicked != null) {
				nextClicked();
			}
	}

	/// <summary>
	/// Forwards the crop sign tooltip button's click to cropSign_tooltip_btnClicked only when
	/// handlers are attached.
	/// </summary>
	protected virtual void OncropSign_tooltip_btnClicked() {
		// Follows the same pattern as the other three handlers. A subclass can override it to act
		// before the event is raised, or instead of raising it.
		Log.Info("cropSign_tooltip_btnClicked");
		
			// With no subscribers, this click ends after the log line.
			if(cropSign_tooltip_btnClicked != null) {
				cropSign_tooltip_btnClicked();
			}
	}

	/// <summary>
	/// Detaches the four click handlers before the base disposal, so a button still referenced
	/// elsewhere cannot call back into this view after it is gone. Each field is checked for null
	/// first, so disposal does not throw on a button field that was never assigned.
	/// </summary>
	protected override void Dispose(bool disposing) {
		// Written on every call, including repeated ones, because nothing here records that the
		// view was already disposed.
		Log.Trace("Dispose");

		// The handlers are removed whether disposing is true or false. The flag is only passed on
		// to the base call.
		if (_useToolBtn != null) _useToolBtn.Clicked -= this.OnuseToolBtnClicked;
		// Removes the same method group that InitializeComponent added for the back button.
		if (_back != null) _back.Clicked -= this.OnbackClicked;
		// Removes the same method group that InitializeComponent added for the next button.
		if (_next != null) _next.Clicked -= this.OnnextClicked;
		// The last of the four removals. Each one pairs with exactly one subscription made at the
		// end of InitializeComponent.
		if (_cropSign_tooltip_btn != null) _cropSign_tooltip_btn.Clicked -= this.OncropSign_tooltip_btnClicked;

		
		// The base disposal runs last, after the handlers are already detached from the buttons it
		// may tear down.
		base.Dispose(disposing);
	}

}
}
