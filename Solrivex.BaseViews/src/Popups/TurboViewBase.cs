/*
 * Binds a TurboStates panel holding timer texts, a TimerColors group, two BoostTxt labels, a
 * WinTxtStates node and boost and info buttons, all in the constructor, throwing
 * ViewVerificationException on any missing node. Outside code switches the WinTxtStates state
 * machine by sending "win" or "no_win", either through ContextMarshaller or directly, and reads
 * three bound nodes through getters. Button clicks are logged and passed to private callbacks.
 */
using System;
using Solrivex.Common.UI;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common;

namespace Solrivex.BaseViews.Popups
{
    public class TurboViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TurboViewBase");

        protected Node _root;
        protected Node _turboStates;
        protected Node _timerStates;
        protected BitmapTextNode _hoursMinutesTxt;
        protected BitmapTextNode _hoursTxt;
        protected BitmapTextNode _minutesTxt;
        protected Node _timerColors;
        protected BitmapTextNode _turboTimer;
        protected BitmapTextNode _turboStatesBoostTxt;
        protected Node _winTxtStates;
        protected BitmapTextNode _winTxtStatesBoostTxt;
        protected ButtonNode _boostBtn;
        protected ButtonNode _infoBtn;

        /// <summary>
        /// Read-only access for outside code to nodes set during construction.
        /// </summary>
        public Node TurboStates
        {
            get
            {
                return _turboStates;
            }
        }

        public Node TimerColors
        {
            get
            {
                return _timerColors;
            }
        }

        public ButtonNode BoostBtn
        {
            get
            {
                return _boostBtn;
            }
        }

        /// <summary>
        /// Private delegate fields rather than events, so only this class can assign them; the
        /// click handlers invoke them only when they are non-null.
        /// </summary>
        private Action BoostBtnClicked;
        private Action InfoBtnClicked;

        public TurboViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Searches are nested: timerStates (lowercase) under TurboStates, the hour and minute
        /// texts under timerStates, TurboTimer under TimerColors, and the second BoostTxt under
        /// WinTxtStates; the two BoostTxt fields share a node name and differ only by search root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _turboStates = _root.BfSearch<Node>("TurboStates");
            if (_turboStates == null)
            {
                throw new ViewVerificationException("Can not find field _turboStates");
            }

            _timerStates = _turboStates.BfSearch<Node>("timerStates");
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

            _timerColors = _turboStates.BfSearch<Node>("TimerColors");
            if (_timerColors == null)
            {
                throw new ViewVerificationException("Can not find field _timerColors");
            }

            _turboTimer = _timerColors.BfSearch<BitmapTextNode>("TurboTimer");
            if (_turboTimer == null)
            {
                throw new ViewVerificationException("Can not find field _turboTimer");
            }

            _turboStatesBoostTxt = _turboStates.BfSearch<BitmapTextNode>("BoostTxt");
            if (_turboStatesBoostTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turboStatesBoostTxt");
            }

            _winTxtStates = _turboStates.BfSearch<Node>("WinTxtStates");
            if (_winTxtStates == null)
            {
                throw new ViewVerificationException("Can not find field _winTxtStates");
            }

            _winTxtStatesBoostTxt = _winTxtStates.BfSearch<BitmapTextNode>("BoostTxt");
            if (_winTxtStatesBoostTxt == null)
            {
                throw new ViewVerificationException("Can not find field _winTxtStatesBoostTxt");
            }

            _boostBtn = _turboStates.BfSearch<ButtonNode>("BoostBtn");
            if (_boostBtn == null)
            {
                throw new ViewVerificationException("Can not find field _boostBtn");
            }

            _infoBtn = _turboStates.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }

            _boostBtn.Clicked += OnBoostBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// With marshal true the send is logged and handed to ContextMarshaller.Marshal together
        /// with Game; with false it is sent at once on the calling thread and not logged.
        /// </summary>
        public void WinTxtStates_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinTxtStates win");
                ContextMarshaller.Marshal(Game, delegate { this._winTxtStates.StateMachine.SendEvent(new ParamEvent<string>("win")); });
            }
            else
            {
                _winTxtStates.StateMachine.SendEvent(new ParamEvent<string>("win"));
            }
        }

        public void WinTxtStates_no_win_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event WinTxtStates no_win");
                ContextMarshaller.Marshal(Game, delegate { this._winTxtStates.StateMachine.SendEvent(new ParamEvent<string>("no_win")); });
            }
            else
            {
                _winTxtStates.StateMachine.SendEvent(new ParamEvent<string>("no_win"));
            }
        }

        protected virtual void OnBoostBtnClicked()
        {
            Log.Info("BoostBtnClicked");

            if( BoostBtnClicked != null )
            {
                BoostBtnClicked();
            }
        }

        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            if( InfoBtnClicked != null )
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// Detaches both click handlers, skipping any button left null by a failed lookup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_boostBtn != null)
            {
                _boostBtn.Clicked -= OnBoostBtnClicked;
            }
            if (_infoBtn != null)
            {
                _infoBtn.Clicked -= OnInfoBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
