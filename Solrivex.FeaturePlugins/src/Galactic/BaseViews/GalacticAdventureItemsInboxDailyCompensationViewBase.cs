/*
 * Wraps a prebuilt scene node as a view with an amount text, a chip_type node and three buttons.
 * The constructor adds the given root as a child, copies its bounds and finds each required
 * descendant by name, throwing ViewVerificationException if one is missing, so later members can
 * rely on the fields being set. Public methods send fixed string events to the state machines of
 * chip_type or CloseBtn, either through Pulse.ContextMarshaller with Game or directly. Button
 * Clicked events are raised again as this class's own events until Dispose removes the handlers.
 */
using System;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
	/// <summary>
	/// To react to the buttons, subscribe to the public *Clicked events or override the protected
	/// On*Clicked methods.
	/// </summary>
	public class GalacticAdventureItemsInboxDailyCompensationViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// _root is the node given to the constructor, and the other fields are descendants found
		/// in it by name. Nothing reassigns them after InitializeComponent, so they keep the nodes
		/// found then for the view's lifetime.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// This class never writes the text; callers reach the node through Amount.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _amount;
		protected Pulse.Scene.Node _chip_type;
		protected Pulse.Scene.ButtonNode _closeBtn;
		protected Pulse.Scene.ButtonNode _okBtn;
		protected Pulse.Scene.ButtonNode _infoBtn;

		public Pulse.Scene.Node SceneRoot {
			get { return _root; }
		}

		public Pulse.Scene.BitmapTextNode Amount {
			get { return _amount; }
		}

		public Pulse.Scene.Node Chip_type {
			get { return _chip_type; }
		}

		public Pulse.Scene.ButtonNode CloseBtn {
			get { return _closeBtn; }
		}

		public Pulse.Scene.ButtonNode OkBtn {
			get { return _okBtn; }
		}

		public Pulse.Scene.ButtonNode InfoBtn {
			get { return _infoBtn; }
		}

		/// <summary>
		/// The base receives the root's Game and ContentManager, so the wrapper shares them. Game
		/// is also the context passed to every marshalled send below.
		/// </summary>
		public GalacticAdventureItemsInboxDailyCompensationViewBase (Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace ("Constructor");
			// Taking the root's bounding rectangle gives the wrapper the same extent as the
			// content it holds.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookups run, so if a lookup throws, the constructor
			// fails with the root already added as a child.
			this.AddChild (root);
			InitializeComponent (root);
		}

		protected override void OnInitialize ()
		{
			Log.Trace ("OnInitialize");
			base.OnInitialize ();
		}

		protected override void OnDeinitialize ()
		{
			Log.Trace ("OnDeinitialize");
			base.OnDeinitialize ();
		}

		/// <summary>
		/// Lookups run in order and the first missing name throws. For example, if the scene lacks
		/// "OkBtn", then _amount, _chip_type and _closeBtn are already set and the message reads
		/// "Can not find field _okBtn". Clicked handlers are attached only after all five nodes are
		/// found, so a failure leaves no subscriptions.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_amount = _root.BfSearch<Pulse.Scene.BitmapTextNode> ("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
			_chip_type = _root.BfSearch<Pulse.Scene.Node> ("chip_type");
			if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
			_closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode> ("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_okBtn = _root.BfSearch<Pulse.Scene.ButtonNode> ("OkBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_infoBtn = _root.BfSearch<Pulse.Scene.ButtonNode> ("InfoBtn");
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
			_closeBtn.Clicked += this.OnCloseBtnClicked;
			_okBtn.Clicked += this.OnOkBtnClicked;
			_infoBtn.Clicked += this.OnInfoBtnClicked;
		}

		/// <summary>
		/// Logs, then hands the send to MarshalAsync and returns without waiting. The lambda reads
		/// _chip_type when it runs, not when it is queued. Each call builds a new
		/// ParamEvent&lt;string&gt; that carries only the event name; the other CHIP_n methods
		/// differ only in that name.
		/// </summary>
		public void chip_type_CHIP_3() {
			Log.Info ("Sending event chip_type CHIP_3");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3") ) );
		}

		/// <summary>
		/// With marshal true the send goes through Marshal with Game. With false, SendEvent is
		/// called directly in the caller's context and no log line is written.
		/// </summary>
		public void chip_type_CHIP_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event chip_type CHIP_3");
				Pulse.ContextMarshaller.Marshal (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3") ) );
			}
			else {
				_chip_type.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("CHIP_3") );
			}
		}
		
		public void chip_type_CHIP_2() {
			Log.Info ("Sending event chip_type CHIP_2");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2") ) );
		}

		public void chip_type_CHIP_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event chip_type CHIP_2");
				Pulse.ContextMarshaller.Marshal (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2") ) );
			}
			else {
				_chip_type.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("CHIP_2") );
			}
		}
		
		public void chip_type_CHIP_5() {
			Log.Info ("Sending event chip_type CHIP_5");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5") ) );
		}

		public void chip_type_CHIP_5_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event chip_type CHIP_5");
				Pulse.ContextMarshaller.Marshal (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5") ) );
			}
			else {
				_chip_type.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("CHIP_5") );
			}
		}
		
		public void chip_type_CHIP_4() {
			Log.Info ("Sending event chip_type CHIP_4");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4") ) );
		}

		public void chip_type_CHIP_4_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event chip_type CHIP_4");
				Pulse.ContextMarshaller.Marshal (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4") ) );
			}
			else {
				_chip_type.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("CHIP_4") );
			}
		}
		
		public void chip_type_CHIP_1() {
			Log.Info ("Sending event chip_type CHIP_1");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1") ) );
		}

		public void chip_type_CHIP_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event chip_type CHIP_1");
				Pulse.ContextMarshaller.Marshal (Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1") ) );
			}
			else {
				_chip_type.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("CHIP_1") );
			}
		}
		
		/// <summary>
		/// These methods target the close button's own state machine with "hide", "up",
		/// "click_sound_play" or "click_sound_default". The class has no such methods for OkBtn or
		/// InfoBtn.
		/// </summary>
		public void CloseBtn_hide() {
			Log.Info ("Sending event CloseBtn hide");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide") ) );
		}

		public void CloseBtn_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event CloseBtn hide");
				Pulse.ContextMarshaller.Marshal (Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide") ) );
			}
			else {
				_closeBtn.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("hide") );
			}
		}
		
		public void CloseBtn_up() {
			Log.Info ("Sending event CloseBtn up");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up") ) );
		}

		public void CloseBtn_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event CloseBtn up");
				Pulse.ContextMarshaller.Marshal (Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up") ) );
			}
			else {
				_closeBtn.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("up") );
			}
		}
		
		public void CloseBtn_click_sound_play() {
			Log.Info ("Sending event CloseBtn click_sound_play");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play") ) );
		}

		public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event CloseBtn click_sound_play");
				Pulse.ContextMarshaller.Marshal (Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play") ) );
			}
			else {
				_closeBtn.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("click_sound_play") );
			}
		}
		
		public void CloseBtn_click_sound_default() {
			Log.Info ("Sending event CloseBtn click_sound_default");
			Pulse.ContextMarshaller.MarshalAsync (Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default") ) );
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info ("Sending event CloseBtn click_sound_default");
				Pulse.ContextMarshaller.Marshal (Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default") ) );
			}
			else {
				_closeBtn.StateMachine.SendEvent (new Pulse.Events.ParamEvent<string>("click_sound_default") );
			}
		}
		
		public event System.Action CloseBtnClicked;
		/// <summary>
		/// Runs on each Clicked of _closeBtn. It always logs, then raises CloseBtnClicked only if a
		/// handler is subscribed, so a click with no listener ends at the log. An override that
		/// skips base stops the public event from firing.
		/// </summary>
		protected virtual void OnCloseBtnClicked ()
		{
			Log.Info ("CloseBtnClicked");
			if (CloseBtnClicked != null) {
				CloseBtnClicked ();
			}
		}

		public event System.Action OkBtnClicked;
		/// <summary>
		/// Same relay for OkBtn: it logs, then raises OkBtnClicked if anyone is subscribed.
		/// </summary>
		protected virtual void OnOkBtnClicked ()
		{
			Log.Info ("OkBtnClicked");
			if (OkBtnClicked != null) {
				OkBtnClicked ();
			}
		}

		public event System.Action InfoBtnClicked;
		/// <summary>
		/// Same relay for InfoBtn; an override that omits base suppresses InfoBtnClicked.
		/// </summary>
		protected virtual void OnInfoBtnClicked ()
		{
			Log.Info ("InfoBtnClicked");
			if (InfoBtnClicked != null) {
				InfoBtnClicked ();
			}
		}

		/// <summary>
		/// Removes the three handlers before base disposal. The null guards let this run even when
		/// a button field was never assigned. Because the constructor subscribes each handler
		/// exactly once, one removal per button detaches it fully.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			Log.Trace ("Dispose");
			if (_closeBtn != null)_closeBtn.Clicked -= this.OnCloseBtnClicked;
			if (_okBtn != null)_okBtn.Clicked -= this.OnOkBtnClicked;
			if (_infoBtn != null)_infoBtn.Clicked -= this.OnInfoBtnClicked;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Static, so all instances share one logger named after the class. Trace records lifecycle
		/// calls and Info records sent events and clicks.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsInboxDailyCompensationViewBase");

	}
}
