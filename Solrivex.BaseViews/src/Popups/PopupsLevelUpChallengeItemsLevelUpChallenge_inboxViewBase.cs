/*
 * Wraps a loaded scene node as the level-up challenge inbox popup. The constructor takes the
 * root's BoundingRect, adds the root as a child, then resolves CloseBtn, OkBtn and InfoBtn from
 * the root, throwing ViewVerificationException for the first one not found. Each button's Clicked
 * is forwarded through a protected virtual handler to a public Action event. The CloseBtn methods
 * send "hover", "hide", "up", "play" or "stop" to that button's state machine. Each one comes in a
 * MarshalAsync form and a _Sync form. Dispose removes the three click handlers.
 */
namespace Solrivex.BaseViews.Popups
{
	using System;
	using Pulse.Components;
	using Pulse.Scene;
	using Pulse.Utils;
	using Pulse.Events;
	using Pulse;


	public class PopupsLevelUpChallengeItemsLevelUpChallenge_inboxViewBase : Node
	{
		protected Node _root;
		protected ButtonNode _closeBtn;
		protected ButtonNode _okBtn;
		protected ButtonNode _infoBtn;

		public Node SceneRoot { get { return _root; }}
		public ButtonNode CloseBtn { get { return _closeBtn; }}
		public ButtonNode OkBtn { get { return _okBtn; }}
		public ButtonNode InfoBtn { get { return _infoBtn; }}
		private static readonly global::MetroLog.ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger ("PopupsLevelUpChallengeItemsLevelUpChallenge_inboxViewBase", null);

		public PopupsLevelUpChallengeItemsLevelUpChallenge_inboxViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);

			// This must follow AddChild. The lookups are checked in the order CloseBtn, OkBtn,
			// InfoBtn, so only the first missing node is reported.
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
		/// Handlers are attached only after all three lookups succeed, so a thrown exception leaves
		/// no button subscribed to this view.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
			_infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _infoBtn");

			_closeBtn.Clicked += OnCloseBtnClicked;
			_okBtn.Clicked += OnOkBtnClicked;
			_infoBtn.Clicked += OnInfoBtnClicked;
		}

		/// <summary>
		/// Every CloseBtn pair below follows one pattern. The plain method hands the send to
		/// ContextMarshaller.MarshalAsync with Game, while the _Sync method uses Marshal when
		/// marshal is true.
		/// </summary>
		public void CloseBtn_hover()
		{
			Log.Info("Sending event CloseBtn hover");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
		}

		/// <summary>
		/// Passing false sends "hover" directly on the calling thread and writes no log line.
		/// </summary>
		public void CloseBtn_hover_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn hover");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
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
			}
			else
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
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void CloseBtn_play()
		{
			Log.Info("Sending event CloseBtn play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
		}

		public void CloseBtn_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play"));
			}
		}

		public void CloseBtn_stop()
		{
			Log.Info("Sending event CloseBtn stop");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
		}

		public void CloseBtn_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"));
			}
		}

		/// <summary>
		/// These are raised by the protected handlers below. Because of the null-conditional
		/// invoke, a click with no subscribers only logs.
		/// </summary>
		public event Action CloseBtnClicked;
		public event Action OkBtnClicked;
		public event Action InfoBtnClicked;

		/// <summary>
		/// Subclasses may override this. Skipping the base call suppresses both the log line and
		/// CloseBtnClicked.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			CloseBtnClicked?.Invoke();
		}

		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");
			OkBtnClicked?.Invoke();
		}

		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			InfoBtnClicked?.Invoke();
		}

		/// <summary>
		/// The null checks let disposal proceed when a button field was never assigned.
		/// Unsubscribing before base.Dispose stops later clicks from reaching these handlers.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
			base.Dispose(disposing);
		}
	}
}
