/*
 * Presents a loaded scene subtree as a view node whose named elements are located, verified and
 * made available to subclasses and callers. Construction adds the given root as a child, after
 * which InitializeComponent resolves each element and subscribes to the info button. If any
 * element is absent, ViewVerificationException escapes the constructor. Public methods send fixed
 * string events to the state machines of InfoBtn or ChallengeGoalStates, queued through
 * ContextMarshaller with Game or sent directly. Info button clicks surface as the InfoBtnClicked
 * event, and Dispose removes that subscription.
 */
using System;
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;
namespace Solrivex.Features.Competitions.BaseViews
{
	#pragma warning disable 0109

	public class SolrivexChallengeInLobby_share_of_coins_packViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// One static logger, named after this class, serves every instance and receives all Trace
		/// and Info calls in this view.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("SolrivexChallengeInLobby_share_of_coins_packViewBase", null);
		/// <summary>
		/// Protected so derived views can act on the elements; InitializeComponent is the only
		/// place that sets them, and the properties below give read-only access.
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
		/// Fired by OnInfoBtnClicked for each info button click; with no handlers attached nothing
		/// is raised.
		/// </summary>
		public event Action InfoBtnClicked;

		// Here we must load all elements from our scene.
		// View is linked with the own class file of the scene and what we need to do is declare an instance of each scene element as a member in the View class,
		// in InitializeComponent method find an element by name inside the hierarchy and assign to the declared member. 		// Do not forget to unsubscribe from events in Dispose.
		public SolrivexChallengeInLobby_share_of_coins_packViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// This node takes the root's bounding rect, so its area matches the scene it wraps.
			BoundingRect = root.BoundingRect;
			// Adding the root first means it is already a child of this node when the lookups run.
			AddChild(root);
			
			// A missing element throws ViewVerificationException here, so construction fails
			// instead of returning a partial view.
			InitializeComponent(root);
		}
			
		/// <summary>
		/// Logs, then leaves all work to the base implementation.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");			
			base.OnInitialize();
		}		
		
		/// <summary>
		/// Logs, then leaves deinitialization to the base.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");			
			base.OnDeinitialize();
		}		

		/// <summary>
		/// Resolves each element by name and type, throwing ViewVerificationException with the
		/// field name at the first null, which skips the remaining lookups. ChallengeGoal is looked
		/// up inside _challengeGoalStates, not _root, so the scene must nest it there. Subscribing
		/// to Clicked is the final step, so a failed lookup never leaves the button with a handler.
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
		/// Logs immediately but does not send; the send is passed to ContextMarshaller.MarshalAsync
		/// with Game.
		/// </summary>
		public void InfoBtn_click_sound_play()
		{
			Log.Info("Sending event InfoBtn click_sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		/// <summary>
		/// When marshal is true, logs and routes the send through ContextMarshaller.Marshal. When
		/// false, sends on the calling thread without logging.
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
		/// Same pattern as InfoBtn_click_sound_play, sending click_sound_default.
		/// </summary>
		public void InfoBtn_click_sound_default()
		{
			Log.Info("Sending event InfoBtn click_sound_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		/// <summary>
		/// Mirrors InfoBtn_click_sound_play_Sync for click_sound_default, with no log in the direct
		/// branch.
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
		/// The remaining methods form pairs for the ChallengeGoalStates events. Each plain method
		/// uses MarshalAsync, and each _Sync method picks Marshal or a direct send by its flag.
		/// Event strings are sent verbatim, so editing one changes the scene event that fires.
		/// </summary>
		public void ChallengeGoalStates_HitXTimesFS()
		{
			Log.Info("Sending event ChallengeGoalStates HitXTimesFS");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesFS")));
		}
		
		/// <summary>
		/// Passing false sends straight to the state machine and skips the log line.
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
		/// CompleteChallenge targets the same ChallengeGoalStates node as the HitXTimes events; no
		/// state is kept here about earlier sends.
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
		/// SpinXTimes completes the set of seven events this view sends to ChallengeGoalStates.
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
		/// Subscribed to the info button's Clicked event; it logs, then fires InfoBtnClicked when
		/// it has subscribers. Overriding without calling this base keeps outside handlers from
		/// being notified.
		/// </summary>
		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			if (InfoBtnClicked != null)
				InfoBtnClicked();
		}
		#endregion
		
		/// <summary>
		/// Unsubscribes OnInfoBtnClicked before base disposal. The null check handles the case
		/// where InitializeComponent stopped before _infoBtn was assigned.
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
