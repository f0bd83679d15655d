/*
 * Wraps a loaded scene node as a popup view with two buttons, PlayNowBtn and CloseBtn. The
 * constructor adds the given root as a child and copies its bounds. It then looks up both buttons
 * by name and subscribes to their Clicked events, which are passed on as the public
 * PlayNowBtnClicked and CloseBtnClicked events. Other methods send the string events
 * click_sound_play and click_sound_default to each button's state machine, either through
 * ContextMarshaller or directly. Dispose removes the Clicked subscriptions before the base class
 * disposes.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;

namespace Solrivex.Features.Competitions.BaseViews
{
	public class SolrivexChallengePopupsInfoPopupViewBase : Node
	{
		#region Logger

		/// <summary>
		/// Static, so every instance of this view writes through one logger named after the class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SolrivexChallengePopupsInfoPopupViewBase");

		#endregion //Logger

		#region SceneElements
		protected Node _root;
		public Node SceneRoot { get { return _root; } }
		protected ButtonNode _playNowBtn;
		public ButtonNode PlayNowBtn { get { return _playNowBtn; } }
		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn { get { return _closeBtn; } }

		#endregion //SceneElements
		#region Constructor

		/// <summary>
		/// The base node is built from the root's Game and ContentManager, so the view shares the
		/// wrapped scene's game and content context. The root is added as a child before the
		/// lookups run, so if a button is missing, the exception is thrown with root already
		/// attached.
		/// </summary>
		public SolrivexChallengePopupsInfoPopupViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			InitializeComponent(root);
		}

		#endregion //Constructor
		#region Initialize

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
		/// Both lookups finish before any handler is attached. If either button is missing,
		/// ViewVerificationException is thrown and no Clicked subscription exists yet.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._playNowBtn = _root.BfSearch<ButtonNode>("PlayNowBtn");
			if (this._playNowBtn == null) throw new ViewVerificationException("Can not find field _playNowBtn");
			this._closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (this._closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_playNowBtn.Clicked += OnPlayNowBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}
		#endregion //Initialize

		#region Events

		/// <summary>
		/// The send is handed to ContextMarshaller.MarshalAsync with Game, and this method returns
		/// without waiting for it. The log line is written before the send itself runs.
		/// </summary>
		public void PlayNowBtn_click_sound_play()
		{
			Log.Info("Sending event PlayNowBtn click_sound_play");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _playNowBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
			);
			
		}

		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal and is logged. With
		/// marshal false, it is sent on the calling thread and nothing is logged.
		/// </summary>
		public void PlayNowBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event PlayNowBtn click_sound_play");
				ContextMarshaller.Marshal(
					Game,
					() => _playNowBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
				);
			}
			else
			{
				_playNowBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void PlayNowBtn_click_sound_default()
		{
			Log.Info("Sending event PlayNowBtn click_sound_default");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _playNowBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
			);
			
		}

		public void PlayNowBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event PlayNowBtn click_sound_default");
				ContextMarshaller.Marshal(
					Game,
					() => _playNowBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
				);
			}
			else
			{
				_playNowBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
			);
			
		}

		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_play");
				ContextMarshaller.Marshal(
					Game,
					() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
				);
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
			);
			
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_default");
				ContextMarshaller.Marshal(
					Game,
					() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
				);
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Raised from the button's Clicked through OnPlayNowBtnClicked. The null check means a
		/// click with no subscribers only writes the log line.
		/// </summary>
		public event Action PlayNowBtnClicked;
		protected virtual void OnPlayNowBtnClicked()
		{
			Log.Info("PlayNowBtnClicked");
			if (PlayNowBtnClicked != null)
			{
				PlayNowBtnClicked();
			}
		}

		public event Action CloseBtnClicked;
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
		#endregion //Events

		#region Disposal

		/// <summary>
		/// The null checks let Dispose run even if a button field was never assigned. Unsubscribing
		/// before base.Dispose keeps later button clicks from calling back into this view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_playNowBtn != null) _playNowBtn.Clicked -= OnPlayNowBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			base.Dispose(disposing);
		}

		#endregion //Disposal
	}
}
