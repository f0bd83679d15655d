/*
 * Wraps a loaded popup scene in a Node that finds its OK button, that button's BtnName label and a
 * close button, and passes their clicks on as plain C# events. The constructor copies the scene
 * root's bounds, attaches the root as a child, then resolves the named nodes and throws
 * ViewVerificationException if any is missing. The sender methods push fixed string events into
 * one button's state machine, either through ContextMarshaller or directly. Dispose detaches the
 * click handlers that InitializeComponent attached.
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
	public class PopupsPopupsNotEnoughStorageViewBase : Node
	{
		/// <summary>
		/// One static logger shared by every instance and named after the class; it gets the Trace
		/// lifecycle lines and the Info lines for sent events and clicks.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsNotEnoughStorageViewBase");

	#region Scene accessor

		/// <summary>
		/// Set in InitializeComponent to the root passed to the constructor, the same node that
		/// AddChild attached.
		/// </summary>
		protected Node _root;
		/// <summary>Scene root node</summary>
		public Node SceneRoot { get { return _root; } }
	#endregion

	#region Buttons accessor

		protected ButtonNode _okBtn;
		public ButtonNode OkBtn { get { return _okBtn; } }
	#endregion

	#region Labels accessor

		/// <summary>
		/// Found under OkBtn rather than under the scene root, so the scene must nest this label
		/// inside that button.
		/// </summary>
		protected BitmapTextNode _btnName;
		public BitmapTextNode BtnName { get { return _btnName; } }
	#endregion

		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn { get { return _closeBtn; } }

	#region Event handlers
		/// <summary>
		/// Raised from OnOkBtnClicked each time _okBtn reports Clicked; with no subscriber the
		/// click is only logged.
		/// </summary>
		public event Action OkBtnClicked;
		public event Action CloseBtnClicked;
	#endregion

		/// <summary>
		/// root must not be null: its Game and ContentManager are read for the base call before the
		/// body runs.
		/// </summary>
		public PopupsPopupsNotEnoughStorageViewBase(Node root) :
			base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Bounds come from root before it is attached, so this wrapper covers the same area as
			// the scene it holds.
			BoundingRect = root.BoundingRect;

			AddChild(root);

			// Runs after AddChild, so a missing node makes the constructor throw with root already
			// attached to this instance.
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
		/// All three lookups finish before any handler is attached, so a failed lookup leaves no
		/// subscription behind.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null)
				throw new ViewVerificationException("Can not find field _okBtn");
			_btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null)
				throw new ViewVerificationException("Can not find field _btnName");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_okBtn.Clicked += OnOkBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Hands a lambda that sends click_sound_play to OkBtn's state machine to
		/// ContextMarshaller.MarshalAsync with Game; the send itself happens inside the lambda. The
		/// other plain senders below follow this pattern for their own button and string.
		/// </summary>
		public void OkBtn_click_sound_play()
		{
			Log.Info("Sending event OkBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		/// <summary>
		/// marshal defaults to true and then routes through ContextMarshaller.Marshal instead of
		/// MarshalAsync; with false, SendEvent runs at once on the calling thread and no log line
		/// is written.
		/// </summary>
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
		/// Subscribed to _okBtn.Clicked; an override that does not call base stops OkBtnClicked
		/// from being raised.
		/// </summary>
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");

			if (OkBtnClicked != null)
			{
				OkBtnClicked();
			}
		}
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
		/// Handlers are removed before base.Dispose so the buttons hold no delegate back to this
		/// view; the null checks skip fields that were never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

			base.Dispose(disposing);
		}
	}

}
