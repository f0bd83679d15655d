/*
 * Wraps a prebuilt scene node holding an info button, percent, reward and timer texts, a goal text
 * and a progress bar. The constructor copies the root's bounds, attaches the root as a child and
 * resolves every node by name, throwing ViewVerificationException when one is missing. Info button
 * clicks are forwarded via OnInfoBtnClicked to the InfoBtnClicked event, and Dispose detaches the
 * forwarding handler.
 */
using System;
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class _fsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("_fsViewBase");

        protected Node _root;


        protected ButtonNode _infoBtn;


        protected BitmapTextNode _percentText;


        protected BitmapTextNode _rewardText;


        /// <summary>
        /// Only this node's subtree is searched for ChallengeGoal.
        /// </summary>
        protected Node _challengeGoalStates;


        protected TtfTextNode _challengeGoal;


        protected BitmapTextNode _timerText;


        protected ProgressBarNode _challengeProgress;

        
        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }
        
        public BitmapTextNode PercentText
        {
            get { return _percentText; }
        }
        
        public BitmapTextNode RewardText
        {
            get { return _rewardText; }
        }


        public Node ChallengeGoalStates
        {
            get { return _challengeGoalStates; }
        }
        
        public TtfTextNode ChallengeGoal
        {
            get { return _challengeGoal; }
        }
        
        public BitmapTextNode TimerText
        {
            get { return _timerText; }
        }
        
        public ProgressBarNode ChallengeProgress
        {
            get { return _challengeProgress; }
        }

        public event Action InfoBtnClicked;

        public _fsViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The button is subscribed last, so any earlier failed lookup leaves it without a handler.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }


            _percentText = _root.BfSearch<BitmapTextNode>("PercentText");
            if (_percentText == null)
            {
                throw new ViewVerificationException("Can not find field _percentText");
            }


            _rewardText = _root.BfSearch<BitmapTextNode>("RewardText");
            if (_rewardText == null)
            {
                throw new ViewVerificationException("Can not find field _rewardText");
            }


            _challengeGoalStates = _root.BfSearch<Node>("ChallengeGoalStates");
            if (_challengeGoalStates == null)
            {
                throw new ViewVerificationException("Can not find field _challengeGoalStates");
            }
            _challengeGoal = _challengeGoalStates.BfSearch<TtfTextNode>("ChallengeGoal");
            if (_challengeGoal == null)
            {
                throw new ViewVerificationException("Can not find field _challengeGoal");
            }


            _timerText = _root.BfSearch<BitmapTextNode>("TimerText");
            if (_timerText == null)
            {
                throw new ViewVerificationException("Can not find field _timerText");
            }


            _challengeProgress = _root.BfSearch<ProgressBarNode>("ChallengeProgress");
            if (_challengeProgress == null)
            {
                throw new ViewVerificationException("Can not find field _challengeProgress");
            }


            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Overrides must call base for InfoBtnClicked to fire. With no subscribers, the method
        /// only logs.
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
        /// Detaching keeps clicks from reaching the disposed view. The null check handles a button
        /// that was never found.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_infoBtn != null)
            {
                _infoBtn.Clicked -= OnInfoBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
