/*
 * Wraps a loaded scene subtree in a view node that finds its named child elements, checks each one
 * exists and exposes them to subclasses and callers. The constructor adopts the passed root as a
 * child, then InitializeComponent resolves every element and hooks the info button. A scene
 * missing any element therefore fails with ViewVerificationException during construction. Callers
 * drive the scene through methods that send fixed string events to the state machines of InfoBtn
 * or ChallengeGoalStates, either through ContextMarshaller with Game or directly. Clicks on the
 * info button are re-raised as InfoBtnClicked, and Dispose detaches that handler.
 */
using System;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;
namespace Solrivex.Features.Competitions.BaseViews
{
	#pragma warning disable 0109

	public class SolrivexChallengeInLobby_share_of_coinsViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Static, so one logger named after this class is shared by every instance; all Trace and
		/// Info calls below go through it.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("SolrivexChallengeInLobby_share_of_coinsViewBase", null);
		/// <summary>
		/// The element references are protected so derived views can work on them; only
		/// InitializeComponent assigns them, and the properties below expose them read-only.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.ButtonNode _infoBtn;
		protected Pulse.Scene.BitmapTextNode _rewardText;
		protected Pulse.Scene.BitmapTextNode _percentText;
		protected Pulse.Scene.Node _challengeGoalStates;
		protected Pulse.Scene.TtfTextNode _challengeGoal;
		protected Pulse.Scene.BitmapTextNode _timerText;
		protected Pulse.Scene.ProgressBarNode _challengeProgress;
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		public Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }
		public Pulse.Scene.BitmapTextNode RewardText { get { return _rewardText; } }
		public Pulse.Scene.BitmapTextNode PercentText { get { return _percentText; } }
		public Pulse.Scene.Node ChallengeGoalStates { get { return _challengeGoalStates; } }
		public Pulse.Scene.TtfTextNode ChallengeGoal { get { return _challengeGoal; } }
		public Pulse.Scene.BitmapTextNode TimerText { get { return _timerText; } }
		public Pulse.Scene.ProgressBarNode ChallengeProgress { get { return _challengeProgress; } }
		/// <summary>
		/// Raised from OnInfoBtnClicked on each click of the info button; nothing is raised while
		/// no handler is attached.
		/// </summary>
		public event Action InfoBtnClicked;

		// Here we must load all elements from our scene.
		// View is linked with the own class file of the scene and what we need to do is declare an instance of each scene element as a member in the View class,
		// in InitializeComponent method find an element by name inside the hierarchy and assign to the declared member. 		// Do not forget to unsubscribe from events in Dispose.
		public SolrivexChallengeInLobby_share_of_coinsViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copies the root's bounding rect so this wrapper node covers the same area as the
			// scene it hosts.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookups, so it is already among this node's children
			// when InitializeComponent runs.
			AddChild(root);
			
			// May throw ViewVerificationException, in which case construction fails and no caller
			// receives a half-built view.
			InitializeComponent(root);
		}
			
		/// <summary>
		/// Only logs, then defers to the base implementation.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");			
			base.OnInitialize();
		}		
		
		/// <summary>
		/// Like OnInitialize, this only logs and then defers to the base.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");			
			base.OnDeinitialize();
		}		

		/// <summary>
		/// Looks up each element by name and type and throws ViewVerificationException naming the
		/// field at the first null result, so later lookups are skipped. ChallengeGoal is searched
		/// under _challengeGoalStates rather than _root, so it must sit inside that node. The
		/// Clicked subscription comes last, so a failed lookup leaves no handler attached to the
		/// button.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_infoBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("InfoBtn");
			if (_infoBtn == null)
				throw new ViewVerificationException("Can not find field _infoBtn");
			_rewardText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("RewardText");
			if (_rewardText == null)
				throw new ViewVerificationException("Can not find field _rewardText");
			_percentText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("PercentText");
			if (_percentText == null)
				throw new ViewVerificationException("Can not find field _percentText");
			_challengeGoalStates = _root.BfSearch<Pulse.Scene.Node>("ChallengeGoalStates");
			if (_challengeGoalStates == null)
				throw new ViewVerificationException("Can not find field _challengeGoalStates");
			_challengeGoal = _challengeGoalStates.BfSearch<Pulse.Scene.TtfTextNode>("ChallengeGoal");
			if (_challengeGoal == null)
				throw new ViewVerificationException("Can not find field _challengeGoal");
			_timerText = _root.BfSearch<Pulse.Scene.BitmapTextNode>("TimerText");
			if (_timerText == null)
				throw new ViewVerificationException("Can not find field _timerText");
			_challengeProgress = _root.BfSearch<Pulse.Scene.ProgressBarNode>("ChallengeProgress");
			if (_challengeProgress == null)
				throw new ViewVerificationException("Can not find field _challengeProgress");
			_infoBtn.Clicked += OnInfoBtnClicked;
		}
		
		#region EventHandlers

		/// <summary>
		/// The log line is written at once, but the send itself is handed to
		/// ContextMarshaller.MarshalAsync with Game instead of being made here.
		/// </summary>
		public void InfoBtn_click_sound_play()
		{
			Log.Info("Sending event InfoBtn click_sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		/// <summary>
		/// With marshal true, logs and passes the send to ContextMarshaller.Marshal. With false,
		/// sends directly on the calling thread and writes no log entry.
		/// </summary>
		public void InfoBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn click_sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		/// <summary>
		/// Same pattern as InfoBtn_click_sound_play, with the event click_sound_default.
		/// </summary>
		public void InfoBtn_click_sound_default()
		{
			Log.Info("Sending event InfoBtn click_sound_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		/// <summary>
		/// Mirrors InfoBtn_click_sound_play_Sync; the false branch sends click_sound_default
		/// directly and skips the log.
		/// </summary>
		public void InfoBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn click_sound_default");
				Pulse.ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		
		/// <summary>
		/// From here the ChallengeGoalStates methods come in pairs, one pair per event string. Each
		/// plain method goes through MarshalAsync, and each _Sync method chooses Marshal or a
		/// direct send. The string is passed as is, so renaming it here changes which scene event
		/// is sent.
		/// </summary>
		public void ChallengeGoalStates_HitXTimesFS()
		{
			Log.Info("Sending event ChallengeGoalStates HitXTimesFS");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesFS")));
		}
		
		/// <summary>
		/// When marshal is false the event goes straight to the state machine and no log line is
		/// written.
		/// </summary>
		public void ChallengeGoalStates_HitXTimesFS_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ChallengeGoalStates HitXTimesFS");
				Pulse.ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesFS")));
			}
			else
			{
				_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesFS"));
			}
		}
		
		public void ChallengeGoalStates_HitXTimesEpicWin()
		{
			Log.Info("Sending event ChallengeGoalStates HitXTimesEpicWin");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesEpicWin")));
		}
		
		public void ChallengeGoalStates_HitXTimesEpicWin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ChallengeGoalStates HitXTimesEpicWin");
				Pulse.ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesEpicWin")));
			}
			else
			{
				_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesEpicWin"));
			}
		}
		
		/// <summary>
		/// CompleteChallenge goes to the same ChallengeGoalStates node as the HitXTimes events;
		/// nothing here records which event was sent last.
		/// </summary>
		public void ChallengeGoalStates_CompleteChallenge()
		{
			Log.Info("Sending event ChallengeGoalStates CompleteChallenge");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("CompleteChallenge")));
		}
		
		public void ChallengeGoalStates_CompleteChallenge_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ChallengeGoalStates CompleteChallenge");
				Pulse.ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("CompleteChallenge")));
			}
			else
			{
				_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("CompleteChallenge"));
			}
		}
		
		public void ChallengeGoalStates_HitXTimesBigWin()
		{
			Log.Info("Sending event ChallengeGoalStates HitXTimesBigWin");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBigWin")));
		}
		
		public void ChallengeGoalStates_HitXTimesBigWin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ChallengeGoalStates HitXTimesBigWin");
				Pulse.ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBigWin")));
			}
			else
			{
				_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBigWin"));
			}
		}
		
		public void ChallengeGoalStates_HitXTimesBonus()
		{
			Log.Info("Sending event ChallengeGoalStates HitXTimesBonus");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBonus")));
		}
		
		public void ChallengeGoalStates_HitXTimesBonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ChallengeGoalStates HitXTimesBonus");
				Pulse.ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBonus")));
			}
			else
			{
				_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBonus"));
			}
		}
		
		public void ChallengeGoalStates_HitXTimesMegaWin()
		{
			Log.Info("Sending event ChallengeGoalStates HitXTimesMegaWin");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesMegaWin")));
		}
		
		public void ChallengeGoalStates_HitXTimesMegaWin_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ChallengeGoalStates HitXTimesMegaWin");
				Pulse.ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesMegaWin")));
			}
			else
			{
				_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesMegaWin"));
			}
		}
		
		/// <summary>
		/// SpinXTimes is the last of the seven events this view can send to ChallengeGoalStates.
		/// </summary>
		public void ChallengeGoalStates_SpinXTimes()
		{
			Log.Info("Sending event ChallengeGoalStates SpinXTimes");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("SpinXTimes")));
		}
		
		public void ChallengeGoalStates_SpinXTimes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ChallengeGoalStates SpinXTimes");
				Pulse.ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("SpinXTimes")));
			}
			else
			{
				_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("SpinXTimes"));
			}
		}
		
		/// <summary>
		/// Attached to the info button's Clicked event; it logs, then raises InfoBtnClicked if
		/// anyone subscribed. An override that skips this base call stops the event from reaching
		/// outside handlers.
		/// </summary>
		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			if (InfoBtnClicked != null)
				InfoBtnClicked();
		}
		#endregion
		
		/// <summary>
		/// Detaches OnInfoBtnClicked before base disposal. _infoBtn is null only when
		/// InitializeComponent stopped before finding it, and the check covers that case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_infoBtn != null)
				_infoBtn.Clicked -= OnInfoBtnClicked;
			base.Dispose(disposing);
		}
	}
}
