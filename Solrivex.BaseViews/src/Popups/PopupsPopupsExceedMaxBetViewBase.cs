/*
 * Wraps a loaded popup scene that has No, Yes and Close buttons in a Node, finding its named child
 * nodes once at construction and throwing ViewVerificationException if any is absent. Clicks from
 * the scene flow through the virtual On...Clicked handlers into public events, so callers react
 * without touching the scene graph. In the other direction, paired methods send fixed string
 * events into each button's StateMachine, either through ContextMarshaller or directly. Handlers
 * attached in InitializeComponent are removed again in Dispose.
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

public class PopupsPopupsExceedMaxBetViewBase : Node {

	/// <summary>
	/// The logger's name is the class name, so log lines from this view can be filtered by it.
	/// </summary>
	private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsExceedMaxBetViewBase");

	protected Node _root;
	protected ButtonNode _noBtn;
	protected ButtonNode _yesBtn;
	/// <summary>
	/// Found inside YesBtn's subtree, not under the root.
	/// </summary>
	protected BitmapTextNode _btnName;
	protected ButtonNode _closeBtn;

	/// <summary>
	/// The node passed to the constructor, now the only child added here.
	/// </summary>
	public Node SceneRoot => _root;
	public ButtonNode NoBtn => _noBtn;
	public ButtonNode YesBtn => _yesBtn;
	public BitmapTextNode BtnName => _btnName;
	public ButtonNode CloseBtn => _closeBtn;

	/// <summary>
	/// Raised with no arguments, only after the matching button's Clicked fires; each stays null
	/// until something subscribes.
	/// </summary>
	public event System.Action NoBtnClicked;
	public event System.Action YesBtnClicked;
	public event System.Action CloseBtnClicked;

	/// <summary>
	/// This node takes root's Game and ContentManager and copies its BoundingRect so the wrapper
	/// covers the same area, then adopts root as a child before the lookups; a throw from
	/// InitializeComponent aborts construction.
	/// </summary>
	public PopupsPopupsExceedMaxBetViewBase(Node root)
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
	/// Each lookup is checked at once, so the exception names the first missing node; the Clicked
	/// subscriptions come only after all four lookups pass, so a failed lookup leaves no handler
	/// attached.
	/// </summary>
	private void InitializeComponent(Node root) {

		_root = root;
		_noBtn = _root.BfSearch<ButtonNode>("NoBtn");
		if (_noBtn == null) throw new ViewVerificationException("Can not find field _noBtn");
		_yesBtn = _root.BfSearch<ButtonNode>("YesBtn");
		if (_yesBtn == null) throw new ViewVerificationException("Can not find field _yesBtn");
		_btnName = _yesBtn.BfSearch<BitmapTextNode>("BtnName");
		if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
		_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
		if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
		_noBtn.Clicked += OnNoBtnClicked;
		_yesBtn.Clicked += OnYesBtnClicked;
		_closeBtn.Clicked += OnCloseBtnClicked;
	}

	/// <summary>
	/// Hands the click_sound_play send for NoBtn to ContextMarshaller.MarshalAsync with this node's
	/// Game; every parameterless sender below has this shape, differing only in button and event
	/// string.
	/// </summary>
	public void NoBtn_click_sound_play() {
		Log.Info("Sending event NoBtn click_sound_play");
		ContextMarshaller.MarshalAsync(this.Game,() => _noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
	}

	/// <summary>
	/// With marshal true the send goes through ContextMarshaller.Marshal and is logged; with false
	/// it goes straight to the StateMachine on the calling thread and nothing is logged. The other
	/// _Sync methods follow this pattern.
	/// </summary>
	public void NoBtn_click_sound_play_Sync(bool marshal = true) {
		if (marshal) {
		Log.Info("Sending event NoBtn click_sound_play");
		ContextMarshaller.Marshal(this.Game,() => _noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		else {
		_noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}
	}

	public void NoBtn_click_sound_default() {
		Log.Info("Sending event NoBtn click_sound_default");
		ContextMarshaller.MarshalAsync(this.Game,() => _noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
	}

	public void NoBtn_click_sound_default_Sync(bool marshal = true) {
		if (marshal) {
		Log.Info("Sending event NoBtn click_sound_default");
		ContextMarshaller.Marshal(this.Game,() => _noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		else {
		_noBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}
	}

	public void YesBtn_click_sound_play() {
		Log.Info("Sending event YesBtn click_sound_play");
		ContextMarshaller.MarshalAsync(this.Game,() => _yesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
	}

	public void YesBtn_click_sound_play_Sync(bool marshal = true) {
		if (marshal) {
		Log.Info("Sending event YesBtn click_sound_play");
		ContextMarshaller.Marshal(this.Game,() => _yesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		else {
		_yesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
		}
	}

	public void YesBtn_click_sound_default() {
		Log.Info("Sending event YesBtn click_sound_default");
		ContextMarshaller.MarshalAsync(this.Game,() => _yesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
	}

	public void YesBtn_click_sound_default_Sync(bool marshal = true) {
		if (marshal) {
		Log.Info("Sending event YesBtn click_sound_default");
		ContextMarshaller.Marshal(this.Game,() => _yesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		else {
		_yesBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
		}
	}

	/// <summary>
	/// CloseBtn also accepts hide and up, events the No and Yes buttons get no senders for here.
	/// </summary>
	public void CloseBtn_hide() {
		Log.Info("Sending event CloseBtn hide");
		ContextMarshaller.MarshalAsync(this.Game,() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
	}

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
		/// Runs from NoBtn's Clicked, logs, then forwards to NoBtnClicked subscribers, doing
		/// nothing more when there are none; an override that skips base stops the public event
		/// from being raised.
		/// </summary>
		protected virtual void OnNoBtnClicked() {
			Log.Info("NoBtnClicked");

			if (NoBtnClicked != null) {
				NoBtnClicked();
			}
		}

		protected virtual void OnYesBtnClicked() {
			Log.Info("YesBtnClicked");

			if (YesBtnClicked != null) {
				YesBtnClicked();
			}
		}

		protected virtual void OnCloseBtnClicked() {
			Log.Info("CloseBtnClicked");

			if (CloseBtnClicked != null) {
				CloseBtnClicked();
			}
		}

	/// <summary>
	/// Detaches the three Clicked handlers before base disposal so the buttons stop calling into
	/// this view; the null checks skip any field that was never assigned.
	/// </summary>
	protected override void Dispose(bool disposing) {
		Log.Trace("Dispose");

		if (_noBtn != null)_noBtn.Clicked -= OnNoBtnClicked;
		if (_yesBtn != null)_yesBtn.Clicked -= OnYesBtnClicked;
		if (_closeBtn != null)_closeBtn.Clicked -= OnCloseBtnClicked;

		base.Dispose(disposing);
	}
}
}
