using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Base class for popups_popups_wrongpassword scene view.
	/// </summary>
	public class PopupsPopupsWrongPasswordViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsWrongPasswordViewBase");

		/// <summary>
		/// Gets the actual scene root.
		/// </summary>
		public Node SceneRoot => _root;

		/// <summary>
		/// Gets the TryAgainBtn button in scene.
		/// </summary>
		public ButtonNode TryAgainBtn => _tryAgainBtn;

		/// <summary>
		/// Gets the BtnName bitmap text node in scene.
		/// </summary>
		public BitmapTextNode BtnName => _btnName;

		/// <summary>
		/// Gets the CloseBtn button in scene.
		/// </summary>
		public ButtonNode CloseBtn => _closeBtn;

		/// <summary>
		/// The handler for TryAgainBtn button clicks.
		/// </summary>
		public event Action TryAgainBtnClicked;

		/// <summary>
		/// The handler for CloseBtn button clicks.
		/// </summary>
		public event Action CloseBtnClicked;

		/// <summary>
		/// Protected reference to actual scene root.
		/// </summary>
		protected Node _root;

		/// <summary>
		/// Protected reference to TryAgainBtn button in scene.
		/// </summary>
		protected ButtonNode _tryAgainBtn;

		/// <summary>
		/// Protected reference to BtnName bitmap text node in scene.
		/// </summary>
		protected BitmapTextNode _btnName;

		/// <summary>
		/// Protected reference to CloseBtn button in scene.
		/// </summary>
		protected ButtonNode _closeBtn;

		/// <summary>
		/// Scene view root constructor, copy and wirings scene view node on parent.
		/// </summary>
		/// <param name="root">Scene graph root node.</param>
		public PopupsPopupsWrongPasswordViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// The root node is re-parented under this view, and the view takes its bounding
			// rectangle so it occupies the same area as the loaded scene.
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			// Lookup runs after AddChild, and a missing node throws ViewVerificationException
			// here, so a scene lacking any expected node fails at construction rather than on
			// first use.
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
		/// BtnName is searched under TryAgainBtn, not under the root, so it must stay a descendant
		/// of that button in the scene. The Clicked handlers are attached only after all three
		/// lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_tryAgainBtn = _root.BfSearch<ButtonNode>("TryAgainBtn");
			if (_tryAgainBtn == null)
				throw new ViewVerificationException("Can not find field _tryAgainBtn");

			_btnName = _tryAgainBtn.BfSearch<BitmapTextNode>("BtnName");
			if (_btnName == null)
				throw new ViewVerificationException("Can not find field _btnName");

			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");

			_tryAgainBtn.Clicked += OnTryAgainBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Queues the event through Game.MarshalAsync and returns without waiting for the state
		/// machine to handle it.
		/// </summary>
		public void TryAgainBtn_click_sound_play()
		{
			Log.Info("Sending event TryAgainBtn click_sound_play");
			Game.MarshalAsync(() => _tryAgainBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		/// <summary>
		/// With marshal true this blocks in Game.Marshal until the event is handled. With false the
		/// event is sent on the calling thread, so that caller must already be on the thread
		/// Marshal targets. Only the marshalled path logs.
		/// </summary>
		public void TryAgainBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TryAgainBtn click_sound_play");
				Game.Marshal(() => _tryAgainBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_tryAgainBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void TryAgainBtn_click_sound_default()
		{
			Log.Info("Sending event TryAgainBtn click_sound_default");
			Game.MarshalAsync(() => _tryAgainBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void TryAgainBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TryAgainBtn click_sound_default");
				Game.Marshal(() => _tryAgainBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_tryAgainBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Event names are plain strings matched by the button's state machine, so a rename in the
		/// scene must be matched here.
		/// </summary>
		public void CloseBtn_hide()
		{
			Log.Info("Sending event CloseBtn hide");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn hide");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void CloseBtn_up()
		{
			Log.Info("Sending event CloseBtn up");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void CloseBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn up");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_play");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_default");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Protected virtual method for TryAgainBtn button clicks.<br />
		/// User may override this in derived view.
		/// </summary>
		protected virtual void OnTryAgainBtnClicked()
		{
			// Overrides that skip this base call stop TryAgainBtnClicked from reaching
			// subscribers.
			Log.Info("TryAgainBtnClicked");
			TryAgainBtnClicked?.Invoke();
		}

		/// <summary>
		/// Protected virtual method for CloseBtn button clicks.<br />
		/// User may override this in derived view.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			CloseBtnClicked?.Invoke();
		}

		/// <summary>
		/// Null checks cover a constructor that threw before the handlers were attached. Handlers
		/// are detached before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_tryAgainBtn != null)
				_tryAgainBtn.Clicked -= OnTryAgainBtnClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OnCloseBtnClicked;
			base.Dispose(disposing);
		}
	}
}
