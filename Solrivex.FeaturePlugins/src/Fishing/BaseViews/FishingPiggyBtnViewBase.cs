/*
 * Wraps a loaded scene subtree as a view. It takes a root node, copies its bounds, attaches it as
 * a child and finds named descendants by breadth-first search, throwing ViewVerificationException
 * as soon as one is missing. Each found node with a state machine gets a pair of methods for each
 * string event: one queues the event through ContextMarshaller.MarshalAsync, the other either
 * sends it through ContextMarshaller.Marshal or sends it directly on the calling thread. Clicks on
 * the open button are passed through a virtual handler to the public openBtnClicked event, and
 * Dispose removes that subscription.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using System;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews{
	/// <summary>
	/// Subclasses get the resolved nodes through the protected fields and can override
	/// OnopenBtnClicked; everything else is exposed read-only through the properties.
	/// </summary>
	public class FishingPiggyBtnViewBase : Pulse.Scene.Node {
		/// <summary>
		/// The same node passed to the constructor and added as this node's child, so SceneRoot
		/// returns the actual scene content, not this wrapper.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// These fields are each assigned once in InitializeComponent; a constructor that returns
		/// normally leaves every one non-null.
		/// </summary>
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.ButtonNode _openBtn;
		protected Pulse.Scene.Node _saleBadgeStates;
		protected Pulse.Scene.Node _maxedOutStates;
		protected Pulse.Scene.Node _multiplierFlagStates;
		protected Pulse.Scene.BitmapTextNode _multiplierFlagText;
		protected Pulse.Scene.Node _piggyAnim;

		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.Node Modes { get { return _modes; } }
		public Pulse.Scene.ButtonNode OpenBtn { get { return _openBtn; } }
		public Pulse.Scene.Node SaleBadgeStates { get { return _saleBadgeStates; } }
		public Pulse.Scene.Node MaxedOutStates { get { return _maxedOutStates; } }
		public Pulse.Scene.Node MultiplierFlagStates { get { return _multiplierFlagStates; } }
		public Pulse.Scene.BitmapTextNode MultiplierFlagText { get { return _multiplierFlagText; } }
		public Pulse.Scene.Node PiggyAnim { get { return _piggyAnim; } }

		/// <summary>
		/// Stays null until something subscribes; it is raised only from OnopenBtnClicked, so it
		/// stops firing once Dispose unhooks the button.
		/// </summary>
		public event Action openBtnClicked;

		public FishingPiggyBtnViewBase(Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager) {

			Log.Trace("Constructor");

			// The wrapper takes the root's rectangle so that code asking this node for its bounds
			// gets the content's size.
			BoundingRect = root.BoundingRect;
			
			
			AddChild(root);
			// If a lookup fails, the exception leaves the constructor after root has already been
			// added as a child.
			InitializeComponent(root);
		}

		protected override void OnInitialize() {
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Each search starts from the parent shown, not from root: openBtn, maxedOutStates,
		/// multiplierFlagStates and piggyAnim must sit under Modes, saleBadgeStates under openBtn,
		/// and multiplierFlagText under multiplierFlagStates. A node named saleBadgeStates that
		/// sits beside openBtn, not under it, is therefore not found here. The Clicked subscription
		/// is the last step, so it happens only when every lookup has succeeded.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root){
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_openBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("openBtn");
			if (_openBtn == null) throw new ViewVerificationException("Can not find field _openBtn");
			_saleBadgeStates = _openBtn.BfSearch<Pulse.Scene.Node>("saleBadgeStates");
			if (_saleBadgeStates == null) throw new ViewVerificationException("Can not find field _saleBadgeStates");
			_maxedOutStates = _modes.BfSearch<Pulse.Scene.Node>("maxedOutStates");
			if (_maxedOutStates == null) throw new ViewVerificationException("Can not find field _maxedOutStates");
			_multiplierFlagStates = _modes.BfSearch<Pulse.Scene.Node>("multiplierFlagStates");
			if (_multiplierFlagStates == null) throw new ViewVerificationException("Can not find field _multiplierFlagStates");
			_multiplierFlagText = _multiplierFlagStates.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierFlagText");
			if (_multiplierFlagText == null) throw new ViewVerificationException("Can not find field _multiplierFlagText");
			_piggyAnim = _modes.BfSearch<Pulse.Scene.Node>("piggyAnim");
			if (_piggyAnim == null) throw new ViewVerificationException("Can not find field _piggyAnim");
			_openBtn.Clicked += OnopenBtnClicked;
		}

		/// <summary>
		/// Returns without waiting; the log line is written on the caller's thread before the
		/// queued send runs.
		/// </summary>
		public void Modes_show(){
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
		}

		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal, not MarshalAsync.
		/// With marshal false it is sent directly on the current thread and nothing is logged,
		/// which suits callers already on the game context. All the _Sync methods below follow this
		/// same pattern.
		/// </summary>
		public void Modes_show_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
			}
		}

		public void Modes_hide(){
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}

		public void Modes_hide_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
			} else {
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			}
		}

		/// <summary>
		/// The event string is the only link to the state machine authored in the scene, so it must
		/// match that machine's event name exactly. The same holds for every trigger method in this
		/// class.
		/// </summary>
		public void openBtn_play_sound(){
			Log.Info("Sending event openBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
		}

		public void openBtn_play_sound_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event openBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
			} else {
				_openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
			}
		}

		public void openBtn_stop_sound(){
			Log.Info("Sending event openBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
		}

		public void openBtn_stop_sound_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event openBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
			} else {
				_openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
			}
		}

		public void openBtn_hide_btn(){
			Log.Info("Sending event openBtn hide_btn");
			ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_btn")));
		}

		public void openBtn_hide_btn_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event openBtn hide_btn");
				ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_btn")));
			} else {
				_openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_btn"));
			}
		}

		/// <summary>
		/// Sends "dis" to the button's state machine, next to the "up" event below; what each state
		/// looks like is defined in the scene, not here.
		/// </summary>
		public void openBtn_dis(){
			Log.Info("Sending event openBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
		}

		public void openBtn_dis_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event openBtn dis");
				ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
			} else {
				_openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}

		public void openBtn_up(){
			Log.Info("Sending event openBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		}

		public void openBtn_up_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event openBtn up");
				ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
			} else {
				_openBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
			}
		}

		/// <summary>
		/// The badge node is a descendant of openBtn, so its state machine is separate from the
		/// button's own show and hide events.
		/// </summary>
		public void saleBadgeStates_sale_show(){
			Log.Info("Sending event saleBadgeStates sale_show");
			ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show")));
		}

		public void saleBadgeStates_sale_show_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event saleBadgeStates sale_show");
				ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show")));
			} else {
				_saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show"));
			}
		}

		public void saleBadgeStates_sale_hide(){
			Log.Info("Sending event saleBadgeStates sale_hide");
			ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide")));
		}

		public void saleBadgeStates_sale_hide_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event saleBadgeStates sale_hide");
				ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide")));
			} else {
				_saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide"));
			}
		}

		/// <summary>
		/// Affects only the maxedOutStates node under Modes; Modes_hide is a separate event on the
		/// parent's state machine.
		/// </summary>
		public void maxedOutStates_maxedOut_show(){
			Log.Info("Sending event maxedOutStates maxedOut_show");
			ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show")));
		}

		public void maxedOutStates_maxedOut_show_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event maxedOutStates maxedOut_show");
				ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show")));
			} else {
				_maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show"));
			}
		}

		public void maxedOutStates_maxedOut_hide(){
			Log.Info("Sending event maxedOutStates maxedOut_hide");
			ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide")));
		}

		public void maxedOutStates_maxedOut_hide_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event maxedOutStates maxedOut_hide");
				ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide")));
			} else {
				_maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide"));
			}
		}

		/// <summary>
		/// Showing the flag does not set its text; callers write MultiplierFlagText separately.
		/// </summary>
		public void multiplierFlagStates_flag_show(){
			Log.Info("Sending event multiplierFlagStates flag_show");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
		}

		public void multiplierFlagStates_flag_show_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates flag_show");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
			} else {
				_multiplierFlagStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
			}
		}

		public void multiplierFlagStates_flag_hide(){
			Log.Info("Sending event multiplierFlagStates flag_hide");
			ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
		}

		public void multiplierFlagStates_flag_hide_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event multiplierFlagStates flag_hide");
				ContextMarshaller.Marshal(Game, () => _multiplierFlagStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
			} else {
				_multiplierFlagStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
			}
		}

		/// <summary>
		/// Selects between the static and idle states of the piggy animation node; no other nodes
		/// are touched.
		/// </summary>
		public void piggyAnim_piggy_static(){
			Log.Info("Sending event piggyAnim piggy_static");
			ContextMarshaller.MarshalAsync(Game, () => _piggyAnim.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("piggy_static")));
		}

		public void piggyAnim_piggy_static_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event piggyAnim piggy_static");
				ContextMarshaller.Marshal(Game, () => _piggyAnim.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("piggy_static")));
			} else {
				_piggyAnim.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("piggy_static"));
			}
		}

		public void piggyAnim_piggy_idle(){
			Log.Info("Sending event piggyAnim piggy_idle");
			ContextMarshaller.MarshalAsync(Game, () => _piggyAnim.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("piggy_idle")));
		}

		public void piggyAnim_piggy_idle_Sync(bool marshal=true){
			if (marshal) {
				Log.Info("Sending event piggyAnim piggy_idle");
				ContextMarshaller.Marshal(Game, () => _piggyAnim.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("piggy_idle")));
			} else {
				_piggyAnim.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("piggy_idle"));
			}
		}

		/// <summary>
		/// An override that skips the base call stops openBtnClicked from firing for outside
		/// listeners.
		/// </summary>
		protected virtual void OnopenBtnClicked(){
			Log.Info("openBtnClicked");
			if (openBtnClicked != null) {
				openBtnClicked();
			}
		}

		/// <summary>
		/// The null check covers a constructor that threw before _openBtn was found, when there is
		/// no handler to remove.
		/// </summary>
		protected override void Dispose(bool disposing) {
			Log.Trace("Dispose");

			if (_openBtn != null) _openBtn.Clicked -= OnopenBtnClicked;
			base.Dispose(disposing);
		}

		/// <summary>
		/// Static, so it is initialized before any instance is built, which lets the constructor's
		/// first Trace call use it; all instances share this one logger, named after the class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingPiggyBtnViewBase");
	}
}
