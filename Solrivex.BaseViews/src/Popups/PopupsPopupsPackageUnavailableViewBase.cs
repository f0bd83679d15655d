/*
 * Holds a loaded popup scene as a child Node and exposes its three buttons, AskSupportBtn, OkBtn
 * and CloseBtn, plus OkBtn's BtnName label. Construction copies the root's bounds, attaches it,
 * then resolves every named node and throws ViewVerificationException on the first one missing.
 * Each button's Clicked is forwarded through a virtual On...Clicked method to a public Action
 * event. Sender methods push fixed strings such as click_sound_play or hide into a chosen button's
 * state machine, and Dispose unhooks the three click handlers.
 */
using System;
using System.Diagnostics;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsPopupsPackageUnavailableViewBase : Node
	{
		/// <summary>
		/// Static logger shared across instances; the name passed to GetLogger is the class name,
		/// so log lines from this popup can be told apart from the other popup views.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsPackageUnavailableViewBase");

	#region Scene accessor

		protected Node _root;
		/// <summary>Scene root node</summary>
		public Node SceneRoot { get { return _root; } }
	#endregion

	#region Buttons accessor

		/// <summary>
		/// Resolved from the scene root by the name AskSupportBtn; its clicks reach callers as
		/// AskSupportBtnClicked.
		/// </summary>
		protected ButtonNode _askSupportBtn;
		public ButtonNode AskSupportBtn { get { return _askSupportBtn; } }
		protected ButtonNode _okBtn;
		public ButtonNode OkBtn { get { return _okBtn; } }
	#endregion

	#region Labels accessor

		/// <summary>
		/// Searched for under _okBtn, not under the root, so a BtnName placed elsewhere in the
		/// scene fails verification.
		/// </summary>
		protected BitmapTextNode _btnName;
		public BitmapTextNode BtnName { get { return _btnName; } }
	#endregion

		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn { get { return _closeBtn; } }

	#region Event handlers
		/// <summary>
		/// All three events fire only through the protected On...Clicked methods below, which are
		/// hooked to the buttons' Clicked events.
		/// </summary>
		public event Action AskSupportBtnClicked;
		public event Action OkBtnClicked;
		public event Action CloseBtnClicked;
	#endregion

		/// <summary>
		/// A null root throws before the body starts, because root.Game and root.ContentManager
		/// feed the base constructor.
		/// </summary>
		public PopupsPopupsPackageUnavailableViewBase(Node root) :
			base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Copied before AddChild so this wrapper reports the same bounds as the scene it
			// contains.
			BoundingRect = root.BoundingRect;

			AddChild(root);

			// Lookups happen only after the root is a child; a failed lookup throws out of the
			// constructor with the root still attached.
			InitializeComponent(root);
		}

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
		/// Nodes are checked in the order written, so when both AskSupportBtn and CloseBtn are
		/// missing the exception names _askSupportBtn. No handler is attached until every lookup
		/// has passed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
			if (_askSupportBtn == null)
				throw new ViewVerificationException("Can not find field _askSupportBtn");
			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null)
				throw new ViewVerificationException("Can not find field _okBtn");
			_btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null)
				throw new ViewVerificationException("Can not find field _btnName");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_askSupportBtn.Clicked += OnAskSupportBtnClicked;
			_okBtn.Clicked += OnOkBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// The lambda carries the send into ContextMarshaller.MarshalAsync with Game; the log line
		/// is written on the calling thread before that hand-off.
		/// </summary>
		public void AskSupportBtn_click_sound_play()
		{
			Log.Info("Sending event AskSupportBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		/// <summary>
		/// With the default marshal of true the send goes through ContextMarshaller.Marshal;
		/// passing false calls SendEvent straight away on the current thread and skips the log
		/// line.
		/// </summary>
		public void AskSupportBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event AskSupportBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else
			{
				_askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		public void AskSupportBtn_click_sound_default()
		{
			Log.Info("Sending event AskSupportBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		public void AskSupportBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event AskSupportBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else
			{
				_askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		public void OkBtn_click_sound_play()
		{
			Log.Info("Sending event OkBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		public void OkBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event OkBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		public void OkBtn_click_sound_default()
		{
			Log.Info("Sending event OkBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		public void OkBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event OkBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// Only CloseBtn gets hide and up senders; AskSupportBtn and OkBtn have just the two click
		/// sound events.
		/// </summary>
		public void CloseBtn_hide()
		{
			Log.Info("Sending event CloseBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn hide");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		public void CloseBtn_up()
		{
			Log.Info("Sending event CloseBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void CloseBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn up");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

	#region Event handler invoke methods
		/// <summary>
		/// Hooked to _askSupportBtn.Clicked; an override that skips base stops AskSupportBtnClicked
		/// from reaching subscribers.
		/// </summary>
		protected virtual void OnAskSupportBtnClicked()
		{
			Log.Info("AskSupportBtnClicked");

			if (AskSupportBtnClicked != null)
			{
				AskSupportBtnClicked();
			}
		}
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");

			if (OkBtnClicked != null)
			{
				OkBtnClicked();
			}
		}
		/// <summary>
		/// Same pattern for the close button: log, then raise CloseBtnClicked if anyone subscribed.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
	#endregion

		/// <summary>
		/// Unhooks each button's Clicked handler before base.Dispose so the buttons drop their
		/// delegates to this view; fields left null are skipped.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_askSupportBtn != null) _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

			base.Dispose(disposing);
		}
	}

}
