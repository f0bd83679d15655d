/*
 * Wraps a loaded scene tree for the lobby challenge panel in a Node, resolves its named child
 * nodes once in the constructor and exposes them through read-only properties. Construction copies
 * the root's bounds, adds the root as a child, then looks up each node by name and fails with
 * ViewVerificationException if any is missing. Outgoing calls come as method pairs that send a
 * named string event to the state machine of either the info button or the ChallengeGoalStates
 * node. One method of each pair queues the send through MarshalAsync, and the other goes through
 * Marshal or sends directly. Info button clicks flow back out through the InfoBtnClicked event
 * until Dispose detaches the handler.
 */
namespace Solrivex.Features.Competitions.BaseViews
{
    using System;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    
    /// View base class for GUI SolrivexChallengeInLobby_bw.
    public class SolrivexChallengeInLobby_bwViewBase : Node
    {
        /// <summary>
        /// The scene node passed to the constructor, kept so the lookups and SceneRoot can reach it
        /// after it has been added as a child.
        /// </summary>
        protected Node _root;
        protected ButtonNode _infoBtn;
        protected BitmapTextNode _rewardText;
        protected BitmapTextNode _percentText;
        /// <summary>
        /// Holder node whose state machine receives every ChallengeGoalStates_* event, and the only
        /// node under which ChallengeGoal is looked up.
        /// </summary>
        protected Node _challengeGoalStates;
        protected TtfTextNode _challengeGoal;
        protected BitmapTextNode _timerText;
        protected ProgressBarNode _challengeProgress;
        /// <summary>
        /// One logger shared by all instances of this view, used for Trace lifecycle messages and
        /// Info event messages.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SolrivexChallengeInLobby_bwViewBase", null);
        
        /// <summary>Returns root scene node.</summary>
        public Node SceneRoot {
            get => this._root ;
        }
        
        /// <summary>Automatically found field. Type is <see cref="Pulse.Scene.ButtonNode" />.</summary>
        public ButtonNode InfoBtn {
            get => this._infoBtn ;
        }
        
        /// <summary>Automatically found field. Type is <see cref="Pulse.Scene.BitmapTextNode" />.</summary>
        public BitmapTextNode RewardText {
            get => this._rewardText ;
        }
        
        /// <summary>Automatically found field. Type is <see cref="Pulse.Scene.BitmapTextNode" />.</summary>
        public BitmapTextNode PercentText {
            get => this._percentText ;
        }
        
        /// <summary>Automatically found field. Type is <see cref="Pulse.Scene.Node" />.</summary>
        public Node ChallengeGoalStates {
            get => this._challengeGoalStates ;
        }
        
        /// <summary>Automatically found field. Type is <see cref="Pulse.Scene.TtfTextNode" />.</summary>
        public TtfTextNode ChallengeGoal {
            get => this._challengeGoal ;
        }
        
        /// <summary>Automatically found field. Type is <see cref="Pulse.Scene.BitmapTextNode" />.</summary>
        public BitmapTextNode TimerText {
            get => this._timerText ;
        }
        
        /// <summary>Automatically found field. Type is <see cref="Pulse.Scene.ProgressBarNode" />.</summary>
        public ProgressBarNode ChallengeProgress {
            get => this._challengeProgress ;
        }
        
        /// <summary> SolrivexChallengeInLobby_bwViewBase constructor. </summary>
        public SolrivexChallengeInLobby_bwViewBase(Node root)  : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies the root's bounds before adding it, so this wrapper covers the same area as
            // the tree it wraps.
            BoundingRect = root.BoundingRect;
            // The root becomes a child of this wrapper before any lookups run, so the looked-up
            // nodes belong to this wrapper's tree.
            AddChild(root);
            // Any missing named node makes this throw, so the constructor never returns a partly
            // wired view.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Only logs and then defers to the base initialisation. Overrides in subclasses should
        /// keep calling base.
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
        /// Looks up nodes through BfSearch on the root by name and type, and checks each result for
        /// null at once. ChallengeGoalStates must be resolved before ChallengeGoal, because
        /// ChallengeGoal is searched only inside it. The Clicked handler is attached last, so a
        /// failed lookup leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._infoBtn = this._root.BfSearch<ButtonNode>("InfoBtn");
            if (this._infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            this._rewardText = this._root.BfSearch<BitmapTextNode>("RewardText");
            if (this._rewardText == null) throw new ViewVerificationException("Can not find field _rewardText");
            this._percentText = this._root.BfSearch<BitmapTextNode>("PercentText");
            if (this._percentText == null) throw new ViewVerificationException("Can not find field _percentText");
            this._challengeGoalStates = this._root.BfSearch<Node>("ChallengeGoalStates");
            if (this._challengeGoalStates == null) throw new ViewVerificationException("Can not find field _challengeGoalStates");
            this._challengeGoal = this._challengeGoalStates.BfSearch<TtfTextNode>("ChallengeGoal");
            if (this._challengeGoal == null) throw new ViewVerificationException("Can not find field _challengeGoal");
            this._timerText = this._root.BfSearch<BitmapTextNode>("TimerText");
            if (this._timerText == null) throw new ViewVerificationException("Can not find field _timerText");
            this._challengeProgress = this._root.BfSearch<ProgressBarNode>("ChallengeProgress");
            if (this._challengeProgress == null) throw new ViewVerificationException("Can not find field _challengeProgress");
            this._infoBtn.Clicked += OnInfoBtnClicked;
            
        }
        /// <summary>
        /// Logs first, then hands the send to MarshalAsync on this view's Game. The state machine
        /// sees "click_sound_play" whenever the marshaller runs the lambda, not at the point of
        /// this call.
        /// </summary>
        public void InfoBtn_click_sound_play()
        {
            Log.Info("Sending event InfoBtn click_sound_play");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play")));
        }
        
