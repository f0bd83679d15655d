/*
 * Binds a HUD view to an already loaded scene tree. The constructor attaches the given root node
 * and resolves dozens of named descendants into typed fields, failing with
 * ViewVerificationException as soon as one is missing. Lookups run top-down: most search below the
 * Modes node, and some search below other resolved nodes, so a parent must be resolved before its
 * children. Each resolved node is exposed through a read-only property, and twelve button and
 * checkbox nodes have their Clicked events subscribed. The remaining methods drive the state
 * machines of the Modes, MaxBetAnim and FastSpinChallengeTip nodes by sending string-named events,
 * either through the game's Marshal or MarshalAsync or by calling the state machine directly.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Hud
{
  public partial class PanelsHudHudViewBase : Node
  {
    /// <summary>
    /// Set only by InitializeComponent, from the node passed to the constructor. ContentHolder,
    /// spin_button_sound and Modes are searched directly beneath it.
    /// </summary>
    protected ScreenAlignmentNode _root;
    protected Node _contentHolder;
    protected Node _spin_button_sound;
    /// <summary>
    /// Search scope for most of the fields that follow. Its StateMachine receives the freespins,
    /// respins_mode and default events sent by the methods at the end of the class.
    /// </summary>
    protected Node _modes;
    protected Node _maxBetAnim;
    protected Node _featureFSHolder;
    protected Node _totalWinHolder;
    protected Node _fastSpinChallengeTip;
    protected Node _maxBetChallengeTip;
    protected Node _betChallengeTip;
    /// <summary>
    /// Searched inside _betChallengeTip rather than _modes, so it can only be looked up after that
    /// field is found.
    /// </summary>
    protected BitmapTextNode _betSizeChallengeText;
    protected Node _maxBetTooltip;
    protected Node _anotherFSstates;
    protected BitmapTextNode _anotherFStext;
    protected Node _levelUpSpeedStates;
    protected ProgressBarNode _levelUpSpeed;
    protected Node _stars;
    protected ButtonNode _infoBtn;
    protected ButtonNode _tapCounterBtn;
    protected Node _gamble;
    protected ButtonNode _gambleBtn;
    protected Node _treasureBoxPlaceHud0;
    protected Node _valueBetSwitch;
    protected BitmapTextNode _valueBetText;
    protected BitmapTextNode _averageBet;
    protected BitmapTextNode _freeSpinsTextNew;
    protected BitmapTextNode _winText;
    protected Node _glowFSAnimation;
    protected ButtonNode _playBtn;
    /// <summary>
    /// Searched inside the play button node, so it is resolved after _playBtn.
    /// </summary>
    protected BitmapTextNode _autoSpinCounter;
    protected Node _fastSpinsStates;
    protected CheckBoxNode _fastSpinsCheckbox;
    protected Node _switchMaxXtreme;
    protected ButtonNode _maxbetBtn;
    /// <summary>
    /// Searched inside _maxbetBtn, which is itself searched inside _switchMaxXtreme. The xtreme and
    /// max-bet-plus indicators follow the same two-level nesting.
    /// </summary>
    protected Node _maxBetIndicator;
    protected ButtonNode _xtremeBtn;
    protected Node _xtremeBetIndicator;
    protected ButtonNode _maxbetPlusBtn;
    protected Node _maxBetPlusIndicator;
    protected ButtonNode _valueBetUp;
    protected ButtonNode _valueBetDown;
    protected Node _totalWinStates;
    protected BitmapTextNode _totalWinStatic;
    protected BitmapTextNode _linesCountText;
    protected BitmapTextNode _waysCountText;
    protected BitmapTextNode _matchText;
    protected BitmapTextNode _addWinText;
    protected BitmapTextNode _totalFeatureText;
    protected Node _totalbet_txt;
    protected BitmapTextNode _fS_count;
    protected ButtonNode _payTableBtn;
    protected Node _glowAnimation;
    protected ButtonNode _fullReelBtn;
    
    /// <summary>
    /// Returns the same node as _root, under a different name. Like every property here, it returns
    /// null only if it is read before InitializeComponent has run.
    /// </summary>
    public ScreenAlignmentNode SceneRoot { get { return _root; } }
    public Node ContentHolder { get { return _contentHolder; } }
    public Node Spin_button_sound { get { return _spin_button_sound; } }
    public Node Modes { get { return _modes; } }
    public Node MaxBetAnim { get { return _maxBetAnim; } }
    public Node FeatureFSHolder { get { return _featureFSHolder; } }
    public Node TotalWinHolder { get { return _totalWinHolder; } }
    public Node FastSpinChallengeTip { get { return _fastSpinChallengeTip; } }
    public Node MaxBetChallengeTip { get { return _maxBetChallengeTip; } }
    public Node BetChallengeTip { get { return _betChallengeTip; } }
    public BitmapTextNode BetSizeChallengeText { get { return _betSizeChallengeText; } }
    public Node MaxBetTooltip { get { return _maxBetTooltip; } }
    public Node AnotherFSstates { get { return _anotherFSstates; } }
    public BitmapTextNode AnotherFStext { get { return _anotherFStext; } }
    public Node LevelUpSpeedStates { get { return _levelUpSpeedStates; } }
    public ProgressBarNode LevelUpSpeed { get { return _levelUpSpeed; } }
    public Node Stars { get { return _stars; } }
    public ButtonNode InfoBtn { get { return _infoBtn; } }
    public ButtonNode TapCounterBtn { get { return _tapCounterBtn; } }
    public Node Gamble { get { return _gamble; } }
    public ButtonNode GambleBtn { get { return _gambleBtn; } }
    public Node TreasureBoxPlaceHud0 { get { return _treasureBoxPlaceHud0; } }
    public Node ValueBetSwitch { get { return _valueBetSwitch; } }
    public BitmapTextNode ValueBetText { get { return _valueBetText; } }
    public BitmapTextNode AverageBet { get { return _averageBet; } }
    public BitmapTextNode FreeSpinsTextNew { get { return _freeSpinsTextNew; } }
    public BitmapTextNode WinText { get { return _winText; } }
    public Node GlowFSAnimation { get { return _glowFSAnimation; } }
    public ButtonNode PlayBtn { get { return _playBtn; } }
    public BitmapTextNode AutoSpinCounter { get { return _autoSpinCounter; } }
    public Node FastSpinsStates { get { return _fastSpinsStates; } }
    public CheckBoxNode FastSpinsCheckbox { get { return _fastSpinsCheckbox; } }
    public Node SwitchMaxXtreme { get { return _switchMaxXtreme; } }
    public ButtonNode MaxbetBtn { get { return _maxbetBtn; } }
    public Node MaxBetIndicator { get { return _maxBetIndicator; } }
    public ButtonNode XtremeBtn { get { return _xtremeBtn; } }
    public Node XtremeBetIndicator { get { return _xtremeBetIndicator; } }
    public ButtonNode MaxbetPlusBtn { get { return _maxbetPlusBtn; } }
    public Node MaxBetPlusIndicator { get { return _maxBetPlusIndicator; } }
    public ButtonNode ValueBetUp { get { return _valueBetUp; } }
    public ButtonNode ValueBetDown { get { return _valueBetDown; } }
    public Node TotalWinStates { get { return _totalWinStates; } }
    public BitmapTextNode TotalWinStatic { get { return _totalWinStatic; } }
    public BitmapTextNode LinesCountText { get { return _linesCountText; } }
    public BitmapTextNode WaysCountText { get { return _waysCountText; } }
    public BitmapTextNode MatchText { get { return _matchText; } }
    public BitmapTextNode AddWinText { get { return _addWinText; } }
    public BitmapTextNode TotalFeatureText { get { return _totalFeatureText; } }
    public Node Totalbet_txt { get { return _totalbet_txt; } }
    public BitmapTextNode FS_count { get { return _fS_count; } }
    public ButtonNode PayTableBtn { get { return _payTableBtn; } }
    public Node GlowAnimation { get { return _glowAnimation; } }
    public ButtonNode FullReelBtn { get { return _fullReelBtn; } }
    
    public event Action InfoBtnClicked;
    public event Action TapCounterBtnClicked;
    public event Action gambleBtnClicked;
    public event Action PlayBtnClicked;
    public event Action FastSpinsCheckboxClicked;
    public event Action maxbetBtnClicked;
    public event Action xtremeBtnClicked;
    public event Action maxbetPlusBtnClicked;
    public event Action ValueBetUpClicked;
    public event Action ValueBetDownClicked;
    public event Action PayTableBtnClicked;
    public event Action fullReelBtnClicked;
    
    /// <summary>
    /// The base takes the root's Game and ContentManager, and the view copies the root's
    /// BoundingRect before adding the root as its child. InitializeComponent runs last and casts
    /// root to ScreenAlignmentNode, so a root of any other type throws InvalidCastException.
    /// </summary>
    public PanelsHudHudViewBase(Node root) : base(root.Game, root.ContentManager) {
      Log.Trace("Constructor");
      BoundingRect = root.BoundingRect;
      AddChild(root);
      InitializeComponent(root);
    }
    
    /// <summary>
    /// Only traces, then defers to the base class. All node lookups have already happened in the
    /// constructor.
    /// </summary>
    protected override void OnInitialize() {
      Log.Trace("OnInitialize");
      base.OnInitialize();
    }
    
    protected override void OnDeinitialize() {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }
    
    /// <summary>
    /// Resolves fields in dependency order, checking each result for null before anything is
    /// searched beneath it. If any node is missing, the method throws immediately, and no click
    /// handlers are subscribed, because the subscriptions come after the last lookup. A scene that
    /// lacks, for example, MaxBetIndicator therefore fails construction even if every other node
    /// exists.
    /// </summary>
    private void InitializeComponent(Node root) {
      _root = (ScreenAlignmentNode)root;
      _contentHolder = _root.BfSearch<Node>("ContentHolder");
      if (_contentHolder == null) throw new ViewVerificationException("Can not find field _contentHolder");
      _spin_button_sound = _root.BfSearch<Node>("spin_button_sound");
      if (_spin_button_sound == null) throw new ViewVerificationException("Can not find field _spin_button_sound");
      _modes = _root.BfSearch<Node>("Modes");
      if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
      _maxBetAnim = _modes.BfSearch<Node>("MaxBetAnim");
      if (_maxBetAnim == null) throw new ViewVerificationException("Can not find field _maxBetAnim");
      _featureFSHolder = _modes.BfSearch<Node>("FeatureFSHolder");
      if (_featureFSHolder == null) throw new ViewVerificationException("Can not find field _featureFSHolder");
      _totalWinHolder = _modes.BfSearch<Node>("TotalWinHolder");
      if (_totalWinHolder == null) throw new ViewVerificationException("Can not find field _totalWinHolder");
      _fastSpinChallengeTip = _modes.BfSearch<Node>("FastSpinChallengeTip");
      if (_fastSpinChallengeTip == null) throw new ViewVerificationException("Can not find field _fastSpinChallengeTip");
      _maxBetChallengeTip = _modes.BfSearch<Node>("MaxBetChallengeTip");
      if (_maxBetChallengeTip == null) throw new ViewVerificationException("Can not find field _maxBetChallengeTip");
      _betChallengeTip = _modes.BfSearch<Node>("BetChallengeTip");
      if (_betChallengeTip == null) throw new ViewVerificationException("Can not find field _betChallengeTip");
      _betSizeChallengeText = _betChallengeTip.BfSearch<BitmapTextNode>("BetSizeChallengeText");
      if (_betSizeChallengeText == null) throw new ViewVerificationException("Can not find field _betSizeChallengeText");
      _maxBetTooltip = _modes.BfSearch<Node>("MaxBetTooltip");
      if (_maxBetTooltip == null) throw new ViewVerificationException("Can not find field _maxBetTooltip");
      _anotherFSstates = _modes.BfSearch<Node>("anotherFSstates");
      if (_anotherFSstates == null) throw new ViewVerificationException("Can not find field _anotherFSstates");
      _anotherFStext = _anotherFSstates.BfSearch<BitmapTextNode>("anotherFStext");
      if (_anotherFStext == null) throw new ViewVerificationException("Can not find field _anotherFStext");
      _levelUpSpeedStates = _modes.BfSearch<Node>("LevelUpSpeedStates");
      if (_levelUpSpeedStates == null) throw new ViewVerificationException("Can not find field _levelUpSpeedStates");
      _levelUpSpeed = _levelUpSpeedStates.BfSearch<ProgressBarNode>("LevelUpSpeed");
      if (_levelUpSpeed == null) throw new ViewVerificationException("Can not find field _levelUpSpeed");
      _stars = _modes.BfSearch<Node>("stars");
      if (_stars == null) throw new ViewVerificationException("Can not find field _stars");
      _infoBtn = _modes.BfSearch<ButtonNode>("InfoBtn");
      if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
      _tapCounterBtn = _modes.BfSearch<ButtonNode>("TapCounterBtn");
      if (_tapCounterBtn == null) throw new ViewVerificationException("Can not find field _tapCounterBtn");
      _gamble = _modes.BfSearch<Node>("gamble");
      if (_gamble == null) throw new ViewVerificationException("Can not find field _gamble");
      _gambleBtn = _gamble.BfSearch<ButtonNode>("gambleBtn");
      if (_gambleBtn == null) throw new ViewVerificationException("Can not find field _gambleBtn");
      _treasureBoxPlaceHud0 = _modes.BfSearch<Node>("TreasureBoxPlaceHud0");
      if (_treasureBoxPlaceHud0 == null) throw new ViewVerificationException("Can not find field _treasureBoxPlaceHud0");
      _valueBetSwitch = _modes.BfSearch<Node>("ValueBetSwitch");
      if (_valueBetSwitch == null) throw new ViewVerificationException("Can not find field _valueBetSwitch");
      _valueBetText = _valueBetSwitch.BfSearch<BitmapTextNode>("ValueBetText");
      if (_valueBetText == null) throw new ViewVerificationException("Can not find field _valueBetText");
      _averageBet = _valueBetSwitch.BfSearch<BitmapTextNode>("AverageBet");
      if (_averageBet == null) throw new ViewVerificationException("Can not find field _averageBet");
      _freeSpinsTextNew = _valueBetSwitch.BfSearch<BitmapTextNode>("FreeSpinsTextNew");
      if (_freeSpinsTextNew == null) throw new ViewVerificationException("Can not find field _freeSpinsTextNew");
      _winText = _modes.BfSearch<BitmapTextNode>("WinText");
      if (_winText == null) throw new ViewVerificationException("Can not find field _winText");
      _glowFSAnimation = _modes.BfSearch<Node>("glowFSAnimation");
      if (_glowFSAnimation == null) throw new ViewVerificationException("Can not find field _glowFSAnimation");
      _playBtn = _modes.BfSearch<ButtonNode>("PlayBtn");
      if (_playBtn == null) throw new ViewVerificationException("Can not find field _playBtn");
      _autoSpinCounter = _playBtn.BfSearch<BitmapTextNode>("AutoSpinCounter");
      if (_autoSpinCounter == null) throw new ViewVerificationException("Can not find field _autoSpinCounter");
      _fastSpinsStates = _modes.BfSearch<Node>("FastSpinsStates");
      if (_fastSpinsStates == null) throw new ViewVerificationException("Can not find field _fastSpinsStates");
      _fastSpinsCheckbox = _fastSpinsStates.BfSearch<CheckBoxNode>("FastSpinsCheckbox");
      if (_fastSpinsCheckbox == null) throw new ViewVerificationException("Can not find field _fastSpinsCheckbox");
      _switchMaxXtreme = _modes.BfSearch<Node>("switchMaxXtreme");
      if (_switchMaxXtreme == null) throw new ViewVerificationException("Can not find field _switchMaxXtreme");
      _maxbetBtn = _switchMaxXtreme.BfSearch<ButtonNode>("maxbetBtn");
      if (_maxbetBtn == null) throw new ViewVerificationException("Can not find field _maxbetBtn");
      _maxBetIndicator = _maxbetBtn.BfSearch<Node>("MaxBetIndicator");
      if (_maxBetIndicator == null) throw new ViewVerificationException("Can not find field _maxBetIndicator");
      _xtremeBtn = _switchMaxXtreme.BfSearch<ButtonNode>("xtremeBtn");
      if (_xtremeBtn == null) throw new ViewVerificationException("Can not find field _xtremeBtn");
      _xtremeBetIndicator = _xtremeBtn.BfSearch<Node>("XtremeBetIndicator");
      if (_xtremeBetIndicator == null) throw new ViewVerificationException("Can not find field _xtremeBetIndicator");
      _maxbetPlusBtn = _switchMaxXtreme.BfSearch<ButtonNode>("maxbetPlusBtn");
      if (_maxbetPlusBtn == null) throw new ViewVerificationException("Can not find field _maxbetPlusBtn");
      _maxBetPlusIndicator = _maxbetPlusBtn.BfSearch<Node>("MaxBetPlusIndicator");
      if (_maxBetPlusIndicator == null) throw new ViewVerificationException("Can not find field _maxBetPlusIndicator");
      _valueBetUp = _modes.BfSearch<ButtonNode>("ValueBetUp");
      if (_valueBetUp == null) throw new ViewVerificationException("Can not find field _valueBetUp");
      _valueBetDown = _modes.BfSearch<ButtonNode>("ValueBetDown");
      if (_valueBetDown == null) throw new ViewVerificationException("Can not find field _valueBetDown");
      _totalWinStates = _modes.BfSearch<Node>("TotalWinStates");
      if (_totalWinStates == null) throw new ViewVerificationException("Can not find field _totalWinStates");
      _totalWinStatic = _totalWinStates.BfSearch<BitmapTextNode>("TotalWinStatic");
      if (_totalWinStatic == null) throw new ViewVerificationException("Can not find field _totalWinStatic");
      _linesCountText = _totalWinStates.BfSearch<BitmapTextNode>("LinesCountText");
      if (_linesCountText == null) throw new ViewVerificationException("Can not find field _linesCountText");
      _waysCountText = _totalWinStates.BfSearch<BitmapTextNode>("WaysCountText");
      if (_waysCountText == null) throw new ViewVerificationException("Can not find field _waysCountText");
      _matchText = _totalWinStates.BfSearch<BitmapTextNode>("MatchText");
      if (_matchText == null) throw new ViewVerificationException("Can not find field _matchText");
      _addWinText = _totalWinStates.BfSearch<BitmapTextNode>("AddWinText");
      if (_addWinText == null) throw new ViewVerificationException("Can not find field _addWinText");
      _totalFeatureText = _totalWinStates.BfSearch<BitmapTextNode>("TotalFeatureText");
      if (_totalFeatureText == null) throw new ViewVerificationException("Can not find field _totalFeatureText");
      _totalbet_txt = _modes.BfSearch<Node>("totalbet_txt");
      if (_totalbet_txt == null) throw new ViewVerificationException("Can not find field _totalbet_txt");
      _fS_count = _totalbet_txt.BfSearch<BitmapTextNode>("FS_count");
      if (_fS_count == null) throw new ViewVerificationException("Can not find field _fS_count");
      _payTableBtn = _modes.BfSearch<ButtonNode>("PayTableBtn");
      if (_payTableBtn == null) throw new ViewVerificationException("Can not find field _payTableBtn");
      _glowAnimation = _modes.BfSearch<Node>("glowAnimation");
      if (_glowAnimation == null) throw new ViewVerificationException("Can not find field _glowAnimation");
      _fullReelBtn = _modes.BfSearch<ButtonNode>("fullReelBtn");
      if (_fullReelBtn == null) throw new ViewVerificationException("Can not find field _fullReelBtn");
      _infoBtn.Clicked += OnInfoBtnClicked;
      _tapCounterBtn.Clicked += OnTapCounterBtnClicked;
      _gambleBtn.Clicked += OngambleBtnClicked;
      _playBtn.Clicked += OnPlayBtnClicked;
      _fastSpinsCheckbox.Clicked += OnFastSpinsCheckboxClicked;
      _maxbetBtn.Clicked += OnmaxbetBtnClicked;
      _xtremeBtn.Clicked += OnxtremeBtnClicked;
      _maxbetPlusBtn.Clicked += OnmaxbetPlusBtnClicked;
      _valueBetUp.Clicked += OnValueBetUpClicked;
      _valueBetDown.Clicked += OnValueBetDownClicked;
      _payTableBtn.Clicked += OnPayTableBtnClicked;
      _fullReelBtn.Clicked += OnfullReelBtnClicked;
    }
    /// <summary>
    /// Logs the event, then passes the send to Game.MarshalAsync and returns without waiting for
    /// the state machine to process "freespins".
    /// </summary>
    public void Modes_freespins() {
      Log.Info("Sending event Modes freespins");
      this.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("freespins")));
    }

    /// <summary>
    /// With marshal true, the send goes through Game.Marshal instead of MarshalAsync.
    /// </summary>
    public void Modes_freespins_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event Modes freespins");
        this.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("freespins")));
      }
      else {
        // With marshal false, the event is sent on the calling thread and nothing is logged.
        _modes.StateMachine.SendEvent(new ParamEvent<string>("freespins"));
      }
    }
    /// <summary>
    /// Same pattern as Modes_freespins, with the "respins_mode" event sent to the Modes state
    /// machine.
    /// </summary>
    public void Modes_respins_mode() {
      Log.Info("Sending event Modes respins_mode");
      this.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("respins_mode")));
    }

    /// <summary>
    /// The marshal flag selects between Game.Marshal with a log entry and a direct, unlogged send.
    /// </summary>
    public void Modes_respins_mode_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event Modes respins_mode");
        this.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("respins_mode")));
      }
      else {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("respins_mode"));
      }
    }
    /// <summary>
    /// Sends "default" to the Modes state machine through MarshalAsync.
    /// </summary>
    public void Modes_default() {
      Log.Info("Sending event Modes default");
      this.Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }

    /// <summary>
    /// Same marshal-or-direct choice as the other _Sync methods, here for the Modes "default"
    /// event.
    /// </summary>
    public void Modes_default_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event Modes default");
        this.Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
      }
      else {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
      }
    }
    /// <summary>
    /// Targets the MaxBetAnim node's own state machine, not Modes, so this animation changes state
    /// independently of the mode events.
    /// </summary>
    public void MaxBetAnim_max_bet_anim() {
      Log.Info("Sending event MaxBetAnim max_bet_anim");
      this.Game.MarshalAsync(() => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("max_bet_anim")));
    }

    /// <summary>
    /// Passing marshal false skips both Game.Marshal and the log line.
    /// </summary>
    public void MaxBetAnim_max_bet_anim_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event MaxBetAnim max_bet_anim");
        this.Game.Marshal(() => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("max_bet_anim")));
      }
      else {
        _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("max_bet_anim"));
      }
    }
    /// <summary>
    /// The event name "default" is shared with Modes_default, but it goes to a different state
    /// machine.
    /// </summary>
    public void MaxBetAnim_default() {
      Log.Info("Sending event MaxBetAnim default");
      this.Game.MarshalAsync(() => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("default")));
    }

    /// <summary>
    /// Direct send when marshal is false; otherwise the send is logged and routed through
    /// Game.Marshal.
    /// </summary>
    public void MaxBetAnim_default_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event MaxBetAnim default");
        this.Game.Marshal(() => _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("default")));
      }
      else {
        _maxBetAnim.StateMachine.SendEvent(new ParamEvent<string>("default"));
      }
    }
    /// <summary>
    /// Only an asynchronous variant is defined for this tip. It sends "show_tip_anim" to the
    /// FastSpinChallengeTip state machine through MarshalAsync.
    /// </summary>
    public void FastSpinChallengeTip_show_tip_anim() {
      Log.Info("Sending event FastSpinChallengeTip show_tip_anim");
      this.Game.MarshalAsync(() => _fastSpinChallengeTip.StateMachine.SendEvent(new ParamEvent<string>("show_tip_anim")));
    }
  }
}
