/*
 * Wraps a loaded popup scene holding two bitmap text nodes and a Close button, finding those nodes
 * by name at construction and throwing ViewVerificationException if any is missing. The Close
 * button's Clicked flows through the virtual OnCloseBtnClicked into the public CloseBtnClicked
 * event. Paired sender methods push hide, up and click sound string events into the button's
 * StateMachine through ContextMarshaller or directly. Nothing here writes to the text nodes; they
 * are only exposed through properties.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using System;
using System.Diagnostics;
using Pulse.Input;
using Solrivex.Common.Services;

namespace Solrivex.BaseViews.Popups {

public class PopupsPopupsExtraBetInfoViewBase : Node {

	private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsExtraBetInfoViewBase");

	protected Node _root;
	/// <summary>
	/// Exposed as ValueBetText; this class never sets its text.
	/// </summary>
	protected BitmapTextNode _valueBetText;
	protected BitmapTextNode _valueOverallBetText;
	protected ButtonNode _closeBtn;

	public Node SceneRoot => _root;
	public BitmapTextNode ValueBetText => _valueBetText;
	public BitmapTextNode ValueOverallBetText => _valueOverallBetText;
	public ButtonNode CloseBtn => _closeBtn;

	public event System.Action CloseBtnClicked;

	/// <summary>
	/// Copies root's BoundingRect and adds root as a child before the lookups, so the wrapper
	/// covers the scene's area; a missing node makes construction throw.
	/// </summary>
	public PopupsPopupsExtraBetInfoViewBase(Node root)
	: base (root.Game, root.ContentManager) {
		Log.Trace("Constructor");

		BoundingRect = root.BoundingRect;
		AddChild(root);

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
	/// All three nodes are searched from the root; CloseBtn's handler is attached only after every
	/// lookup has passed.
	/// </summary>
	private void InitializeComponent(Node root) {

		_root = root;
		_valueBetText = _root.BfSearch<BitmapTextNode>("ValueBetText");
		if (_valueBetText == null) throw new ViewVerificationException("Can not find field _valueBetText");
		_valueOverallBetText = _root.BfSearch<BitmapTextNode>("ValueOverallBetText");
		if (_valueOverallBetText == null) throw new ViewVerificationException("Can not find field _valueOverallBetText");
		_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
		if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
		_closeBtn.Clicked += OnCloseBtnClicked;
	}

	/// <summary>
	/// Queues the hide event for CloseBtn via ContextMarshaller.MarshalAsync with this node's Game.
	/// </summary>
	public void CloseBtn_hide() {
		Log.Info("Sending event CloseBtn hide");
		ContextMarshaller.MarshalAsync(this.Game,() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
	}

	/// <summary>
	/// With marshal false the event is sent directly on the calling thread and no log line is
	/// written.
	/// </summary>
	public void CloseBtn_hide_Sync(bool marshal = true) {
		if (marshal) {
		Log.Info("Sending event CloseBtn hide");
		ContextMarshaller.Marshal(this.Game,() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		else {
		_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}
	}

	public void CloseBtn_up() {
		Log.Info("Sending event CloseBtn up");
		ContextMarshaller.MarshalAsync(this.Game,() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
	}

	public void CloseBtn_up_Sync(bool marshal = true) {
		if (marshal) {
		Log.Info("Sending event CloseBtn up");
		ContextMarshaller.Marshal(this.Game,() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		else {
		_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}
	}

	public void CloseBtn_click_sound_play() {
		Log.Info("Sending event CloseBtn click_sound_play");
		ContextMarshaller.MarshalAsync(this.Game,() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
	}

	public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
		if (marshal) {
		Log.Info("Sending event CloseBtn click_sound_play");
		ContextMarshaller.Marshal(this.Game,() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		else {
		_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}
	}

	public void CloseBtn_click_sound_default() {
		Log.Info("Sending event CloseBtn click_sound_default");
		ContextMarshaller.MarshalAsync(this.Game,() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
	}

	public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
		if (marshal) {
		Log.Info("Sending event CloseBtn click_sound_default");
		ContextMarshaller.Marshal(this.Game,() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		else {
		_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}
	}


		/// <summary>
		/// Runs from CloseBtn's Clicked and forwards to CloseBtnClicked subscribers if there are
		/// any; overrides must call base to keep the event raised.
		/// </summary>
		protected virtual void OnCloseBtnClicked() {
			Log.Info("CloseBtnClicked");

			if (CloseBtnClicked != null) {
				CloseBtnClicked();
			}
		}

	/// <summary>
	/// Removes the Clicked handler before base disposal so the button no longer calls into this
	/// view.
	/// </summary>
	protected override void Dispose(bool disposing) {
		Log.Trace("Dispose");

		if (_closeBtn != null)_closeBtn.Clicked -= OnCloseBtnClicked;

		base.Dispose(disposing);
	}
}
}