        /// <summary>
        /// With marshal true, logs and routes the send through ContextMarshaller.Marshal instead of
        /// MarshalAsync. With false, the else branch sends straight from the calling thread and
        /// writes no log line.
        /// </summary>
        public void InfoBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event InfoBtn click_sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play")));
            }
            else {
                // This branch has no marshalling. The event reaches the state machine on whatever
                // thread called the method.
                this._infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Same queued pattern as InfoBtn_click_sound_play, but it sends the "click_sound_default"
        /// event to the button's state machine.
        /// </summary>
        public void InfoBtn_click_sound_default()
        {
            Log.Info("Sending event InfoBtn click_sound_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default")));
        }
        
        public void InfoBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event InfoBtn click_sound_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default")));
            }
            else {
                this._infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Each ChallengeGoalStates_* method sends an event whose name matches its own suffix, here
        /// "HitXTimesFS", to the goal states node's state machine. Which visual state results
        /// depends on that state machine, not on this code.
        /// </summary>
        public void ChallengeGoalStates_HitXTimesFS()
        {
            Log.Info("Sending event ChallengeGoalStates HitXTimesFS");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesFS")));
        }
        
        /// <summary>
        /// Same split as the other _Sync methods. Passing false skips both the marshaller and the
        /// Info log.
        /// </summary>
        public void ChallengeGoalStates_HitXTimesFS_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ChallengeGoalStates HitXTimesFS");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesFS")));
            }
            else {
                this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesFS"));
            }
        }
        
        public void ChallengeGoalStates_HitXTimesEpicWin()
        {
            Log.Info("Sending event ChallengeGoalStates HitXTimesEpicWin");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesEpicWin")));
        }
        
        public void ChallengeGoalStates_HitXTimesEpicWin_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ChallengeGoalStates HitXTimesEpicWin");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesEpicWin")));
            }
            else {
                this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesEpicWin"));
            }
        }
        
        /// <summary>
        /// Sends "CompleteChallenge" through the same queued path as the other goal events, so it
        /// has no ordering guarantee relative to a _Sync call made right after it.
        /// </summary>
        public void ChallengeGoalStates_CompleteChallenge()
        {
            Log.Info("Sending event ChallengeGoalStates CompleteChallenge");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("CompleteChallenge")));
        }
        
        public void ChallengeGoalStates_CompleteChallenge_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ChallengeGoalStates CompleteChallenge");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("CompleteChallenge")));
            }
            else {
                this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("CompleteChallenge"));
            }
        }
        
        public void ChallengeGoalStates_HitXTimesBigWin()
        {
            Log.Info("Sending event ChallengeGoalStates HitXTimesBigWin");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesBigWin")));
        }
        
        public void ChallengeGoalStates_HitXTimesBigWin_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ChallengeGoalStates HitXTimesBigWin");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesBigWin")));
            }
            else {
                this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesBigWin"));
            }
        }
        
        public void ChallengeGoalStates_HitXTimesBonus()
        {
            Log.Info("Sending event ChallengeGoalStates HitXTimesBonus");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesBonus")));
        }
        
        public void ChallengeGoalStates_HitXTimesBonus_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ChallengeGoalStates HitXTimesBonus");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesBonus")));
            }
            else {
                this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesBonus"));
            }
        }
        
        public void ChallengeGoalStates_HitXTimesMegaWin()
        {
            Log.Info("Sending event ChallengeGoalStates HitXTimesMegaWin");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesMegaWin")));
        }
        
        public void ChallengeGoalStates_HitXTimesMegaWin_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ChallengeGoalStates HitXTimesMegaWin");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesMegaWin")));
            }
            else {
                this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("HitXTimesMegaWin"));
            }
        }
        
        /// <summary>
        /// "SpinXTimes" is the last goal event this view can send. Adding a new goal state means
        /// adding another pair of methods in this pattern.
        /// </summary>
        public void ChallengeGoalStates_SpinXTimes()
        {
            Log.Info("Sending event ChallengeGoalStates SpinXTimes");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("SpinXTimes")));
        }
        
        public void ChallengeGoalStates_SpinXTimes_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event ChallengeGoalStates SpinXTimes");
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("SpinXTimes")));
            }
            else {
                this._challengeGoalStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<System.String>("SpinXTimes"));
            }
        }
        
        /// <summary>
        /// Raised by OnInfoBtnClicked for each click the info button reports. It carries no
        /// arguments.
        /// </summary>
        public event Action InfoBtnClicked;
        
        /// <summary>
        /// Subscribed to the button's Clicked event in InitializeComponent. An override that does
        /// not call base stops InfoBtnClicked from being raised.
        /// </summary>
        protected virtual void OnInfoBtnClicked() {
            Log.Info("InfoBtnClicked");
            // With no subscribers the click is only logged and goes nowhere else.
            if (InfoBtnClicked != null) {
                InfoBtnClicked.Invoke();
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null check covers a view whose _infoBtn was never assigned. Detaching here stops
            // the button from calling back into a disposed view.
            if (_infoBtn != null) this._infoBtn.Clicked -= OnInfoBtnClicked;
            // Detaches the handler before calling base disposal, so the button is still reachable
            // when the handler is removed.
            base.Dispose(disposing);
        }
    }
}
