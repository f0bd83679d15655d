/*
 * Wraps a node tree for a square game icon. The constructor resolves every required child node by
 * name, and read-only properties hand many of those nodes to callers. Button clicks are forwarded
 * through overridable handlers, and public methods push named string events into the state
 * machines of the jackpot multiplier, contest timer, lock and preloader nodes. A missing node
 * makes construction throw ViewVerificationException. Click handlers attached during lookup are
 * detached in Dispose.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Content;
using Pulse.Events;
using System;

namespace Solrivex.BaseViews
{
	public class IconSquareViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("IconSquareViewBase");

		/// <summary>
		/// The node passed to the constructor. Every other field is found beneath it, most of them
		/// directly under _modes.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _jackpotIndicator;
		protected BitmapTextNode _jackpotValue;
		protected Node _jackpotBoosted;
		protected BitmapTextNode _multiplierText;
		protected ButtonNode _playMovieBtn;
		protected Node _contestTimer;
		protected BitmapTextNode _contestDurationText;
		protected Node _timeStates;
		protected BitmapTextNode _timerText;
		protected BitmapTextNode _prizeText;
		protected Node _playingNow;
		protected Node _vIP_high_limit_ribon;
		protected Node _vIP_fs_ribon;
		protected Node _earlyAccess_ribon;
		protected Node _vIP_exclusive_ribon;
		protected Node _woF_ribon;
		protected Node _premiumPlan;
		protected Node _ultimatePlan;
		protected Node _standardPlan;
		protected Node _comingSoon;
		protected Node _updateMachine;
		protected Node _lock;
		protected BitmapTextNode _levelText;
		protected BitmapTextNode _levelText2;
		protected Node _hot;
		protected Node _new;
		protected Node _maintenance;
		protected Node _downloadIcon;
		protected Node _featuredIcon;
		protected Node _uncomplitedBG_FS;
		protected Node _uncomplitedFS;
		protected Node _uncomplitedBG;
		protected Node _treasureBoxPlaceLobby4;
		protected ProgressBarNode _preloader;
		protected BitmapTextNode _preloaderText;
		protected Node _gameIconBtn;
		protected Node _gameIconPlace;
		protected ButtonNode _iconBtn;
		protected Node _loadingIndicator;
		protected Node _defaultIcon;

		public Node JackpotIndicator { get { return _jackpotIndicator; } }
		public BitmapTextNode JackpotValue { get { return _jackpotValue; } }
		public BitmapTextNode MultiplierText { get { return _multiplierText; } }
		public Node ContestTimer { get { return _contestTimer; } }
		public BitmapTextNode ContestDurationText { get { return _contestDurationText; } }
		public Node TimeStates { get { return _timeStates; } }
		public BitmapTextNode TimerText { get { return _timerText; } }
		public BitmapTextNode PrizeText { get { return _prizeText; } }
		public Node PlayingNow { get { return _playingNow; } }
		public Node ComingSoon { get { return _comingSoon; } }
		public Node UpdateMachine { get { return _updateMachine; } }
		public Node Lock { get { return _lock; } }
		public Node Maintenance { get { return _maintenance; } }
		public Node DownloadIcon { get { return _downloadIcon; } }
		public Node FeaturedIcon { get { return _featuredIcon; } }
		public Node UncomplitedBG_FS { get { return _uncomplitedBG_FS; } }
		public Node UncomplitedFS { get { return _uncomplitedFS; } }
		public Node UncomplitedBG { get { return _uncomplitedBG; } }
		public ProgressBarNode Preloader { get { return _preloader; } }
		public BitmapTextNode PreloaderText { get { return _preloaderText; } }
		public Node GameIconBtn { get { return _gameIconBtn; } }
		public Node GameIconPlace { get { return _gameIconPlace; } }
		public ButtonNode IconBtn { get { return _iconBtn; } }

		public event Action IconBtnClicked;

		private Action PlayMovieBtnClicked;

		/// <summary>
		/// Takes Game and ContentManager from root, copies its bounding rectangle so the wrapper
		/// covers the same area, and adds root as a child. It then resolves the named nodes,
		/// throwing if any is missing.
		/// </summary>
		public IconSquareViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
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
		/// Each nested node is searched under its already-found parent: JackpotValue under
		/// JackpotIndicator, MultiplierText under JackpotBoosted, LevelText under Lock,
		/// PreloaderText under Preloader, and GameIconPlace under GameIconBtn. Reordering must keep
		/// each parent ahead of its children. Clicks are wired only after all lookups pass.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

			_jackpotIndicator = _modes.BfSearch<Node>("JackpotIndicator");
			if (_jackpotIndicator == null) throw new ViewVerificationException("Can not find field _jackpotIndicator");

			_jackpotValue = _jackpotIndicator.BfSearch<BitmapTextNode>("JackpotValue");
			if (_jackpotValue == null) throw new ViewVerificationException("Can not find field _jackpotValue");

			_jackpotBoosted = _jackpotIndicator.BfSearch<Node>("JackpotBoosted");
			if (_jackpotBoosted == null) throw new ViewVerificationException("Can not find field _jackpotBoosted");

			_multiplierText = _jackpotBoosted.BfSearch<BitmapTextNode>("MultiplierText");
			if (_multiplierText == null) throw new ViewVerificationException("Can not find field _multiplierText");

			_playMovieBtn = _modes.BfSearch<ButtonNode>("PlayMovieBtn");
			if (_playMovieBtn == null) throw new ViewVerificationException("Can not find field _playMovieBtn");

			_contestTimer = _modes.BfSearch<Node>("ContestTimer");
			if (_contestTimer == null) throw new ViewVerificationException("Can not find field _contestTimer");

			_contestDurationText = _contestTimer.BfSearch<BitmapTextNode>("ContestDurationText");
			if (_contestDurationText == null) throw new ViewVerificationException("Can not find field _contestDurationText");

			_timeStates = _contestTimer.BfSearch<Node>("TimeStates");
			if (_timeStates == null) throw new ViewVerificationException("Can not find field _timeStates");

			_timerText = _contestTimer.BfSearch<BitmapTextNode>("TimerText");
			if (_timerText == null) throw new ViewVerificationException("Can not find field _timerText");

			_prizeText = _contestTimer.BfSearch<BitmapTextNode>("PrizeText");
			if (_prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");

			_playingNow = _contestTimer.BfSearch<Node>("PlayingNow");
			if (_playingNow == null) throw new ViewVerificationException("Can not find field _playingNow");

			_vIP_high_limit_ribon = _modes.BfSearch<Node>("VIP_high_limit_ribon");
			if (_vIP_high_limit_ribon == null) throw new ViewVerificationException("Can not find field _vIP_high_limit_ribon");

			_vIP_fs_ribon = _modes.BfSearch<Node>("VIP_fs_ribon");
			if (_vIP_fs_ribon == null) throw new ViewVerificationException("Can not find field _vIP_fs_ribon");

			_earlyAccess_ribon = _modes.BfSearch<Node>("EarlyAccess_ribon");
			if (_earlyAccess_ribon == null) throw new ViewVerificationException("Can not find field _earlyAccess_ribon");

			_vIP_exclusive_ribon = _modes.BfSearch<Node>("VIP_exclusive_ribon");
			if (_vIP_exclusive_ribon == null) throw new ViewVerificationException("Can not find field _vIP_exclusive_ribon");

			_woF_ribon = _modes.BfSearch<Node>("WoF_ribon");
			if (_woF_ribon == null) throw new ViewVerificationException("Can not find field _woF_ribon");

			_premiumPlan = _modes.BfSearch<Node>("PremiumPlan");
			if (_premiumPlan == null) throw new ViewVerificationException("Can not find field _premiumPlan");

			_ultimatePlan = _modes.BfSearch<Node>("UltimatePlan");
			if (_ultimatePlan == null) throw new ViewVerificationException("Can not find field _ultimatePlan");

			_standardPlan = _modes.BfSearch<Node>("StandardPlan");
			if (_standardPlan == null) throw new ViewVerificationException("Can not find field _standardPlan");

			_comingSoon = _modes.BfSearch<Node>("ComingSoon");
			if (_comingSoon == null) throw new ViewVerificationException("Can not find field _comingSoon");

			_updateMachine = _modes.BfSearch<Node>("UpdateMachine");
			if (_updateMachine == null) throw new ViewVerificationException("Can not find field _updateMachine");

			_lock = _modes.BfSearch<Node>("Lock");
			if (_lock == null) throw new ViewVerificationException("Can not find field _lock");

			_levelText = _lock.BfSearch<BitmapTextNode>("LevelText");
			if (_levelText == null) throw new ViewVerificationException("Can not find field _levelText");

			_levelText2 = _lock.BfSearch<BitmapTextNode>("LevelText2");
			if (_levelText2 == null) throw new ViewVerificationException("Can not find field _levelText2");

			_hot = _modes.BfSearch<Node>("Hot");
			if (_hot == null) throw new ViewVerificationException("Can not find field _hot");

			_new = _modes.BfSearch<Node>("New");
			if (_new == null) throw new ViewVerificationException("Can not find field _new");

			_maintenance = _modes.BfSearch<Node>("Maintenance");
			if (_maintenance == null) throw new ViewVerificationException("Can not find field _maintenance");

			_downloadIcon = _modes.BfSearch<Node>("DownloadIcon");
			if (_downloadIcon == null) throw new ViewVerificationException("Can not find field _downloadIcon");

			_featuredIcon = _modes.BfSearch<Node>("FeaturedIcon");
			if (_featuredIcon == null) throw new ViewVerificationException("Can not find field _featuredIcon");

			_uncomplitedBG_FS = _modes.BfSearch<Node>("UncomplitedBG_FS");
			if (_uncomplitedBG_FS == null) throw new ViewVerificationException("Can not find field _uncomplitedBG_FS");

			_uncomplitedFS = _modes.BfSearch<Node>("UncomplitedFS");
			if (_uncomplitedFS == null) throw new ViewVerificationException("Can not find field _uncomplitedFS");

			_uncomplitedBG = _modes.BfSearch<Node>("UncomplitedBG");
			if (_uncomplitedBG == null) throw new ViewVerificationException("Can not find field _uncomplitedBG");

			_treasureBoxPlaceLobby4 = _modes.BfSearch<Node>("TreasureBoxPlaceLobby4");
			if (_treasureBoxPlaceLobby4 == null) throw new ViewVerificationException("Can not find field _treasureBoxPlaceLobby4");

			_preloader = _modes.BfSearch<ProgressBarNode>("Preloader");
			if (_preloader == null) throw new ViewVerificationException("Can not find field _preloader");

			_preloaderText = _preloader.BfSearch<BitmapTextNode>("PreloaderText");
			if (_preloaderText == null) throw new ViewVerificationException("Can not find field _preloaderText");

			_gameIconBtn = _modes.BfSearch<Node>("GameIconBtn");
			if (_gameIconBtn == null) throw new ViewVerificationException("Can not find field _gameIconBtn");

			_gameIconPlace = _gameIconBtn.BfSearch<Node>("GameIconPlace");
			if (_gameIconPlace == null) throw new ViewVerificationException("Can not find field _gameIconPlace");

			_iconBtn = _modes.BfSearch<ButtonNode>("IconBtn");
			if (_iconBtn == null) throw new ViewVerificationException("Can not find field _iconBtn");

			_loadingIndicator = _modes.BfSearch<Node>("LoadingIndicator");
			if (_loadingIndicator == null) throw new ViewVerificationException("Can not find field _loadingIndicator");

			_defaultIcon = _modes.BfSearch<Node>("DefaultIcon");
			if (_defaultIcon == null) throw new ViewVerificationException("Can not find field _defaultIcon");

			_playMovieBtn.Clicked += OnPlayMovieBtnClicked;
			_iconBtn.Clicked += OnIconBtnClicked;
		}

		/// <summary>
		/// With marshal true (the default), the event is logged and sent through
		/// ContextMarshaller.Marshal with Game. With marshal false, it goes straight to the state
		/// machine on the caller's thread and no log line is written.
		/// </summary>
		public void JackpotBoosted_show_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event JackpotBoosted show_multiplier");
				ContextMarshaller.Marshal(Game, () => _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<String>("show_multiplier")));
				return;
			}
			_jackpotBoosted.StateMachine.SendEvent(new ParamEvent<String>("show_multiplier"));
		}

		/// <summary>
		/// Same marshal rule as the show method, sending hide_multiplier.
		/// </summary>
		public void JackpotBoosted_hide_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event JackpotBoosted hide_multiplier");
				ContextMarshaller.Marshal(Game, () => _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<String>("hide_multiplier")));
				return;
			}
			_jackpotBoosted.StateMachine.SendEvent(new ParamEvent<String>("hide_multiplier"));
		}

		/// <summary>
		/// Unlike the _Sync methods, these have no flag: they always log and pass the send to
		/// ContextMarshaller.MarshalAsync with Game. The five methods below follow the same pattern
		/// with their own node and event name.
		/// </summary>
		public void ContestTimer_lock()
		{
			Log.Info("Sending event ContestTimer lock");
			ContextMarshaller.MarshalAsync(Game, () => _contestTimer.StateMachine.SendEvent(new ParamEvent<String>("lock")));
		}

		public void ContestTimer_open()
		{
			Log.Info("Sending event ContestTimer open");
			ContextMarshaller.MarshalAsync(Game, () => _contestTimer.StateMachine.SendEvent(new ParamEvent<String>("open")));
		}

		public void Lock_hide()
		{
			Log.Info("Sending event Lock hide");
			ContextMarshaller.MarshalAsync(Game, () => _lock.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		public void Lock_show()
		{
			Log.Info("Sending event Lock show");
			ContextMarshaller.MarshalAsync(Game, () => _lock.StateMachine.SendEvent(new ParamEvent<String>("show")));
		}

		public void Preloader_pause()
		{
			Log.Info("Sending event Preloader pause");
			ContextMarshaller.MarshalAsync(Game, () => _preloader.StateMachine.SendEvent(new ParamEvent<String>("pause")));
		}

		public void Preloader_text()
		{
			Log.Info("Sending event Preloader text");
			ContextMarshaller.MarshalAsync(Game, () => _preloader.StateMachine.SendEvent(new ParamEvent<String>("text")));
		}

		/// <summary>
		/// Logs the click, then invokes the private PlayMovieBtnClicked delegate only when it is
		/// non-null.
		/// </summary>
		protected virtual void OnPlayMovieBtnClicked()
		{
			Log.Info("PlayMovieBtnClicked");
			if (PlayMovieBtnClicked != null) PlayMovieBtnClicked();
		}

		/// <summary>
		/// Raises the public IconBtnClicked event after logging. An override that skips base stops
		/// the event from being raised.
		/// </summary>
		protected virtual void OnIconBtnClicked()
		{
			Log.Info("IconBtnClicked");
			if (IconBtnClicked != null) IconBtnClicked();
		}

		/// <summary>
		/// Detaches both click handlers before base disposal. The null checks let disposal continue
		/// if lookup stopped before a button was found.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_playMovieBtn != null) _playMovieBtn.Clicked -= OnPlayMovieBtnClicked;
			if (_iconBtn != null) _iconBtn.Clicked -= OnIconBtnClicked;
			base.Dispose(disposing);
		}

	}
}
