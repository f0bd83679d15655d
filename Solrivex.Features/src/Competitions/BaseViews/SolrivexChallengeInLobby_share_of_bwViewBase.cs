using System;
using System.Diagnostics.CodeAnalysis;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Media;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;


namespace Solrivex.Features.Competitions.BaseViews
{
    /// <summary>
    /// Auto-generated view class for Scene 'SolrivexChallengeInLobby_share_of_bw.gold.pulse'
    /// </summary>
    /// <remarks>
    /// Regenerate this class by cooking scene file.
    /// Do NOT modify.
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Pulse.Csc.Tasks.Cooker.CSharpCookTask", "2.0.0-rc2-20240828_0357+3d6bd2c1c594f85adb23e547b5fedffd69f40ca1")]
    public class SolrivexChallengeInLobby_share_of_bwViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SolrivexChallengeInLobby_share_of_bwViewBase));

        #region [ DI fields ]

        #pragma warning disable 0169
        #pragma warning restore 0169

        #endregion

        #region [ Scene structure fields ]

        /// <summary>
        /// Scene root node (children: InfoBtn, RewardText, PercentText, TimerText, ChallengeGoalStates, ChallengeProgress)
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Info button. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        protected Pulse.Scene.ButtonNode _infoBtn;
        /// <summary>
        /// RewardText. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _rewardText;
        /// <summary>
        /// PercentText. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _percentText;
        /// <summary>
        /// TimerText. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _timerText;
        /// <summary>
        /// ChallengeGoalStates. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        protected Pulse.Scene.Node _challengeGoalStates;
        /// <summary>
        /// ChallengeGoal. Nested in 'ChallengeGoalStates'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        protected Pulse.Scene.TtfTextNode _challengeGoal;
        /// <summary>
        /// ChallengeProgress. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _challengeProgress;

        /// <summary>
        /// Scene root node (children: InfoBtn, RewardText, PercentText, TimerText, ChallengeGoalStates, ChallengeProgress)
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root;} }

        /// <summary>
        /// Info button. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        public Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }

        /// <summary>
        /// RewardText. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        public Pulse.Scene.BitmapTextNode RewardText { get { return _rewardText; } }

        /// <summary>
        /// PercentText. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        public Pulse.Scene.BitmapTextNode PercentText { get { return _percentText; } }

        /// <summary>
        /// TimerText. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        public Pulse.Scene.BitmapTextNode TimerText { get { return _timerText; } }

        /// <summary>
        /// ChallengeGoalStates. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        public Pulse.Scene.Node ChallengeGoalStates { get { return _challengeGoalStates; } }

        /// <summary>
        /// ChallengeGoal. Nested in 'ChallengeGoalStates'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        public Pulse.Scene.TtfTextNode ChallengeGoal { get { return _challengeGoal; } }

        /// <summary>
        /// ChallengeProgress. Nested in 'root'.<br/>
        /// Can NOT be null in initialized node.
        /// </summary>
        public Pulse.Scene.ProgressBarNode ChallengeProgress { get { return _challengeProgress; } }
   
        #endregion
   
    
        #region [ Localization fields ]
        
    
        #endregion
        
    
        #region [ Initialization ]
    
        /// <summary>
        /// Scene view model.
        /// </summary>
        /// <remarks>
        /// Do NOT rename/remove this ctor!
        /// </remarks>
        public SolrivexChallengeInLobby_share_of_bwViewBase(Pulse.Scene.Node root): base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
   
            BoundingRect = root.BoundingRect;
            AddChild(root);

            #region [ Instantiate scene components ]
    
            InitializeComponent(root);
    
            #endregion
    
        }
   
        [MemberNotNull(nameof(_root))]
        [MemberNotNull(nameof(_infoBtn))]
        [MemberNotNull(nameof(_rewardText))]
        [MemberNotNull(nameof(_percentText))]
        [MemberNotNull(nameof(_timerText))]
        [MemberNotNull(nameof(_challengeGoalStates))]
        [MemberNotNull(nameof(_challengeGoal))]
        [MemberNotNull(nameof(_challengeProgress))]
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            // Find node named 'InfoBtn' in scene 'SolrivexChallengeInLobby_share_of_bw'
            _infoBtn = _root.BfSearch<Pulse.Scene.ButtonNode>($@"InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException($@"Can not find field {nameof(_infoBtn)}");
            // Find node named 'RewardText' in scene 'SolrivexChallengeInLobby_share_of_bw'
            _rewardText = _root.BfSearch<Pulse.Scene.BitmapTextNode>($@"RewardText");
            if (_rewardText == null) throw new ViewVerificationException($@"Can not find field {nameof(_rewardText)}");
            // Find node named 'PercentText' in scene 'SolrivexChallengeInLobby_share_of_bw'
            _percentText = _root.BfSearch<Pulse.Scene.BitmapTextNode>($@"PercentText");
            if (_percentText == null) throw new ViewVerificationException($@"Can not find field {nameof(_percentText)}");
            // Find node named 'TimerText' in scene 'SolrivexChallengeInLobby_share_of_bw'
            _timerText = _root.BfSearch<Pulse.Scene.BitmapTextNode>($@"TimerText");
            if (_timerText == null) throw new ViewVerificationException($@"Can not find field {nameof(_timerText)}");
            // Find node named 'ChallengeGoalStates' in scene 'SolrivexChallengeInLobby_share_of_bw'
            _challengeGoalStates = _root.BfSearch<Pulse.Scene.Node>($@"ChallengeGoalStates");
            if (_challengeGoalStates == null) throw new ViewVerificationException($@"Can not find field {nameof(_challengeGoalStates)}");
            // Find node named 'ChallengeGoal' in scene 'SolrivexChallengeInLobby_share_of_bw'
            _challengeGoal = _challengeGoalStates.BfSearch<Pulse.Scene.TtfTextNode>($@"ChallengeGoal");
            if (_challengeGoal == null) throw new ViewVerificationException($@"Can not find field {nameof(_challengeGoal)}");
            // Find node named 'ChallengeProgress' in scene 'SolrivexChallengeInLobby_share_of_bw'
            _challengeProgress = _root.BfSearch<Pulse.Scene.ProgressBarNode>($@"ChallengeProgress");
            if (_challengeProgress == null) throw new ViewVerificationException($@"Can not find field {nameof(_challengeProgress)}");

            _infoBtn.Clicked += OnInfoBtnClicked;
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
   
        #endregion
   
        #region [ Events ]

        #region [ Event class 'node.Clicked' ] 

        /// <summary>
        /// Fired when 'InfoBtn' node is clicked
        /// </summary>
        public event System.Action InfoBtnClicked;

        #endregion
 

        #region [ Event class 'stateMachine.click_sound_play' ] 

        /// <summary>
        /// Send event 'click_sound_play'<br/>
        /// To target node 'InfoBtn'<br/>
        /// On target state machine (of node 'InfoBtn')
        /// </summary>
        /// <remarks>
        /// Only use this method if you have to send event from non-main thread.<br/>
        /// Otherwise, use method <see cref="InfoBtn_click_sound_play_Sync"/>.
        /// </remarks>
        public void InfoBtn_click_sound_play()
        {
            Log.Info("Sending event InfoBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Send event 'click_sound_play'<br/>
        /// To target node 'InfoBtn'<br/>
        /// On target state machine (of node 'InfoBtn')
        /// </summary>
        /// <remarks>
        /// Auto-generated halper method, it allowes to send node's events synchronously - in the method's current thread.<br/>
        /// If you have to invoke event from the main thread, set 'marshal' parameter to false.<br/>
        /// If you haveto send event from asynchronous or non-main thread, it will use method <see cref="InfoBtn_click_sound_play"/>.
        /// </remarks>
        /// <param name="marshal">When true, perform invoke in the main thread.</param>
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

        #endregion
 

        #region [ Event class 'stateMachine.click_sound_default' ] 

        /// <summary>
        /// Send event 'click_sound_default'<br/>
        /// To target node 'InfoBtn'<br/>
        /// On target state machine (of node 'InfoBtn')
        /// </summary>
        /// <remarks>
        /// Only use this method if you have to send event from non-main thread.<br/>
        /// Otherwise, use method <see cref="InfoBtn_click_sound_default_Sync"/>.
        /// </remarks>
        public void InfoBtn_click_sound_default()
        {
            Log.Info("Sending event InfoBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>_infoBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Send event 'click_sound_default'<br/>
        /// To target node 'InfoBtn'<br/>
        /// On target state machine (of node 'InfoBtn')
        /// </summary>
        /// <remarks>
        /// Auto-generated halper method, it allowes to send node's events synchronously - in the method's current thread.<br/>
        /// If you have to invoke event from the main thread, set 'marshal' parameter to false.<br/>
        /// If you haveto send event from asynchronous or non-main thread, it will use method <see cref="InfoBtn_click_sound_default"/>.
        /// </remarks>
        /// <param name="marshal">When true, perform invoke in the main thread.</param>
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

        #endregion
 

        #region [ Event class 'ChallengeGoalStates.HitXTimesFS' ] 

        /// <summary>
        /// Send event 'HitXTimesFS'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Only use this method if you have to send event from non-main thread.<br/>
        /// Otherwise, use method <see cref="ChallengeGoalStates_HitXTimesFS_Sync"/>.
        /// </remarks>
        public void ChallengeGoalStates_HitXTimesFS()
        {
            Log.Info("Sending event ChallengeGoalStates HitXTimesFS");
            ContextMarshaller.MarshalAsync(Game, () =>_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesFS")));
        }

        /// <summary>
        /// Send event 'HitXTimesFS'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Auto-generated halper method, it allowes to send node's events synchronously - in the method's current thread.<br/>
        /// If you have to invoke event from the main thread, set 'marshal' parameter to false.<br/>
        /// If you haveto send event from asynchronous or non-main thread, it will use method <see cref="ChallengeGoalStates_HitXTimesFS"/>.
        /// </remarks>
        /// <param name="marshal">When true, perform invoke in the main thread.</param>
        public void ChallengeGoalStates_HitXTimesFS_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChallengeGoalStates HitXTimesFS");
                ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesFS")));
            }
            else
            {
                _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesFS"));
            }
        }

        #endregion
 

        #region [ Event class 'ChallengeGoalStates.HitXTimesEpicWin' ] 

        /// <summary>
        /// Send event 'HitXTimesEpicWin'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Only use this method if you have to send event from non-main thread.<br/>
        /// Otherwise, use method <see cref="ChallengeGoalStates_HitXTimesEpicWin_Sync"/>.
        /// </remarks>
        public void ChallengeGoalStates_HitXTimesEpicWin()
        {
            Log.Info("Sending event ChallengeGoalStates HitXTimesEpicWin");
            ContextMarshaller.MarshalAsync(Game, () =>_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesEpicWin")));
        }

        /// <summary>
        /// Send event 'HitXTimesEpicWin'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Auto-generated halper method, it allowes to send node's events synchronously - in the method's current thread.<br/>
        /// If you have to invoke event from the main thread, set 'marshal' parameter to false.<br/>
        /// If you haveto send event from asynchronous or non-main thread, it will use method <see cref="ChallengeGoalStates_HitXTimesEpicWin"/>.
        /// </remarks>
        /// <param name="marshal">When true, perform invoke in the main thread.</param>
        public void ChallengeGoalStates_HitXTimesEpicWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChallengeGoalStates HitXTimesEpicWin");
                ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesEpicWin")));
            }
            else
            {
                _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesEpicWin"));
            }
        }

        #endregion
 

        #region [ Event class 'ChallengeGoalStates.CompleteChallenge' ] 

        /// <summary>
        /// Send event 'CompleteChallenge'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Only use this method if you have to send event from non-main thread.<br/>
        /// Otherwise, use method <see cref="ChallengeGoalStates_CompleteChallenge_Sync"/>.
        /// </remarks>
        public void ChallengeGoalStates_CompleteChallenge()
        {
            Log.Info("Sending event ChallengeGoalStates CompleteChallenge");
            ContextMarshaller.MarshalAsync(Game, () =>_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("CompleteChallenge")));
        }

        /// <summary>
        /// Send event 'CompleteChallenge'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Auto-generated halper method, it allowes to send node's events synchronously - in the method's current thread.<br/>
        /// If you have to invoke event from the main thread, set 'marshal' parameter to false.<br/>
        /// If you haveto send event from asynchronous or non-main thread, it will use method <see cref="ChallengeGoalStates_CompleteChallenge"/>.
        /// </remarks>
        /// <param name="marshal">When true, perform invoke in the main thread.</param>
        public void ChallengeGoalStates_CompleteChallenge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChallengeGoalStates CompleteChallenge");
                ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("CompleteChallenge")));
            }
            else
            {
                _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("CompleteChallenge"));
            }
        }

        #endregion
 

        #region [ Event class 'ChallengeGoalStates.HitXTimesBigWin' ] 

        /// <summary>
        /// Send event 'HitXTimesBigWin'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Only use this method if you have to send event from non-main thread.<br/>
        /// Otherwise, use method <see cref="ChallengeGoalStates_HitXTimesBigWin_Sync"/>.
        /// </remarks>
        public void ChallengeGoalStates_HitXTimesBigWin()
        {
            Log.Info("Sending event ChallengeGoalStates HitXTimesBigWin");
            ContextMarshaller.MarshalAsync(Game, () =>_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBigWin")));
        }

        /// <summary>
        /// Send event 'HitXTimesBigWin'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Auto-generated halper method, it allowes to send node's events synchronously - in the method's current thread.<br/>
        /// If you have to invoke event from the main thread, set 'marshal' parameter to false.<br/>
        /// If you haveto send event from asynchronous or non-main thread, it will use method <see cref="ChallengeGoalStates_HitXTimesBigWin"/>.
        /// </remarks>
        /// <param name="marshal">When true, perform invoke in the main thread.</param>
        public void ChallengeGoalStates_HitXTimesBigWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChallengeGoalStates HitXTimesBigWin");
                ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBigWin")));
            }
            else
            {
                _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBigWin"));
            }
        }

        #endregion
 

        #region [ Event class 'ChallengeGoalStates.HitXTimesBonus' ] 

        /// <summary>
        /// Send event 'HitXTimesBonus'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Only use this method if you have to send event from non-main thread.<br/>
        /// Otherwise, use method <see cref="ChallengeGoalStates_HitXTimesBonus_Sync"/>.
        /// </remarks>
        public void ChallengeGoalStates_HitXTimesBonus()
        {
            Log.Info("Sending event ChallengeGoalStates HitXTimesBonus");
            ContextMarshaller.MarshalAsync(Game, () =>_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBonus")));
        }

        /// <summary>
        /// Send event 'HitXTimesBonus'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Auto-generated halper method, it allowes to send node's events synchronously - in the method's current thread.<br/>
        /// If you have to invoke event from the main thread, set 'marshal' parameter to false.<br/>
        /// If you haveto send event from asynchronous or non-main thread, it will use method <see cref="ChallengeGoalStates_HitXTimesBonus"/>.
        /// </remarks>
        /// <param name="marshal">When true, perform invoke in the main thread.</param>
        public void ChallengeGoalStates_HitXTimesBonus_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChallengeGoalStates HitXTimesBonus");
                ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBonus")));
            }
            else
            {
                _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesBonus"));
            }
        }

        #endregion
 

        #region [ Event class 'ChallengeGoalStates.HitXTimesMegaWin' ] 

        /// <summary>
        /// Send event 'HitXTimesMegaWin'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Only use this method if you have to send event from non-main thread.<br/>
        /// Otherwise, use method <see cref="ChallengeGoalStates_HitXTimesMegaWin_Sync"/>.
        /// </remarks>
        public void ChallengeGoalStates_HitXTimesMegaWin()
        {
            Log.Info("Sending event ChallengeGoalStates HitXTimesMegaWin");
            ContextMarshaller.MarshalAsync(Game, () =>_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesMegaWin")));
        }

        /// <summary>
        /// Send event 'HitXTimesMegaWin'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Auto-generated halper method, it allowes to send node's events synchronously - in the method's current thread.<br/>
        /// If you have to invoke event from the main thread, set 'marshal' parameter to false.<br/>
        /// If you haveto send event from asynchronous or non-main thread, it will use method <see cref="ChallengeGoalStates_HitXTimesMegaWin"/>.
        /// </remarks>
        /// <param name="marshal">When true, perform invoke in the main thread.</param>
        public void ChallengeGoalStates_HitXTimesMegaWin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChallengeGoalStates HitXTimesMegaWin");
                ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesMegaWin")));
            }
            else
            {
                _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("HitXTimesMegaWin"));
            }
        }

        #endregion
 

        #region [ Event class 'ChallengeGoalStates.SpinXTimes' ] 

        /// <summary>
        /// Send event 'SpinXTimes'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Only use this method if you have to send event from non-main thread.<br/>
        /// Otherwise, use method <see cref="ChallengeGoalStates_SpinXTimes_Sync"/>.
        /// </remarks>
        public void ChallengeGoalStates_SpinXTimes()
        {
            Log.Info("Sending event ChallengeGoalStates SpinXTimes");
            ContextMarshaller.MarshalAsync(Game, () =>_challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("SpinXTimes")));
        }

        /// <summary>
        /// Send event 'SpinXTimes'<br/>
        /// To target node 'ChallengeGoalStates'
        /// </summary>
        /// <remarks>
        /// Auto-generated halper method, it allowes to send node's events synchronously - in the method's current thread.<br/>
        /// If you have to invoke event from the main thread, set 'marshal' parameter to false.<br/>
        /// If you haveto send event from asynchronous or non-main thread, it will use method <see cref="ChallengeGoalStates_SpinXTimes"/>.
        /// </remarks>
        /// <param name="marshal">When true, perform invoke in the main thread.</param>
        public void ChallengeGoalStates_SpinXTimes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ChallengeGoalStates SpinXTimes");
                ContextMarshaller.Marshal(Game, () => _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("SpinXTimes")));
            }
            else
            {
                _challengeGoalStates.StateMachine.SendEvent(new ParamEvent<string>("SpinXTimes"));
            }
        }

        #endregion
 
        #region [ Private event wrapping methods ]

        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }  
        }
 
        #endregion

        #endregion
    

        #region [ Localization changes ]
        #endregion
    
        #region [ AddChild/RemoveChild/Disposal handling ]

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

            base.Dispose(disposing);
        }
    
        #endregion
    }
}
