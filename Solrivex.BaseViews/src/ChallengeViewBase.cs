/*
 * Wraps a loaded scene subtree as a challenge screen view. The constructor adopts the given root
 * node, resolves each named child it needs into protected fields, and throws if any is absent.
 * Clicks flow from the child buttons through the protected virtual On...Clicked methods to the
 * public events, so a controller subscribes to the events while a subclass can intercept the
 * virtual methods. The sound_ methods go the other way, sending string events into the sound
 * node's state machine, and Dispose detaches the button handlers before the base class cleans up.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews
{
    public class ChallengeViewBase : Node
    {
        // nodes:
        protected Node                  _root;
        /// <summary>
        /// Resolved from the root; its state machine receives the events sent by sound_sound and
        /// sound_empty.
        /// </summary>
        protected Node                  _sound;
        protected ButtonNode            _closeBtn;
        protected Node                  _infoPopup;
        protected BitmapTextNode        _challengeCountText;
        protected ButtonNode            _closeInfoBtn;
        protected Node                  _infoPopupTouch;
        protected ButtonNode            _infoBtn;
        protected Node                  _challengeStates;
        protected BitmapTextNode        _prizeText;
        protected ButtonNode            _subscribeBtn;
        protected BitmapTextNode        _subscribeMultiplier_2;
        /// <summary>
        /// Searched under _challengeStates; the four timer texts and the hours and days state nodes
        /// are in turn searched from this node, so moving it affects all six lookups.
        /// </summary>
        protected Node                  _timerStates;
        protected Node                  _hoursStates;
        protected Node                  _daysStates;
        protected BitmapTextNode        _secondsText;
        protected BitmapTextNode        _minutesText;
        protected BitmapTextNode        _hoursText;
        protected BitmapTextNode        _daysText;
        protected ButtonNode            _getBtn;
        protected BitmapTextNode        _skipPriceText;
        protected Node                  _challenge3_Holder;
        protected Node                  _challenge2_Holder;
        protected Node                  _challenge1_Holder;
        protected Node                  _challenge0_Holder;

        private Action                  CloseInfoBtnClicked;

        // events:
        public event Action             CloseBtnClicked;
        public event Action             InfoBtnClicked;
        public event Action             SubscribeBtnClicked;
        public event Action             GetBtnClicked;

        /// <summary>
        /// The logger name is a fixed string, so subclasses also log under ChallengeViewBase.
        /// </summary>
        private static readonly ILogger Log = 
            LogManagerFactory.DefaultLogManager.GetLogger("ChallengeViewBase");

        // constructor:
        public ChallengeViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;

            // The root is attached before the lookups run, so if InitializeComponent throws, the
            // root is already a child of this node.
            this.AddChild(root);
            this.InitializeComponent(root);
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
        /// Each lookup is checked at once and throws ViewVerificationException naming the missing
        /// field, so construction stops at the first absent node. A parent must be resolved before
        /// the nodes searched from it (InfoPopup, ChallengeStates, timerStates, SubscribeBtn,
        /// GetBtn). Clicked handlers are attached only after every lookup succeeds, so a view that
        /// failed verification has none attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {

            _root = root;
            _sound = _root.BfSearch<Node>("sound");
            if (_sound == null)
            {
                throw new ViewVerificationException("Can not find field _sound");
            }

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _infoPopup = _root.BfSearch<Node>("InfoPopup");
            if (_infoPopup == null)
            {
                throw new ViewVerificationException("Can not find field _infoPopup");
            }

            _challengeCountText = _infoPopup.BfSearch<BitmapTextNode>("ChallengeCountText");
            if (_challengeCountText == null)
            {
                throw new ViewVerificationException("Can not find field _challengeCountText");
            }

            _closeInfoBtn = _infoPopup.BfSearch<ButtonNode>("CloseInfoBtn");
            if (_closeInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeInfoBtn");
            }

            _infoPopupTouch = _infoPopup.BfSearch<Node>("InfoPopupTouch");
            if (_infoPopupTouch == null)
            {
                throw new ViewVerificationException("Can not find field _infoPopupTouch");
            }

            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }

            _challengeStates = _root.BfSearch<Node>("ChallengeStates");
            if (_challengeStates == null)
            {
                throw new ViewVerificationException("Can not find field _challengeStates");
            }

            _prizeText = _challengeStates.BfSearch<BitmapTextNode>("PrizeText");
            if (_prizeText == null)
            {
                throw new ViewVerificationException("Can not find field _prizeText");
            }

            _subscribeBtn = _challengeStates.BfSearch<ButtonNode>("SubscribeBtn");
            if (_subscribeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _subscribeBtn");
            }

            _subscribeMultiplier_2 = _subscribeBtn.BfSearch<BitmapTextNode>("SubscribeMultiplier_2");
            if (_subscribeMultiplier_2 == null)
            {
                throw new ViewVerificationException("Can not find field _subscribeMultiplier_2");
            }

            _timerStates = _challengeStates.BfSearch<Node>("timerStates");
            if (_timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _timerStates");
            }

            _hoursStates = _timerStates.BfSearch<Node>("hoursStates");
            if (_hoursStates == null)
            {
                throw new ViewVerificationException("Can not find field _hoursStates");
            }

            _daysStates = _timerStates.BfSearch<Node>("daysStates");
            if (_daysStates == null)
            {
                throw new ViewVerificationException("Can not find field _daysStates");
            }

            _secondsText = _timerStates.BfSearch<BitmapTextNode>("secondsText");
            if (_secondsText == null)
            {
                throw new ViewVerificationException("Can not find field _secondsText");
            }

            _minutesText = _timerStates.BfSearch<BitmapTextNode>("minutesText");
            if (_minutesText == null)
            {
                throw new ViewVerificationException("Can not find field _minutesText");
            }

            _hoursText = _timerStates.BfSearch<BitmapTextNode>("hoursText");
            if (_hoursText == null)
            {
                throw new ViewVerificationException("Can not find field _hoursText");
            }

            _daysText = _timerStates.BfSearch<BitmapTextNode>("daysText");
            if (_daysText == null)
            {
                throw new ViewVerificationException("Can not find field _daysText");
            }

            _getBtn = _challengeStates.BfSearch<ButtonNode>("GetBtn");
            if (_getBtn == null)
            {
                throw new ViewVerificationException("Can not find field _getBtn");
            }

            _skipPriceText = _getBtn.BfSearch<BitmapTextNode>("SkipPriceText");
            if (_skipPriceText == null)
            {
                throw new ViewVerificationException("Can not find field _skipPriceText");
            }

            _challenge3_Holder = _challengeStates.BfSearch<Node>("Challenge3_Holder");
            if (_challenge3_Holder == null)
            {
                throw new ViewVerificationException("Can not find field _challenge3_Holder");
            }

            _challenge2_Holder = _challengeStates.BfSearch<Node>("Challenge2_Holder");
            if (_challenge2_Holder == null)
            {
                throw new ViewVerificationException("Can not find field _challenge2_Holder");
            }

            _challenge1_Holder = _challengeStates.BfSearch<Node>("Challenge1_Holder");
            if (_challenge1_Holder == null)
            {
                throw new ViewVerificationException("Can not find field _challenge1_Holder");
            }

            _challenge0_Holder = _challengeStates.BfSearch<Node>("Challenge0_Holder");
            if (_challenge0_Holder == null)
            {
                throw new ViewVerificationException("Can not find field _challenge0_Holder");
            }

            this._closeBtn.Clicked += OnCloseBtnClicked;
            this._closeInfoBtn.Clicked += OnCloseInfoBtnClicked;
            this._infoBtn.Clicked += OnInfoBtnClicked;
            this._subscribeBtn.Clicked += OnSubscribeBtnClicked;
            this._getBtn.Clicked += OnGetBtnClicked;

        }
        
        #region Views methods

        public void sound_sound()
        {
            Log.Info("Sending event sound sound");

            // The SendEvent call is wrapped in a lambda and handed to
            // ContextMarshaller.MarshalAsync with this.Game rather than invoked directly.
            ContextMarshaller.MarshalAsync(this.Game, () => this._sound.StateMachine.SendEvent(new ParamEvent<string>("sound")));
        }
        public void sound_empty()
        {
            Log.Info("Sending event sound empty");

            ContextMarshaller.MarshalAsync(this.Game, () => this._sound.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        #endregion// Views methods

        #region View events

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            // Copying the delegate to a local before the null test keeps a handler removed between
            // the test and the call from becoming a null invocation; with no subscribers the click
            // is only logged.
            var handler = this.CloseBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }

        protected virtual void OnCloseInfoBtnClicked()
        {
            Log.Info("CloseInfoBtnClicked");

            var handler = this.CloseInfoBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }

        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            var handler = this.InfoBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }

        protected virtual void OnSubscribeBtnClicked()
        {
            Log.Info("SubscribeBtnClicked");

            var handler = this.SubscribeBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }

        protected virtual void OnGetBtnClicked()
        {
            Log.Info("GetBtnClicked");

            var handler = this.GetBtnClicked;
            if (handler != null)
            {
                handler();
            }
        }

        #endregion // View events
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Unsubscribe components events
            if (this._closeBtn != null)
            {
                // The null checks let Dispose run even when a button field was never assigned;
                // removing the handlers stops the buttons from calling back into a disposed view.
                this._closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (this._closeInfoBtn != null)
            {
                this._closeInfoBtn.Clicked -= OnCloseInfoBtnClicked;
            }
            if (this._infoBtn != null)
            {
                this._infoBtn.Clicked -= OnInfoBtnClicked;
            }
            if (this._subscribeBtn != null)
            {
                this._subscribeBtn.Clicked -= OnSubscribeBtnClicked;
            }
            if (this._getBtn != null)
            {
                this._getBtn.Clicked -= OnGetBtnClicked;
            }

            base.Dispose(disposing);
        }

    }// ChallengeViewBase
}
