/*
 * Adopts a loaded scene subtree as a view: the constructor adds the given root node as its child,
 * copies its bounds, and looks up seven named descendants by type, throwing
 * ViewVerificationException if any is absent. Read-only properties expose the found nodes so a
 * controller can fill in texts, the timer and the progress bar. Clicks on the info button are
 * passed on through the InfoBtnClicked event. Each other public method sends one named string
 * event to the state machine of either the info button or the goal-states node, through
 * Pulse.ContextMarshaller with Game or directly, and Dispose detaches the click handler.
 */
namespace Solrivex.Features.Competitions.BaseViews
{
    using System;
    using Pulse.Scene;
    using Pulse.Events;
    using Solrivex.Common.View;
    using MetroLog;
    
    public class SolrivexChallengeInLobby_coins_packViewBase : Node
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SolrivexChallengeInLobby_coins_packViewBase");
    
        /// <summary>
        /// Set only inside InitializeComponent, which the constructor calls, and never reassigned
        /// in this class; being protected, the fields let subclasses reach the nodes without going
        /// through the properties.
        /// </summary>
        protected Node _root;
        protected ButtonNode _infoBtn;
        protected BitmapTextNode _percentText;
        protected BitmapTextNode _rewardText;
        /// <summary>
        /// Receives the seven challenge goal events sent below, and is also the subtree in which
        /// _challengeGoal is searched.
        /// </summary>
        protected Node _challengeGoalStates;
        protected TtfTextNode _challengeGoal;
        protected BitmapTextNode _timerText;
        protected ProgressBarNode _challengeProgress;
    
        /// <summary>
        /// The node passed to the constructor, which is also this view's child.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        
        public BitmapTextNode PercentText { get { return _percentText; } }
        
        public BitmapTextNode RewardText { get { return _rewardText; } }
        
        public Node ChallengeGoalStates { get { return _challengeGoalStates; } }
        
        public TtfTextNode ChallengeGoal { get { return _challengeGoal; } }
        
        public BitmapTextNode TimerText { get { return _timerText; } }
        
        public ProgressBarNode ChallengeProgress { get { return _challengeProgress; } }
    
        /// <summary>
        /// BoundingRect is taken from root so this wrapper covers the same area as the scene it
        /// adopts. If InitializeComponent throws, the exception leaves the constructor after
        /// AddChild has already run, and no instance is returned.
        /// </summary>
        public SolrivexChallengeInLobby_coins_packViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Raised from OnInfoBtnClicked each time the info button's Clicked event fires; with no
        /// subscribers the null check skips the call.
        /// </summary>
        public event Action InfoBtnClicked;
    
        /// <summary>
        /// Only adds trace logging; the base call must stay so Node's own initialization still
        /// runs.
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
        /// Lookups run in field order and the first missing name throws, leaving the later fields
        /// null. ChallengeGoal is searched under _challengeGoalStates rather than _root, so that
        /// node must be found first and must contain it. The Clicked handler is attached only after
        /// every lookup has succeeded, so a view that fails to build never subscribes to the
        /// button.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
    
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if(_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            
            _percentText = _root.BfSearch<BitmapTextNode>("PercentText");
            if(_percentText == null) throw new ViewVerificationException("Can not find field _percentText");
            
            _rewardText = _root.BfSearch<BitmapTextNode>("RewardText");
            if(_rewardText == null) throw new ViewVerificationException("Can not find field _rewardText");
            
            _challengeGoalStates = _root.BfSearch<Node>("ChallengeGoalStates");
            if(_challengeGoalStates == null) throw new ViewVerificationException("Can not find field _challengeGoalStates");
            
            _challengeGoal = _challengeGoalStates.BfSearch<TtfTextNode>("ChallengeGoal");
            if(_challengeGoal == null) throw new ViewVerificationException("Can not find field _challengeGoal");
            
            _timerText = _root.BfSearch<BitmapTextNode>("TimerText");
            if(_timerText == null) throw new ViewVerificationException("Can not find field _timerText");
            
            _challengeProgress = _root.BfSearch<ProgressBarNode>("ChallengeProgress");
            if(_challengeProgress == null) throw new ViewVerificationException("Can not find field _challengeProgress");
            
    
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        
        /// <summary>
        /// Logs, then hands Pulse.ContextMarshaller.MarshalAsync the Game and a lambda that sends
        /// "click_sound_play" to the info button's state machine; the method returns void, so
        /// callers get nothing to wait on.
        /// </summary>
        public void InfoBtn_click_sound_play()
        {
            Log.Info("Sending event InfoBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
    
        /// <summary>
        /// With marshal true, the default, the same lambda goes through ContextMarshaller.Marshal
        /// instead of MarshalAsync; with false the event is sent directly on the calling thread and
        /// nothing is logged.
        /// </summary>
        public void InfoBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Same pattern as InfoBtn_click_sound_play, with the "click_sound_default" event string.
        /// </summary>
        public void InfoBtn_click_sound_default()
        {
            Log.Info("Sending event InfoBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
    
        public void InfoBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Targets _challengeGoalStates, not the info button. The event string is written inline in
        /// each variant, so renaming it means changing both the plain and the Sync copies.
        /// </summary>
        public void ChallengeGoalStates_HitXTimesFS()
        {
            Log.Info("Sending event ChallengeGoalStates HitXTimesFS");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesFS")));
        }
    
        public void ChallengeGoalStates_HitXTimesFS_Sync(bool marshal = true)
        {
            if(marshal)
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
            if(marshal)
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
        /// Each call builds a new ParamEvent&lt;string&gt;, so the same event can be sent any
        /// number of times; in the Sync form only the marshal flag decides between Marshal and a
        /// direct send.
        /// </summary>
        public void ChallengeGoalStates_CompleteChallenge()
        {
            Log.Info("Sending event ChallengeGoalStates CompleteChallenge");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("CompleteChallenge")));
        }
    
        public void ChallengeGoalStates_CompleteChallenge_Sync(bool marshal = true)
        {
            if(marshal)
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
            if(marshal)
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
            if(marshal)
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
            if(marshal)
            {
                Log.Info("Sending event ChallengeGoalStates HitXTimesMegaWin");
                Pulse.ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesMegaWin")));
            }
            else
            {
                _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesMegaWin"));
            }
        }
    
        public void ChallengeGoalStates_SpinXTimes()
        {
            Log.Info("Sending event ChallengeGoalStates SpinXTimes");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("SpinXTimes")));
        }
    
        public void ChallengeGoalStates_SpinXTimes_Sync(bool marshal = true)
        {
            if(marshal)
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
        /// Attached to _infoBtn.Clicked in InitializeComponent. It logs, then raises InfoBtnClicked
        /// if a handler is attached; an override that skips this base call stops the public event
        /// from firing.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            
            if(InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
    
        /// <summary>
        /// Removes this view from the button's Clicked list before base.Dispose; the null check
        /// covers the case where the field was never set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
