/*
 * Wraps a loaded scene node as a popup view made of a state node, ParticipatedPopupsStates, and
 * two buttons, PlayNowBtn and CloseBtn. The constructor adds the given root as a child and copies
 * its bounds. It then finds the state node under the root and both buttons under the state node,
 * throwing ViewVerificationException if any of them is absent. Callers send the string events
 * participated_lost, not_participated_win or not_participated_lost to the state node's state
 * machine, and click-sound events to each button's state machine. Button clicks are passed on as
 * the public PlayNowBtnClicked and CloseBtnClicked events, and Dispose removes those
 * subscriptions.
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
	public class SolrivexChallengePopupsParticipatedPopupsViewBase : Node
	{
		#region Logger

		/// <summary>
		/// Static, so every instance of this view writes through one logger named after the class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SolrivexChallengePopupsParticipatedPopupsViewBase");

		#endregion //Logger

		#region SceneElements
		protected Node _root;
		public Node SceneRoot { get { return _root; } }
		/// <summary>
		/// Receives the participated_lost, not_participated_win and not_participated_lost events on
		/// its state machine. It is also the only scope searched for the two buttons.
		/// </summary>
		protected Node _participatedPopupsStates;
		public Node ParticipatedPopupsStates { get { return _participatedPopupsStates; } }
		protected ButtonNode _playNowBtn;
		public ButtonNode PlayNowBtn { get { return _playNowBtn; } }
		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn { get { return _closeBtn; } }

		#endregion //SceneElements
		#region Constructor

		/// <summary>
		/// The base node takes the root's Game and ContentManager. The root is attached before
		/// InitializeComponent runs, so a failed lookup throws with root already a child of this
		/// view.
		/// </summary>
		public SolrivexChallengePopupsParticipatedPopupsViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Order matters here: the state node must be found first, because both buttons are
		/// searched only beneath it. A PlayNowBtn or CloseBtn placed elsewhere under root is not
		/// found and causes a throw. Clicked handlers are attached only after all three lookups
		/// succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._participatedPopupsStates = _root.BfSearch<Node>("ParticipatedPopupsStates");
			if (this._participatedPopupsStates == null) throw new ViewVerificationException("Can not find field _participatedPopupsStates");
			this._playNowBtn = _participatedPopupsStates.BfSearch<ButtonNode>("PlayNowBtn");
			if (this._playNowBtn == null) throw new ViewVerificationException("Can not find field _playNowBtn");
			this._closeBtn = _participatedPopupsStates.BfSearch<ButtonNode>("CloseBtn");
			if (this._closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_playNowBtn.Clicked += OnPlayNowBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}
		#endregion //Initialize

		#region Events

		/// <summary>
		/// Each event below has a plain method and a _Sync method. The plain method logs and queues
		/// the send through ContextMarshaller.MarshalAsync without waiting. The _Sync method sends
		/// through ContextMarshaller.Marshal with a log line, or directly with no log when marshal
		/// is false.
		/// </summary>
		public void ParticipatedPopupsStates_participated_lost()
		{
			Log.Info("Sending event ParticipatedPopupsStates participated_lost");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("participated_lost"))
			);
			
		}

		/// <summary>
		/// Passing marshal false skips both the marshaller and the log line, so the event reaches
		/// the state machine from whatever thread calls this method.
		/// </summary>
		public void ParticipatedPopupsStates_participated_lost_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ParticipatedPopupsStates participated_lost");
				ContextMarshaller.Marshal(
					Game,
					() => _participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("participated_lost"))
				);
			}
			else
			{
				_participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("participated_lost"));
			}
		}

		/// <summary>
		/// Same path as participated_lost; only the event string sent to the state node differs.
		/// </summary>
		public void ParticipatedPopupsStates_not_participated_win()
		{
			Log.Info("Sending event ParticipatedPopupsStates not_participated_win");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("not_participated_win"))
			);
			
		}

		public void ParticipatedPopupsStates_not_participated_win_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ParticipatedPopupsStates not_participated_win");
				ContextMarshaller.Marshal(
					Game,
					() => _participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("not_participated_win"))
				);
			}
			else
			{
				_participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("not_participated_win"));
			}
		}

		public void ParticipatedPopupsStates_not_participated_lost()
		{
			Log.Info("Sending event ParticipatedPopupsStates not_participated_lost");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("not_participated_lost"))
			);
			
		}

		public void ParticipatedPopupsStates_not_participated_lost_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ParticipatedPopupsStates not_participated_lost");
				ContextMarshaller.Marshal(
					Game,
					() => _participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("not_participated_lost"))
				);
			}
			else
			{
				_participatedPopupsStates.StateMachine.SendEvent(new ParamEvent<string>("not_participated_lost"));
			}
		}

		/// <summary>
		/// Targets the button's own state machine, not ParticipatedPopupsStates, so the state
		/// node's current state is not touched by this event.
		/// </summary>
		public void PlayNowBtn_click_sound_play()
		{
			Log.Info("Sending event PlayNowBtn click_sound_play");
			ContextMarshaller.MarshalAsync(
				Game,
				() => _playNowBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
			);
			
		}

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

		/// <summary>
		/// With marshal false, this sends straight to the CloseBtn state machine without logging,
		/// like the other _Sync methods.
		/// </summary>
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
		/// Raised from the PlayNowBtn Clicked handler. Subclasses can override OnPlayNowBtnClicked,
		/// and the event fires only if the override calls the base method.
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
		/// <summary>
		/// The null check lets a click with no subscribers just log. Overriding this method changes
		/// what happens on every CloseBtn click.
		/// </summary>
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
		/// Unsubscribes both handlers before base.Dispose, and skips any button field that is still
		/// null, so disposal does not throw on a view whose buttons were never assigned.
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
