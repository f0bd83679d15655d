/*
 * Wraps a loaded scene tree as a view: it attaches the given root as a child, finds a fixed set of
 * named descendant nodes once at construction, and exposes them through read-only properties.
 * Lookup stops with ViewVerificationException when an expected node is missing, so a fully
 * constructed instance holds non-null references in every field. Callers drive the scene through
 * the paired methods, each of which sends one fixed string event to one node's state machine,
 * either through ContextMarshaller with Game or directly. Clicks on the info and close buttons are
 * relayed as InfoBtnClicked and CloseBtnClicked until Dispose detaches the handlers.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.Features.Challenges.BaseViews
{
	public class ChallengeChallengeViewBase : Node
	{
		/// <summary>
		/// Shared by all instances; lifecycle steps log at Trace level and event sends and clicks
		/// at Info level, except the unmarshalled branch of the _Sync methods, which sends without
		/// logging.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChallengeChallengeViewBase");

		
			
		/// <summary>
		/// Set in InitializeComponent to the constructor's root; the other protected fields are
		/// found beneath it, and subclasses can reassign any of them because they are protected.
		/// </summary>
		protected Node _root;
		public Node SceneRoot
        {
			get { return _root; }
        }		
		protected Node _modes;
		public Node Modes
        {
			get { return _modes; }
        }		
		protected Node _bg_sound;
		public Node Bg_sound
        {
			get { return _bg_sound; }
        }		
		protected Node _challengeStates;
		public Node ChallengeStates
        {
			get { return _challengeStates; }
        }		
		protected Node _challenge3_Holder;
		public Node Challenge3_Holder
        {
			get { return _challenge3_Holder; }
        }		
		protected Node _challenge2_Holder;
		public Node Challenge2_Holder
        {
			get { return _challenge2_Holder; }
        }		
		protected Node _challenge1_Holder;
		public Node Challenge1_Holder
        {
			get { return _challenge1_Holder; }
        }		
		protected Node _challenge0_Holder;
		public Node Challenge0_Holder
        {
			get { return _challenge0_Holder; }
        }		
		protected ButtonNode _infoBtn;
		public ButtonNode InfoBtn
        {
			get { return _infoBtn; }
        }		
		protected Node _winController;
		public Node WinController
        {
			get { return _winController; }
        }		
		protected BitmapTextNode _boosterCount;
		public BitmapTextNode BoosterCount
        {
			get { return _boosterCount; }
        }		
		protected Node _winCoinsState;
		public Node WinCoinsState
        {
			get { return _winCoinsState; }
        }		
		protected BitmapTextNode _prizeText;
		public BitmapTextNode PrizeText
        {
			get { return _prizeText; }
        }		
		protected Node _boosterHolder;
		public Node BoosterHolder
        {
			get { return _boosterHolder; }
        }		
		protected BitmapTextNode _timerText;
		public BitmapTextNode TimerText
        {
			get { return _timerText; }
        }		
		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn
        {
			get { return _closeBtn; }
        }

		/// <summary>
		/// Raised with no arguments from OnInfoBtnClicked and OnCloseBtnClicked; a subclass that
		/// overrides those methods without calling base stops these events from firing.
		/// </summary>
		public event Action
			InfoBtnClicked,
			CloseBtnClicked;

		/// <summary>
		/// Game and ContentManager come from root, so a null root fails before anything is
		/// attached. BoundingRect is copied from root before root is added as a child, and the node
		/// lookup runs last, so a missing node throws from the constructor after root is already
		/// attached.
		/// </summary>
		public ChallengeChallengeViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Only adds a trace entry; keeping the base call lets the base node's own initialization
		/// still run.
		/// </summary>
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
		/// Searches each node from the node found just before it rather than from root: Modes from
		/// root; bg_sound, ChallengeStates and CloseBtn from Modes; the four holders, InfoBtn,
		/// winController and timerText from ChallengeStates; boosterCount, WinCoinsState and
		/// boosterHolder from winController; PrizeText from WinCoinsState. A missing parent throws
		/// before its children are searched. Click handlers are attached only after every lookup
		/// succeeds, so a failed lookup leaves no handler registered.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_bg_sound = _modes.BfSearch<Node>("bg_sound");
			if (_bg_sound == null) throw new ViewVerificationException("Can not find field _bg_sound");
			_challengeStates = _modes.BfSearch<Node>("ChallengeStates");
			if (_challengeStates == null) throw new ViewVerificationException("Can not find field _challengeStates");
			_challenge3_Holder = _challengeStates.BfSearch<Node>("Challenge3_Holder");
			if (_challenge3_Holder == null) throw new ViewVerificationException("Can not find field _challenge3_Holder");
			_challenge2_Holder = _challengeStates.BfSearch<Node>("Challenge2_Holder");
			if (_challenge2_Holder == null) throw new ViewVerificationException("Can not find field _challenge2_Holder");
			_challenge1_Holder = _challengeStates.BfSearch<Node>("Challenge1_Holder");
			if (_challenge1_Holder == null) throw new ViewVerificationException("Can not find field _challenge1_Holder");
			_challenge0_Holder = _challengeStates.BfSearch<Node>("Challenge0_Holder");
			if (_challenge0_Holder == null) throw new ViewVerificationException("Can not find field _challenge0_Holder");
			_infoBtn = _challengeStates.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
			_winController = _challengeStates.BfSearch<Node>("winController");
			if (_winController == null) throw new ViewVerificationException("Can not find field _winController");
			_boosterCount = _winController.BfSearch<BitmapTextNode>("boosterCount");
			if (_boosterCount == null) throw new ViewVerificationException("Can not find field _boosterCount");
			_winCoinsState = _winController.BfSearch<Node>("WinCoinsState");
			if (_winCoinsState == null) throw new ViewVerificationException("Can not find field _winCoinsState");
			_prizeText = _winCoinsState.BfSearch<BitmapTextNode>("PrizeText");
			if (_prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");
			_boosterHolder = _winController.BfSearch<Node>("boosterHolder");
			if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");
			_timerText = _challengeStates.BfSearch<BitmapTextNode>("timerText");
			if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
			_closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

			
			
			_infoBtn.Clicked += OnInfoBtnClicked;
			
			
			_closeBtn.Clicked += OnCloseBtnClicked;
						
		}
		
		/// <summary>
		/// Shape of every method without a suffix: log, then hand a lambda to
		/// ContextMarshaller.MarshalAsync with Game, and the lambda sends a new ParamEvent carrying
		/// the fixed string to the node's state machine. The string is the only thing that tells
		/// these methods apart, so editing it changes which event the node receives.
		/// </summary>
		public void bg_sound_play_sound()
		{
			Log.Info("Sending event bg_sound play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _bg_sound.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		
		/// <summary>
		/// Shape of every _Sync method: with marshal true, the default, the send goes through
		/// ContextMarshaller.Marshal instead of MarshalAsync; with false it calls SendEvent
		/// directly on the calling thread and skips the log line, leaving the caller responsible
		/// for the context it runs in.
		/// </summary>
		public void bg_sound_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bg_sound play_sound");
				ContextMarshaller.Marshal(Game, () => _bg_sound.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_bg_sound.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		public void bg_sound_stop_sound()
		{
			Log.Info("Sending event bg_sound stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _bg_sound.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		
		public void bg_sound_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bg_sound stop_sound");
				ContextMarshaller.Marshal(Game, () => _bg_sound.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_bg_sound.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
		/// <summary>
		/// ChallengeStates receives three distinct events from this group, InfoPopup,
		/// moreChallenges and default, and each call builds a fresh ParamEvent.
		/// </summary>
		public void ChallengeStates_InfoPopup()
		{
			Log.Info("Sending event ChallengeStates InfoPopup");
			ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("InfoPopup")));
		}
		
		public void ChallengeStates_InfoPopup_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ChallengeStates InfoPopup");
				ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("InfoPopup")));
			}
			else
			{
				_challengeStates.StateMachine.SendEvent(new ParamEvent<string>("InfoPopup"));
			}
		}
		
		public void ChallengeStates_moreChallenges()
		{
			Log.Info("Sending event ChallengeStates moreChallenges");
			ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("moreChallenges")));
		}
		
		public void ChallengeStates_moreChallenges_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ChallengeStates moreChallenges");
				ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("moreChallenges")));
			}
			else
			{
				_challengeStates.StateMachine.SendEvent(new ParamEvent<string>("moreChallenges"));
			}
		}
		
		public void ChallengeStates_default()
		{
			Log.Info("Sending event ChallengeStates default");
			ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		
		public void ChallengeStates_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ChallengeStates default");
				ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_challengeStates.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		/// <summary>
		/// The click-sound methods target the button node's own state machine, not Modes or
		/// ChallengeStates; InfoBtn takes click_sound_play and click_sound_default.
		/// </summary>
		public void InfoBtn_click_sound_play()
		{
			Log.Info("Sending event InfoBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}
		
		public void InfoBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		
		public void InfoBtn_click_sound_default()
		{
			Log.Info("Sending event InfoBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}
		
		public void InfoBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event InfoBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		
		/// <summary>
		/// winController takes one_booster and regular; it is the node searched for boosterCount,
		/// WinCoinsState and boosterHolder.
		/// </summary>
		public void winController_one_booster()
		{
			Log.Info("Sending event winController one_booster");
			ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
		}
		
		public void winController_one_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event winController one_booster");
				ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
			}
			else
			{
				_winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
			}
		}
		
		public void winController_regular()
		{
			Log.Info("Sending event winController regular");
			ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
		}
		
		public void winController_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event winController regular");
				ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
			}
			else
			{
				_winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
			}
		}
		
		/// <summary>
		/// WinCoinsState, found under winController, takes coins_anim and coins_static, which go to
		/// its own state machine rather than its parent's.
		/// </summary>
		public void WinCoinsState_coins_anim()
		{
			Log.Info("Sending event WinCoinsState coins_anim");
			ContextMarshaller.MarshalAsync(Game, () => _winCoinsState.StateMachine.SendEvent(new ParamEvent<string>("coins_anim")));
		}
		
		public void WinCoinsState_coins_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinCoinsState coins_anim");
				ContextMarshaller.Marshal(Game, () => _winCoinsState.StateMachine.SendEvent(new ParamEvent<string>("coins_anim")));
			}
			else
			{
				_winCoinsState.StateMachine.SendEvent(new ParamEvent<string>("coins_anim"));
			}
		}
		
		public void WinCoinsState_coins_static()
		{
			Log.Info("Sending event WinCoinsState coins_static");
			ContextMarshaller.MarshalAsync(Game, () => _winCoinsState.StateMachine.SendEvent(new ParamEvent<string>("coins_static")));
		}
		
		public void WinCoinsState_coins_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinCoinsState coins_static");
				ContextMarshaller.Marshal(Game, () => _winCoinsState.StateMachine.SendEvent(new ParamEvent<string>("coins_static")));
			}
			else
			{
				_winCoinsState.StateMachine.SendEvent(new ParamEvent<string>("coins_static"));
			}
		}

		
		/// <summary>
		/// CloseBtn uses the same event names as InfoBtn; the methods differ only in the target
		/// node, so each button's events are sent separately.
		/// </summary>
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
			}
			else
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
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		
					
		/// <summary>
		/// Subscribed to _infoBtn.Clicked in InitializeComponent; it logs each click and raises
		/// InfoBtnClicked only when there are subscribers, so a click with no listener does nothing
		/// beyond logging. Being virtual, a subclass can replace the click handling.
		/// </summary>
		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			if (InfoBtnClicked != null)
			{
				InfoBtnClicked();
			}
		}
		
		/// <summary>
		/// Subscribed to _closeBtn.Clicked; it logs each click and raises CloseBtnClicked only when
		/// there are subscribers, and a subclass can override it in the same way as
		/// OnInfoBtnClicked.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

        /// <summary>
        /// Detaches both click handlers before base disposal so the buttons no longer call into
        /// this view; the null checks let it run on a view whose lookup stopped before the buttons
        /// were assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            Log.Trace("Dispose");
			if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			
			base.Dispose(disposing);
		}
	}
}
