/*
 * Hosts a popup layout whose content sits under a Modes node with its own state machine. It wires
 * two buttons to public events and exposes several text nodes through read-only properties so
 * callers can fill them. The timer texts are found under the timerStates node inside Modes, so the
 * layout must keep that nesting. Two public methods push named events to the Modes state machine
 * to switch what it shows, and Dispose detaches both button handlers.
 */
using System;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class FinalPopupTurboWinViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FinalPopupTurboWinViewBase");

        protected Node _root;
        /// <summary>
        /// Parent of every other node looked up here. Its StateMachine is what the
        /// Modes_final_popup methods drive.
        /// </summary>
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _playBtn;
        protected BitmapTextNode _loyaltyPointsTxt;
        protected Node _timerStates;
        protected BitmapTextNode _hoursMinutesTxt;
        protected BitmapTextNode _hoursTxt;
        protected BitmapTextNode _minutesTxt;
        protected BitmapTextNode _percentText;
        protected BitmapTextNode _win_coins;
        /// <summary>
        /// The text-node properties return the found nodes themselves, so callers change the
        /// popup's text directly through them.
        /// </summary>
        public BitmapTextNode LoyaltyPointsTxt { get { return _loyaltyPointsTxt; } } 

        public Node TimerStates { get { return _timerStates; } } 

        public BitmapTextNode HoursMinutesTxt { get { return _hoursMinutesTxt; } } 

        public BitmapTextNode HoursTxt { get { return _hoursTxt; } } 

        public BitmapTextNode MinutesTxt { get { return _minutesTxt; } } 

        public BitmapTextNode PercentText { get { return _percentText; } } 

        public BitmapTextNode Win_coins { get { return _win_coins; } } 
        /// <summary>
        /// Occurs when CloseBtn in component’s mockup was clicked.
        /// </summary>
        public event Action CloseBtnClicked;   
        /// <summary>
        /// Occurs when PlayBtn in component’s mockup was clicked.
        /// </summary>
        public event Action PlayBtnClicked;   

        #region Node override

        public FinalPopupTurboWinViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        #endregion

        #region Node override
        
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
        /// Each search is scoped to the nearest parent already found: root for Modes, Modes for the
        /// buttons and texts, timerStates for the three time texts. The names "timerStates" and
        /// "win_coins" must match exactly. The first miss throws ViewVerificationException before
        /// any handler is attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }

            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _playBtn = _modes.BfSearch<ButtonNode>("PlayBtn");
            if (_playBtn == null)
            {
                throw new ViewVerificationException("Can not find field _playBtn");
            }

            _loyaltyPointsTxt = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsTxt");
            if (_loyaltyPointsTxt == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsTxt");
            }

            _timerStates = _modes.BfSearch<Node>("timerStates");
            if (_timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _timerStates");
            }

            _hoursMinutesTxt = _timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_hoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _hoursMinutesTxt");
            }

            _hoursTxt = _timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_hoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _hoursTxt");
            }

            _minutesTxt = _timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_minutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _minutesTxt");
            }

            _percentText = _modes.BfSearch<BitmapTextNode>("PercentText");
            if (_percentText == null)
            {
                throw new ViewVerificationException("Can not find field _percentText");
            }

            _win_coins = _modes.BfSearch<BitmapTextNode>("win_coins");
            if (_win_coins == null)
            {
                throw new ViewVerificationException("Can not find field _win_coins");
            }

            _closeBtn.Clicked += OnCloseBtnClicked;
            _playBtn.Clicked += OnPlayBtnClicked;
        }
        /// <summary>
        /// Instead of calling SendEvent directly, the call is wrapped in a lambda and passed with
        /// Game to ContextMarshaller.MarshalAsync. The event carries the string "final_popup_1".
        /// </summary>
        public void Modes_final_popup_1()
        {
            Log.Info("Sending event Modes final_popup_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("final_popup_1")));
        }

        /// <summary>
        /// Works like Modes_final_popup_1 but sends "final_popup_0". What each name does is decided
        /// by the Modes state machine.
        /// </summary>
        public void Modes_final_popup_0()
        {
            Log.Info("Sending event Modes final_popup_0");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("final_popup_0")));
        }

        /// <summary>
        /// Occurs when CloseBtn in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            // An override that skips base stops CloseBtnClicked from firing.
            Log.Info("CloseBtnClicked");

            // Raise CloseBtnClicked event
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Occurs when PlayBtn in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnPlayBtnClicked()
        {
            // The null check avoids a NullReferenceException when PlayBtnClicked has no
            // subscribers.
            Log.Info("PlayBtnClicked");

            // Raise PlayBtnClicked event
            if (PlayBtnClicked != null)
            {
                PlayBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Only the two button handlers need detaching. The text nodes and Modes have no
            // subscriptions from this class.
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            if (_playBtn != null)
            {
                _playBtn.Clicked -= OnPlayBtnClicked;
            }

            base.Dispose(disposing);
        }     
        
        #endregion
    }
}
