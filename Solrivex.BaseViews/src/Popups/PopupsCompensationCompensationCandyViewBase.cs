/*
 * Wraps a prebuilt scene subtree for a compensation popup and exposes its parts to game code. The
 * constructor adopts the given root node, copies its bounding rectangle and attaches it as a
 * child. It then finds four named descendants by breadth-first search and throws
 * ViewVerificationException if any one is missing. Button clicks are routed through protected
 * virtual handlers that log and raise the public OkBtnClicked and CloseBtnClicked events. The
 * other public methods each send one fixed string event to the state machine of the candy node or
 * a button, either through ContextMarshaller or directly. Dispose unhooks the click handlers
 * before base disposal.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Input;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Base view whose members are tied to node names in the scene; renaming a node in the scene
	/// requires the matching search string below to change with it.
	/// </summary>
	public class PopupsCompensationCompensationCandyViewBase : Node
	{
		/// <summary>
		/// Set once in InitializeComponent and kept for the life of the view; every other field is
		/// a descendant of this node.
		/// </summary>
		protected Node _root;
		protected BitmapTextNode _compensationText;
		protected Node _candy;
		protected ButtonNode _okBtn;
		protected ButtonNode _closeBtn;

		public Node SceneRoot => _root;
		
		public BitmapTextNode CompensationText => _compensationText;

		public Node Candy => _candy;

		public ButtonNode OkBtn => _okBtn;

		public ButtonNode CloseBtn => _closeBtn;

		/// <summary>
		/// The base constructor receives the root's Game and ContentManager, so the view shares
		/// them with the subtree it adopts. InitializeComponent runs last, after the root has been
		/// added as a child.
		/// </summary>
		public PopupsCompensationCompensationCandyViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Static and named by a fixed string, so all instances log under the same category.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationCandyViewBase");

		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// The lookups run in order, and the first missing node throws, leaving the later fields
		/// null. Click handlers are attached only after all four lookups succeed. Search strings
		/// must match the scene names exactly as written, including the lowercase "candy".
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_compensationText = _root.BfSearch<BitmapTextNode>("CompensationText") ?? throw new ViewVerificationException("Can not find field _compensationText");
			_candy = _root.BfSearch<Node>("candy") ?? throw new ViewVerificationException("Can not find field _candy");
			_okBtn = _root.BfSearch<ButtonNode>("OkBtn") ?? throw new ViewVerificationException("Can not find field _okBtn");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn") ?? throw new ViewVerificationException("Can not find field _closeBtn");
			_okBtn.Clicked += OnOkBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Null until someone subscribes; OnOkBtnClicked uses ?.Invoke, so a click with no
		/// subscriber is just logged.
		/// </summary>
		public event Action OkBtnClicked;

		public event Action CloseBtnClicked;

		/// <summary>
		/// Each candy method sends the string event that matches its suffix, here "candy_4", to the
		/// candy node's state machine. The send is wrapped in a lambda and handed to
		/// ContextMarshaller.MarshalAsync.
		/// </summary>
		public void candy_candy_4() {
			Log.Info("Sending event candy candy_4");
			ContextMarshaller.MarshalAsync(Game, ()=> _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_4")));
		}

		/// <summary>
		/// With marshal true (the default), the send is logged and passed to
		/// ContextMarshaller.Marshal. With marshal false, SendEvent runs directly on the calling
		/// thread and nothing is logged.
		/// </summary>
		public void candy_candy_4_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event candy candy_4");
				ContextMarshaller.Marshal(Game, ()=> _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_4")));
			} else {
				_candy.StateMachine.SendEvent(new ParamEvent<string>("candy_4"));
			}
		}

		/// <summary>
		/// Same pattern as candy_candy_4 but sends "candy_1".
		/// </summary>
		public void candy_candy_1() {
			Log.Info("Sending event candy candy_1");
			ContextMarshaller.MarshalAsync(Game, ()=> _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_1")));
		}

		public void candy_candy_1_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event candy candy_1");
				ContextMarshaller.Marshal(Game, ()=> _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_1")));
			} else {
				_candy.StateMachine.SendEvent(new ParamEvent<string>("candy_1"));
			}
		}

		public void candy_candy_3() {
			Log.Info("Sending event candy candy_3");
			ContextMarshaller.MarshalAsync(Game, ()=> _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_3")));
		}

		public void candy_candy_3_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event candy candy_3");
				ContextMarshaller.Marshal(Game, ()=> _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_3")));
			} else {
				_candy.StateMachine.SendEvent(new ParamEvent<string>("candy_3"));
			}
		}

		public void candy_candy_2() {
			Log.Info("Sending event candy candy_2");
			ContextMarshaller.MarshalAsync(Game, ()=> _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_2")));
		}

		public void candy_candy_2_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event candy candy_2");
				ContextMarshaller.Marshal(Game, ()=> _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_2")));
			} else {
				_candy.StateMachine.SendEvent(new ParamEvent<string>("candy_2"));
			}
		}

		public void candy_candy_0() {
			Log.Info("Sending event candy candy_0");
			ContextMarshaller.MarshalAsync(Game, ()=> _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_0")));
		}

		public void candy_candy_0_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event candy candy_0");
				ContextMarshaller.Marshal(Game, ()=> _candy.StateMachine.SendEvent(new ParamEvent<string>("candy_0")));
			} else {
				_candy.StateMachine.SendEvent(new ParamEvent<string>("candy_0"));
			}
		}

		/// <summary>
		/// Sends "click_sound_play" to the OK button's own state machine, not to the candy node.
		/// </summary>
		public void OkBtn_click_sound_play() {
			Log.Info("Sending event OkBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, ()=> _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void OkBtn_click_sound_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event OkBtn click_sound_play");
				ContextMarshaller.Marshal(Game, ()=> _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void OkBtn_click_sound_default() {
			Log.Info("Sending event OkBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, ()=> _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void OkBtn_click_sound_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event OkBtn click_sound_default");
				ContextMarshaller.Marshal(Game, ()=> _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Targets the close button's state machine with "hide"; the methods below send "up" and
		/// the click sound events to the same button.
		/// </summary>
		public void CloseBtn_hide() {
			Log.Info("Sending event CloseBtn hide");
			ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void CloseBtn_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn hide");
				ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void CloseBtn_up() {
			Log.Info("Sending event CloseBtn up");
			ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void CloseBtn_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn up");
				ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void CloseBtn_click_sound_play() {
			Log.Info("Sending event CloseBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn click_sound_play");
				ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void CloseBtn_click_sound_default() {
			Log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn click_sound_default");
				ContextMarshaller.Marshal(Game, ()=> _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Subclasses may override this; an override that does not call base stops OkBtnClicked
		/// from being raised.
		/// </summary>
		protected virtual void OnOkBtnClicked() {
			Log.Info("OkBtnClicked");
			OkBtnClicked?.Invoke();
		}

		protected virtual void OnCloseBtnClicked() {
			Log.Info("CloseBtnClicked");
			CloseBtnClicked?.Invoke();
		}

		/// <summary>
		/// The null checks cover fields left unset when a lookup in InitializeComponent threw
		/// partway. Handlers are removed before base.Dispose so the buttons no longer hold
		/// references to this view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			base.Dispose(disposing);
		}

	}
}
