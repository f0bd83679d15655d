/*
 * Presents a loaded scene subtree as a view: the node passed in becomes this node's only added
 * child and lends it its bounds, and seven named descendants are found by type, with a
 * ViewVerificationException if one is missing. The found nodes are published through read-only
 * properties for code that fills in texts, the timer and the progress bar. An info button click is
 * forwarded as the InfoBtnClicked event. The other public methods each push one fixed string event
 * into the state machine of either the info button or the goal-states node, marshalled through
 * Pulse.ContextMarshaller with Game or sent directly, and Dispose unhooks the click handler.
 */
namespace Solrivex.Features.Competitions.BaseViews
{
    using System;
    using Pulse.Scene;
    using Pulse.Events;
    using Solrivex.Common.View;
    using MetroLog;
    
    public class SolrivexChallengeInLobby_fsViewBase : Node
    {
        /// <summary>
        /// Logger
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SolrivexChallengeInLobby_fsViewBase");
    
        /// <summary>
        /// Assigned once by InitializeComponent during construction and not changed afterwards by
        /// this class; protected access lets subclasses use the nodes directly.
        /// </summary>
        protected Node _root;
        protected ButtonNode _infoBtn;
        protected BitmapTextNode _percentText;
        protected BitmapTextNode _rewardText;
        /// <summary>
        /// Target of the seven challenge goal events below, and the subtree that _challengeGoal is
        /// looked up in.
        /// </summary>
        protected Node _challengeGoalStates;
        protected TtfTextNode _challengeGoal;
        protected BitmapTextNode _timerText;
        protected ProgressBarNode _challengeProgress;
    
        /// <summary>
        /// Returns the node given to the constructor, now a child of this view.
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
        /// The bounds are copied from root so the wrapper matches the adopted scene.
        /// InitializeComponent runs after AddChild, so a lookup failure throws out of the
        /// constructor once root is already a child, and no instance is returned.
        /// </summary>
        public SolrivexChallengeInLobby_fsViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Fired by OnInfoBtnClicked on every Clicked event of the info button; nothing happens
        /// when no handler is attached.
        /// </summary>
        public event Action InfoBtnClicked;
    
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            
            base.OnInitialize();
        }
    
        /// <summary>
        /// Only adds a trace line; base.OnDeinitialize must still be called so Node's own teardown
        /// runs.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }
    
        /// <summary>
        /// Each lookup is checked right after it is made, so the first missing name throws and
        /// leaves later fields null. ChallengeGoal is looked up inside _challengeGoalStates, not
        /// _root, so that lookup depends on the one before it. The button's Clicked handler is
        /// attached last, only once every node has been found.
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
        /// Logs, then passes Game and a lambda that sends "click_sound_play" to the info button's
        /// state machine to Pulse.ContextMarshaller.MarshalAsync; the void return gives the caller
        /// nothing to await.
        /// </summary>
        public void InfoBtn_click_sound_play()
        {
            Log.Info("Sending event InfoBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
    
        /// <summary>
        /// marshal defaults to true, which routes the lambda through ContextMarshaller.Marshal
        /// rather than MarshalAsync; false sends on the caller's thread without logging.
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
        /// Same as InfoBtn_click_sound_play, except the event string is "click_sound_default".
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
        /// Sends to _challengeGoalStates rather than the button; the literal "HitXTimesFS" appears
        /// in both this method and its Sync version, so the two must be changed together.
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
        /// A fresh ParamEvent&lt;string&gt; is created per call, so repeating the call sends the
        /// event again; the Sync form's marshal flag alone picks Marshal or a direct send.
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
        /// Wired to _infoBtn.Clicked by InitializeComponent. It logs, then raises InfoBtnClicked
        /// only when a handler is attached; overriding without calling base keeps that event from
        /// being raised.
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
        /// Unhooks OnInfoBtnClicked from the button before base.Dispose runs, guarded against the
        /// field being null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
