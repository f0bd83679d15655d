/*
 * Wraps a scene-graph node tree for a square lobby icon. The constructor copies the root's
 * bounding rectangle, attaches the root as a child and resolves every named sub-node into a
 * protected field, throwing ViewVerificationException at the first name it cannot find. Callers
 * then drive the visuals by sending named string events to individual nodes' state machines,
 * always through a pair of methods: one hands the send to ContextMarshaller.MarshalAsync with the
 * Game, and a _Sync variant uses ContextMarshaller.Marshal, or sends on the calling thread when
 * marshal is false. Clicks on the two buttons flow from their Clicked events through virtual
 * handlers to the public PlayMovieBtnClicked and IconBtnClicked events, and Dispose detaches those
 * handlers before the base class disposes.
 */
using Pulse.Events;
using Pulse.Scene;
using System;
using Pulse;
using System.Diagnostics;
using MetroLog;
using Solrivex.Common.View;
namespace Solrivex.BaseViews
{
    /// <summary>
    /// Subclasses reach the resolved nodes through the protected fields and can override the two
    /// click handlers. Once construction finishes, every node field is non-null, because
    /// InitializeComponent throws as soon as a lookup returns null.
    /// </summary>
    public class LobbyIconSquareViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by all instances. Constructor, lifecycle and Dispose calls
        /// log at Trace level, while event sends and clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyIconSquareViewBase");
        /// <summary>
        /// _root is the node passed to the constructor and also a child of this node. All other
        /// fields are found beneath it, most of them beneath _modes.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// _modes is the first lookup and the parent searched for most later fields, so it must
        /// resolve before any of them.
        /// </summary>
        protected Node _modes;
        protected Node _hrrBadge;
        protected Node _openTodayBadge;
        protected Node _jackpotIndicator;
        /// <summary>
        /// The BitmapTextNode fields are only resolved and exposed here; nothing in this class
        /// writes text to them.
        /// </summary>
        protected BitmapTextNode _jackpotValue;
        protected Node _jackpotBoosted;
        protected BitmapTextNode _multiplierText;
        /// <summary>
        /// _playMovieBtn and _iconBtn are the only two nodes whose Clicked events this class
        /// subscribes to.
        /// </summary>
        protected ButtonNode _playMovieBtn;
        protected Node _contestTimer;
        protected BitmapTextNode _contestDurationText;
        protected Node _timeStates;
        protected BitmapTextNode _timerText;
        protected BitmapTextNode _prizeText;
        protected Node _playingNow;
        protected Node _oneTimeRibbon;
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
        /// <summary>
        /// _preloader is looked up as a ProgressBarNode, and its child text node is searched
        /// beneath it rather than beneath _modes.
        /// </summary>
        protected ProgressBarNode _preloader;
        protected BitmapTextNode _preloaderText;
        protected Node _gameIconBtn;
        protected Node _gameIconPlace;
        protected ButtonNode _iconBtn;
        protected Node _loadingIndicator;
        protected Node _defaultIcon;
        /// <summary>
        /// The properties are read-only views of the fields, so outside code can reach the nodes
        /// but cannot replace them. Subclasses can still reassign the protected fields directly.
        /// </summary>
        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public Node HrrBadge => _hrrBadge;
        public Node OpenTodayBadge => _openTodayBadge;
        public Node JackpotIndicator => _jackpotIndicator;
        public BitmapTextNode JackpotValue => _jackpotValue;
        public Node JackpotBoosted => _jackpotBoosted;
        public BitmapTextNode MultiplierText => _multiplierText;
        public ButtonNode PlayMovieBtn => _playMovieBtn;
        public Node ContestTimer => _contestTimer;
        public BitmapTextNode ContestDurationText => _contestDurationText;
        public Node TimeStates => _timeStates;
        public BitmapTextNode TimerText => _timerText;
        public BitmapTextNode PrizeText => _prizeText;
        public Node PlayingNow => _playingNow;
        public Node OneTimeRibbon => _oneTimeRibbon;
        public Node VIP_high_limit_ribon => _vIP_high_limit_ribon;
        public Node VIP_fs_ribon => _vIP_fs_ribon;
        public Node EarlyAccess_ribon => _earlyAccess_ribon;
        public Node VIP_exclusive_ribon => _vIP_exclusive_ribon;
        public Node WoF_ribon => _woF_ribon;
        public Node PremiumPlan => _premiumPlan;
        public Node UltimatePlan => _ultimatePlan;
        public Node StandardPlan => _standardPlan;
        public Node ComingSoon => _comingSoon;
        public Node UpdateMachine => _updateMachine;
        public Node Lock => _lock;
        public BitmapTextNode LevelText => _levelText;
        public BitmapTextNode LevelText2 => _levelText2;
        public Node Hot => _hot;
        public Node New => _new;
        public Node Maintenance => _maintenance;
        public Node DownloadIcon => _downloadIcon;
        public Node FeaturedIcon => _featuredIcon;
        public Node UncomplitedBG_FS => _uncomplitedBG_FS;
        public Node UncomplitedFS => _uncomplitedFS;
        public Node UncomplitedBG => _uncomplitedBG;
        public Node TreasureBoxPlaceLobby4 => _treasureBoxPlaceLobby4;
        public ProgressBarNode Preloader => _preloader;
        public BitmapTextNode PreloaderText => _preloaderText;
        public Node GameIconBtn => _gameIconBtn;
        public Node GameIconPlace => _gameIconPlace;
        public ButtonNode IconBtn => _iconBtn;
        public Node LoadingIndicator => _loadingIndicator;
        public Node DefaultIcon => _defaultIcon;
        /// <summary>
        /// These are raised from OnPlayMovieBtnClicked and OnIconBtnClicked. When nothing has
        /// subscribed, a click is only logged.
        /// </summary>
        public event Action PlayMovieBtnClicked;
        public event Action IconBtnClicked;
        /// <summary>
        /// The base is built from root.Game and root.ContentManager, so a null root throws
        /// NullReferenceException before anything else runs. Bounds are copied and root is attached
        /// before the lookups run, so a missing node throws out of the constructor after root has
        /// already been added as a child.
        /// </summary>
        public LobbyIconSquareViewBase(Node root): base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        /// <summary>
        /// This only adds a Trace log around the base lifecycle call. No subscriptions are made
        /// here; they are attached in the constructor and removed in Dispose.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        /// <summary>
        /// This mirrors OnInitialize: a Trace log followed by the base call, with no handler
        /// changes.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        /// <summary>
        /// Each lookup is followed by a null check, and nested nodes are searched under the parent
        /// field just resolved, so the order of steps matters. For example, JackpotValue is
        /// searched under _jackpotIndicator, which must already be assigned and checked, and
        /// MultiplierText is searched under _jackpotBoosted. Button handlers are attached only
        /// after every lookup succeeds, so a failed lookup leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root=root;
            _modes=_root.BfSearch<Node>("Modes");
            if (_modes==null)
                throw new ViewVerificationException("Can not find field _modes");
            _hrrBadge=_modes.BfSearch<Node>("hrrBadge");
            if (_hrrBadge==null)
                throw new ViewVerificationException("Can not find field _hrrBadge");
            _openTodayBadge=_modes.BfSearch<Node>("openTodayBadge");
            if (_openTodayBadge==null)
                throw new ViewVerificationException("Can not find field _openTodayBadge");
            _jackpotIndicator=_modes.BfSearch<Node>("JackpotIndicator");
            if (_jackpotIndicator==null)
                throw new ViewVerificationException("Can not find field _jackpotIndicator");
            _jackpotValue=_jackpotIndicator.BfSearch<BitmapTextNode>("JackpotValue");
            if (_jackpotValue==null)
                throw new ViewVerificationException("Can not find field _jackpotValue");
            _jackpotBoosted=_jackpotIndicator.BfSearch<Node>("JackpotBoosted");
            if (_jackpotBoosted==null)
                throw new ViewVerificationException("Can not find field _jackpotBoosted");
            _multiplierText=_jackpotBoosted.BfSearch<BitmapTextNode>("MultiplierText");
            if (_multiplierText==null)
                throw new ViewVerificationException("Can not find field _multiplierText");
            _playMovieBtn=_modes.BfSearch<ButtonNode>("PlayMovieBtn");
            if (_playMovieBtn==null)
                throw new ViewVerificationException("Can not find field _playMovieBtn");
            _contestTimer=_modes.BfSearch<Node>("ContestTimer");
            if (_contestTimer==null)
                throw new ViewVerificationException("Can not find field _contestTimer");
            _contestDurationText=_contestTimer.BfSearch<BitmapTextNode>("ContestDurationText");
            if (_contestDurationText==null)
                throw new ViewVerificationException("Can not find field _contestDurationText");
            _timeStates=_contestTimer.BfSearch<Node>("TimeStates");
            if (_timeStates==null)
                throw new ViewVerificationException("Can not find field _timeStates");
            _timerText=_contestTimer.BfSearch<BitmapTextNode>("TimerText");
            if (_timerText==null)
                throw new ViewVerificationException("Can not find field _timerText");
            _prizeText=_contestTimer.BfSearch<BitmapTextNode>("PrizeText");
            if (_prizeText==null)
                throw new ViewVerificationException("Can not find field _prizeText");
            _playingNow=_contestTimer.BfSearch<Node>("PlayingNow");
            if (_playingNow==null)
                throw new ViewVerificationException("Can not find field _playingNow");
            _oneTimeRibbon=_modes.BfSearch<Node>("oneTimeRibbon");
            if (_oneTimeRibbon==null)
                throw new ViewVerificationException("Can not find field _oneTimeRibbon");
            _vIP_high_limit_ribon=_modes.BfSearch<Node>("VIP_high_limit_ribon");
            if (_vIP_high_limit_ribon==null)
                throw new ViewVerificationException("Can not find field _vIP_high_limit_ribon");
            _vIP_fs_ribon=_modes.BfSearch<Node>("VIP_fs_ribon");
            if (_vIP_fs_ribon==null)
                throw new ViewVerificationException("Can not find field _vIP_fs_ribon");
            _earlyAccess_ribon=_modes.BfSearch<Node>("EarlyAccess_ribon");
            if (_earlyAccess_ribon==null)
                throw new ViewVerificationException("Can not find field _earlyAccess_ribon");
            _vIP_exclusive_ribon=_modes.BfSearch<Node>("VIP_exclusive_ribon");
            if (_vIP_exclusive_ribon==null)
                throw new ViewVerificationException("Can not find field _vIP_exclusive_ribon");
            _woF_ribon=_modes.BfSearch<Node>("WoF_ribon");
            if (_woF_ribon==null)
                throw new ViewVerificationException("Can not find field _woF_ribon");
            _premiumPlan=_modes.BfSearch<Node>("PremiumPlan");
            if (_premiumPlan==null)
                throw new ViewVerificationException("Can not find field _premiumPlan");
            _ultimatePlan=_modes.BfSearch<Node>("UltimatePlan");
            if (_ultimatePlan==null)
                throw new ViewVerificationException("Can not find field _ultimatePlan");
            _standardPlan=_modes.BfSearch<Node>("StandardPlan");
            if (_standardPlan==null)
                throw new ViewVerificationException("Can not find field _standardPlan");
            _comingSoon=_modes.BfSearch<Node>("ComingSoon");
            if (_comingSoon==null)
                throw new ViewVerificationException("Can not find field _comingSoon");
            _updateMachine=_modes.BfSearch<Node>("UpdateMachine");
            if (_updateMachine==null)
                throw new ViewVerificationException("Can not find field _updateMachine");
            _lock=_modes.BfSearch<Node>("Lock");
            if (_lock==null)
                throw new ViewVerificationException("Can not find field _lock");
            _levelText=_lock.BfSearch<BitmapTextNode>("LevelText");
            if (_levelText==null)
                throw new ViewVerificationException("Can not find field _levelText");
            _levelText2=_lock.BfSearch<BitmapTextNode>("LevelText2");
            if (_levelText2==null)
                throw new ViewVerificationException("Can not find field _levelText2");
            _hot=_modes.BfSearch<Node>("Hot");
            if (_hot==null)
                throw new ViewVerificationException("Can not find field _hot");
            _new=_modes.BfSearch<Node>("New");
            if (_new==null)
                throw new ViewVerificationException("Can not find field _new");
            _maintenance=_modes.BfSearch<Node>("Maintenance");
            if (_maintenance==null)
                throw new ViewVerificationException("Can not find field _maintenance");
            _downloadIcon=_modes.BfSearch<Node>("DownloadIcon");
            if (_downloadIcon==null)
                throw new ViewVerificationException("Can not find field _downloadIcon");
            _featuredIcon=_modes.BfSearch<Node>("FeaturedIcon");
            if (_featuredIcon==null)
                throw new ViewVerificationException("Can not find field _featuredIcon");
            _uncomplitedBG_FS=_modes.BfSearch<Node>("UncomplitedBG_FS");
            if (_uncomplitedBG_FS==null)
                throw new ViewVerificationException("Can not find field _uncomplitedBG_FS");
            _uncomplitedFS=_modes.BfSearch<Node>("UncomplitedFS");
            if (_uncomplitedFS==null)
                throw new ViewVerificationException("Can not find field _uncomplitedFS");
            _uncomplitedBG=_modes.BfSearch<Node>("UncomplitedBG");
            if (_uncomplitedBG==null)
                throw new ViewVerificationException("Can not find field _uncomplitedBG");
            _treasureBoxPlaceLobby4=_modes.BfSearch<Node>("TreasureBoxPlaceLobby4");
            if (_treasureBoxPlaceLobby4==null)
                throw new ViewVerificationException("Can not find field _treasureBoxPlaceLobby4");
            _preloader=_modes.BfSearch<ProgressBarNode>("Preloader");
            if (_preloader==null)
                throw new ViewVerificationException("Can not find field _preloader");
            _preloaderText=_preloader.BfSearch<BitmapTextNode>("PreloaderText");
            if (_preloaderText==null)
                throw new ViewVerificationException("Can not find field _preloaderText");
            _gameIconBtn=_modes.BfSearch<Node>("GameIconBtn");
            if (_gameIconBtn==null)
                throw new ViewVerificationException("Can not find field _gameIconBtn");
            _gameIconPlace=_gameIconBtn.BfSearch<Node>("GameIconPlace");
            if (_gameIconPlace==null)
                throw new ViewVerificationException("Can not find field _gameIconPlace");
            _iconBtn=_modes.BfSearch<ButtonNode>("IconBtn");
            if (_iconBtn==null)
                throw new ViewVerificationException("Can not find field _iconBtn");
            _loadingIndicator=_modes.BfSearch<Node>("LoadingIndicator");
            if (_loadingIndicator==null)
                throw new ViewVerificationException("Can not find field _loadingIndicator");
            _defaultIcon=_modes.BfSearch<Node>("DefaultIcon");
            if (_defaultIcon==null)
                throw new ViewVerificationException("Can not find field _defaultIcon");
            _playMovieBtn.Clicked+=OnPlayMovieBtnClicked;
            _iconBtn.Clicked+=OnIconBtnClicked;
        }
		/// <summary>
		/// The Info log is written at call time, but the lambda reads _modes and sends the event
		/// only when the marshaller invokes it with Game.
		/// </summary>
		public void Modes_icon2x2()
		{
			Log.Info("Sending event Modes icon2x2");

			ContextMarshaller.MarshalAsync(Game, () => {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("icon2x2"));
			});
		}
		/// <summary>
		/// With the default marshal true, this logs and passes the send to
		/// ContextMarshaller.Marshal instead of MarshalAsync; with false it neither logs nor
		/// marshals. Example: Modes_icon2x2_Sync(false) calls _modes.StateMachine.SendEvent with
		/// "icon2x2" directly on the calling thread and writes no log line.
		/// </summary>
		public void Modes_icon2x2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes icon2x2");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("icon2x2")));
			}
			else
			{
				// The unmarshalled branch skips the Info log, so these sends leave no trace in the
				// log.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("icon2x2"));
			}
		}
		/// <summary>
		/// All four size events target the same _modes state machine; the methods differ only in
		/// the event string they send.
		/// </summary>
		public void Modes_icon2x1()
		{
			Log.Info("Sending event Modes icon2x1");

			ContextMarshaller.MarshalAsync(Game, () => {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("icon2x1"));
			});
		}
		public void Modes_icon2x1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes icon2x1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("icon2x1")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("icon2x1"));
			}
		}
		public void Modes_icon1x2()
		{
			Log.Info("Sending event Modes icon1x2");

			ContextMarshaller.MarshalAsync(Game, () => {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("icon1x2"));
			});
		}
		public void Modes_icon1x2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes icon1x2");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("icon1x2")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("icon1x2"));
			}
		}
		/// <summary>
		/// icon1x1 completes the set of four size events, and none of them touches any node other
		/// than _modes.
		/// </summary>
		public void Modes_icon1x1()
		{
			Log.Info("Sending event Modes icon1x1");

			ContextMarshaller.MarshalAsync(Game, () => {
				_modes.StateMachine.SendEvent(new ParamEvent<string>("icon1x1"));
			});
		}
		public void Modes_icon1x1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes icon1x1");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("icon1x1")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("icon1x1"));
			}
		}
		/// <summary>
		/// JackpotBoosted events go to the node found under _jackpotIndicator. show_multiplier and
		/// hide_multiplier are separate events, and nothing in this class records which one was
		/// sent last.
		/// </summary>
		public void JackpotBoosted_show_multiplier()
		{
			Log.Info("Sending event JackpotBoosted show_multiplier");

			ContextMarshaller.MarshalAsync(Game, () => {
				_jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
			});
		}
		public void JackpotBoosted_show_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event JackpotBoosted show_multiplier");
				ContextMarshaller.Marshal(Game, () => _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier")));
			}
			else
			{
				_jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
			}
		}
		public void JackpotBoosted_hide_multiplier()
		{
			Log.Info("Sending event JackpotBoosted hide_multiplier");

			ContextMarshaller.MarshalAsync(Game, () => {
				_jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
			});
		}
		public void JackpotBoosted_hide_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event JackpotBoosted hide_multiplier");
				ContextMarshaller.Marshal(Game, () => _jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier")));
			}
			else
			{
				_jackpotBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
			}
		}
		/// <summary>
		/// PlayMovieBtn events target the state machine of the same ButtonNode whose Clicked event
		/// is wired to OnPlayMovieBtnClicked. This class raises PlayMovieBtnClicked only from that
		/// Clicked event, not from these sends.
		/// </summary>
		public void PlayMovieBtn_up()
		{
			Log.Info("Sending event PlayMovieBtn up");

			ContextMarshaller.MarshalAsync(Game, () => {
				_playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}
		public void PlayMovieBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event PlayMovieBtn up");
				ContextMarshaller.Marshal(Game, () => _playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		/// <summary>
		/// hide is sent to the button's state machine, but the Clicked subscription stays attached,
		/// so the handler still runs if the button raises Clicked afterwards.
		/// </summary>
		public void PlayMovieBtn_hide()
		{
			Log.Info("Sending event PlayMovieBtn hide");

			ContextMarshaller.MarshalAsync(Game, () => {
				_playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		public void PlayMovieBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event PlayMovieBtn hide");
				ContextMarshaller.Marshal(Game, () => _playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// click_sound_play and click_sound_default are ordinary string events; this class attaches
		/// no sound logic of its own.
		/// </summary>
		public void PlayMovieBtn_click_sound_play()
		{
			Log.Info("Sending event PlayMovieBtn click_sound_play");

			ContextMarshaller.MarshalAsync(Game, () => {
				_playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			});
		}
		public void PlayMovieBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event PlayMovieBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		public void PlayMovieBtn_click_sound_default()
		{
			Log.Info("Sending event PlayMovieBtn click_sound_default");

			ContextMarshaller.MarshalAsync(Game, () => {
				_playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			});
		}
		public void PlayMovieBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event PlayMovieBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_playMovieBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// ContestTimer has four events here. Its children TimeStates and PlayingNow have their own
		/// state machines and are sent events through their own methods below.
		/// </summary>
		public void ContestTimer_lock()
		{
			Log.Info("Sending event ContestTimer lock");

			ContextMarshaller.MarshalAsync(Game, () => {
				_contestTimer.StateMachine.SendEvent(new ParamEvent<string>("lock"));
			});
		}
		public void ContestTimer_lock_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ContestTimer lock");
				ContextMarshaller.Marshal(Game, () => _contestTimer.StateMachine.SendEvent(new ParamEvent<string>("lock")));
			}
			else
			{
				_contestTimer.StateMachine.SendEvent(new ParamEvent<string>("lock"));
			}
		}
		/// <summary>
		/// lock_group and open_group are distinct strings from lock and open, and each is passed to
		/// _contestTimer exactly as written.
		/// </summary>
		public void ContestTimer_lock_group()
		{
			Log.Info("Sending event ContestTimer lock_group");

			ContextMarshaller.MarshalAsync(Game, () => {
				_contestTimer.StateMachine.SendEvent(new ParamEvent<string>("lock_group"));
			});
		}
		public void ContestTimer_lock_group_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ContestTimer lock_group");
				ContextMarshaller.Marshal(Game, () => _contestTimer.StateMachine.SendEvent(new ParamEvent<string>("lock_group")));
			}
			else
			{
				_contestTimer.StateMachine.SendEvent(new ParamEvent<string>("lock_group"));
			}
		}
		public void ContestTimer_open_group()
		{
			Log.Info("Sending event ContestTimer open_group");

			ContextMarshaller.MarshalAsync(Game, () => {
				_contestTimer.StateMachine.SendEvent(new ParamEvent<string>("open_group"));
			});
		}
		public void ContestTimer_open_group_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ContestTimer open_group");
				ContextMarshaller.Marshal(Game, () => _contestTimer.StateMachine.SendEvent(new ParamEvent<string>("open_group")));
			}
			else
			{
				_contestTimer.StateMachine.SendEvent(new ParamEvent<string>("open_group"));
			}
		}
		/// <summary>
		/// Example: ContestTimer_open_Sync(true) logs "Sending event ContestTimer open" and hands
		/// the send to Marshal with Game. With false, the same event is sent without the log.
		/// </summary>
		public void ContestTimer_open()
		{
			Log.Info("Sending event ContestTimer open");

			ContextMarshaller.MarshalAsync(Game, () => {
				_contestTimer.StateMachine.SendEvent(new ParamEvent<string>("open"));
			});
		}
		public void ContestTimer_open_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ContestTimer open");
				ContextMarshaller.Marshal(Game, () => _contestTimer.StateMachine.SendEvent(new ParamEvent<string>("open")));
			}
			else
			{
				_contestTimer.StateMachine.SendEvent(new ParamEvent<string>("open"));
			}
		}
		/// <summary>
		/// TimeStates takes the three events hours, hour and minutes, and each string is passed
		/// unchanged to _timeStates.
		/// </summary>
		public void TimeStates_hours()
		{
			Log.Info("Sending event TimeStates hours");

			ContextMarshaller.MarshalAsync(Game, () => {
				_timeStates.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			});
		}
		public void TimeStates_hours_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TimeStates hours");
				ContextMarshaller.Marshal(Game, () => _timeStates.StateMachine.SendEvent(new ParamEvent<string>("hours")));
			}
			else
			{
				_timeStates.StateMachine.SendEvent(new ParamEvent<string>("hours"));
			}
		}
		public void TimeStates_hour()
		{
			Log.Info("Sending event TimeStates hour");

			ContextMarshaller.MarshalAsync(Game, () => {
				_timeStates.StateMachine.SendEvent(new ParamEvent<string>("hour"));
			});
		}
		public void TimeStates_hour_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TimeStates hour");
				ContextMarshaller.Marshal(Game, () => _timeStates.StateMachine.SendEvent(new ParamEvent<string>("hour")));
			}
			else
			{
				_timeStates.StateMachine.SendEvent(new ParamEvent<string>("hour"));
			}
		}
		public void TimeStates_minutes()
		{
			Log.Info("Sending event TimeStates minutes");

			ContextMarshaller.MarshalAsync(Game, () => {
				_timeStates.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			});
		}
		public void TimeStates_minutes_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event TimeStates minutes");
				ContextMarshaller.Marshal(Game, () => _timeStates.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
			}
			else
			{
				_timeStates.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
			}
		}
		/// <summary>
		/// PlayingNow, Lock and GameIconBtn each accept an event named default, so the same string
		/// reaches a different state machine depending on which method is called.
		/// </summary>
		public void PlayingNow_playing_now()
		{
			Log.Info("Sending event PlayingNow playing_now");

			ContextMarshaller.MarshalAsync(Game, () => {
				_playingNow.StateMachine.SendEvent(new ParamEvent<string>("playing_now"));
			});
		}
		public void PlayingNow_playing_now_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event PlayingNow playing_now");
				ContextMarshaller.Marshal(Game, () => _playingNow.StateMachine.SendEvent(new ParamEvent<string>("playing_now")));
			}
			else
			{
				_playingNow.StateMachine.SendEvent(new ParamEvent<string>("playing_now"));
			}
		}
		public void PlayingNow_default()
		{
			Log.Info("Sending event PlayingNow default");

			ContextMarshaller.MarshalAsync(Game, () => {
				_playingNow.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		public void PlayingNow_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event PlayingNow default");
				ContextMarshaller.Marshal(Game, () => _playingNow.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_playingNow.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		/// <summary>
		/// _lock is also the parent searched for LevelText and LevelText2. These methods change
		/// only the lock node's state machine.
		/// </summary>
		public void Lock_hide_tier()
		{
			Log.Info("Sending event Lock hide_tier");

			ContextMarshaller.MarshalAsync(Game, () => {
				_lock.StateMachine.SendEvent(new ParamEvent<string>("hide_tier"));
			});
		}
		public void Lock_hide_tier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Lock hide_tier");
				ContextMarshaller.Marshal(Game, () => _lock.StateMachine.SendEvent(new ParamEvent<string>("hide_tier")));
			}
			else
			{
				_lock.StateMachine.SendEvent(new ParamEvent<string>("hide_tier"));
			}
		}
		public void Lock_show_tier()
		{
			Log.Info("Sending event Lock show_tier");

			ContextMarshaller.MarshalAsync(Game, () => {
				_lock.StateMachine.SendEvent(new ParamEvent<string>("show_tier"));
			});
		}
		public void Lock_show_tier_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Lock show_tier");
				ContextMarshaller.Marshal(Game, () => _lock.StateMachine.SendEvent(new ParamEvent<string>("show_tier")));
			}
			else
			{
				_lock.StateMachine.SendEvent(new ParamEvent<string>("show_tier"));
			}
		}
		/// <summary>
		/// Example: Lock_hide() writes "Sending event Lock hide" at once, then hands MarshalAsync a
		/// lambda that sends "hide" to _lock. Lock_hide_Sync() writes the same line but uses
		/// Marshal.
		/// </summary>
		public void Lock_hide()
		{
			Log.Info("Sending event Lock hide");

			ContextMarshaller.MarshalAsync(Game, () => {
				_lock.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		public void Lock_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Lock hide");
				ContextMarshaller.Marshal(Game, () => _lock.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_lock.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Lock_show and Lock_show_tier are separate events to the same node; sending one does not
		/// send the other.
		/// </summary>
		public void Lock_show()
		{
			Log.Info("Sending event Lock show");

			ContextMarshaller.MarshalAsync(Game, () => {
				_lock.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}
		public void Lock_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Lock show");
				ContextMarshaller.Marshal(Game, () => _lock.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_lock.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void Lock_default()
		{
			Log.Info("Sending event Lock default");

			ContextMarshaller.MarshalAsync(Game, () => {
				_lock.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		public void Lock_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Lock default");
				ContextMarshaller.Marshal(Game, () => _lock.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_lock.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		/// <summary>
		/// _preloader is a ProgressBarNode, but its events go through the same
		/// StateMachine.SendEvent path as those of plain nodes.
		/// </summary>
		public void Preloader_pause()
		{
			Log.Info("Sending event Preloader pause");

			ContextMarshaller.MarshalAsync(Game, () => {
				_preloader.StateMachine.SendEvent(new ParamEvent<string>("pause"));
			});
		}
		public void Preloader_pause_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Preloader pause");
				ContextMarshaller.Marshal(Game, () => _preloader.StateMachine.SendEvent(new ParamEvent<string>("pause")));
			}
			else
			{
				_preloader.StateMachine.SendEvent(new ParamEvent<string>("pause"));
			}
		}
		/// <summary>
		/// The text event goes to the progress bar's own state machine, not to its child
		/// PreloaderText, which has no send methods in this class.
		/// </summary>
		public void Preloader_text()
		{
			Log.Info("Sending event Preloader text");

			ContextMarshaller.MarshalAsync(Game, () => {
				_preloader.StateMachine.SendEvent(new ParamEvent<string>("text"));
			});
		}
		public void Preloader_text_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Preloader text");
				ContextMarshaller.Marshal(Game, () => _preloader.StateMachine.SendEvent(new ParamEvent<string>("text")));
			}
			else
			{
				_preloader.StateMachine.SendEvent(new ParamEvent<string>("text"));
			}
		}
		/// <summary>
		/// GameIconBtn is found as a plain Node, not a ButtonNode, so it has no Clicked
		/// subscription here; its states are driven by the events these methods send.
		/// </summary>
		public void GameIconBtn_disabled()
		{
			Log.Info("Sending event GameIconBtn disabled");

			ContextMarshaller.MarshalAsync(Game, () => {
				_gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("disabled"));
			});
		}
		public void GameIconBtn_disabled_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event GameIconBtn disabled");
				ContextMarshaller.Marshal(Game, () => _gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("disabled")));
			}
			else
			{
				_gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("disabled"));
			}
		}
		/// <summary>
		/// GameIconBtn_pressed only sends the event; it does not raise IconBtnClicked or
		/// PlayMovieBtnClicked.
		/// </summary>
		public void GameIconBtn_pressed()
		{
			Log.Info("Sending event GameIconBtn pressed");

			ContextMarshaller.MarshalAsync(Game, () => {
				_gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("pressed"));
			});
		}
		public void GameIconBtn_pressed_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event GameIconBtn pressed");
				ContextMarshaller.Marshal(Game, () => _gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("pressed")));
			}
			else
			{
				_gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("pressed"));
			}
		}
		public void GameIconBtn_default()
		{
			Log.Info("Sending event GameIconBtn default");

			ContextMarshaller.MarshalAsync(Game, () => {
				_gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		public void GameIconBtn_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event GameIconBtn default");
				ContextMarshaller.Marshal(Game, () => _gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		public void GameIconBtn_click_sound_play()
		{
			Log.Info("Sending event GameIconBtn click_sound_play");

			ContextMarshaller.MarshalAsync(Game, () => {
				_gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			});
		}
		public void GameIconBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event GameIconBtn click_sound_play");
				ContextMarshaller.Marshal(Game, () => _gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}
		public void GameIconBtn_click_sound_default()
		{
			Log.Info("Sending event GameIconBtn click_sound_default");

			ContextMarshaller.MarshalAsync(Game, () => {
				_gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			});
		}
		public void GameIconBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event GameIconBtn click_sound_default");
				ContextMarshaller.Marshal(Game, () => _gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_gameIconBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}
		/// <summary>
		/// IconBtn, unlike GameIconBtn, is a ButtonNode with a Clicked subscription. dis and up
		/// only change its state machine and do not raise IconBtnClicked within this class.
		/// </summary>
		public void IconBtn_dis()
		{
			Log.Info("Sending event IconBtn dis");

			ContextMarshaller.MarshalAsync(Game, () => {
				_iconBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		public void IconBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event IconBtn dis");
				ContextMarshaller.Marshal(Game, () => _iconBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_iconBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		public void IconBtn_up()
		{
			Log.Info("Sending event IconBtn up");

			ContextMarshaller.MarshalAsync(Game, () => {
				_iconBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}
		/// <summary>
		/// Like every _Sync method, marshal defaults to true, so IconBtn_up_Sync() behaves like
		/// IconBtn_up except that Marshal is used in place of MarshalAsync.
		/// </summary>
		public void IconBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event IconBtn up");
				ContextMarshaller.Marshal(Game, () => _iconBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_iconBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
        /// <summary>
        /// This is virtual so subclasses can react to the click, but an override that skips the
        /// base call stops the public event from firing. The null-conditional invoke makes a click
        /// with no subscribers a no-op beyond the log.
        /// </summary>
        protected virtual void OnPlayMovieBtnClicked()
        {
            Log.Info("PlayMovieBtnClicked");
            PlayMovieBtnClicked?.Invoke();
        }
        /// <summary>
        /// This works like OnPlayMovieBtnClicked, for _iconBtn. It runs each time _iconBtn raises
        /// Clicked after construction, until Dispose detaches it.
        /// </summary>
        protected virtual void OnIconBtnClicked()
        {
            Log.Info("IconBtnClicked");
            IconBtnClicked?.Invoke();
        }
        /// <summary>
        /// The null checks keep Dispose from throwing when a button field was never assigned.
        /// Handlers are removed before base.Dispose so the buttons' Clicked delegates no longer
        /// reference this view. Subscribers to PlayMovieBtnClicked and IconBtnClicked are not
        /// cleared here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_playMovieBtn!=null)
                _playMovieBtn.Clicked-=OnPlayMovieBtnClicked;
            if (_iconBtn!=null)
                _iconBtn.Clicked-=OnIconBtnClicked;
            base.Dispose(disposing);
        }
	}
}
