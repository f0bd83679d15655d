/*
 * Wraps a scene subtree given as its root and exposes nine named nodes found under it. It throws
 * ViewVerificationException during construction if any of them is missing. Callers switch visual
 * states by sending fixed string ParamEvents to the state machines of three nodes: Modes, the
 * close button and timerStates. Each sender has an asynchronous form and a _Sync form that takes a
 * marshal flag. Only the close and play buttons report input, through protected virtual handlers
 * that raise public Action events. Dispose removes those subscriptions.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.TurboWins.BaseViews
{
    /// <summary>
    /// You can change base type of this view to BaseView in BaseViews folder
    /// </summary>
    public class TurboPopupsFinalPopupTurboWinViewBase : Node
    {
        /// <summary>
        /// A single static logger is shared by all instances. Trace records lifecycle steps and
        /// Info records events and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TurboPopupsFinalPopupTurboWinViewBase");

        /// <summary>
        /// Once construction succeeds, all of these fields are non-null. The text nodes are exposed
        /// for callers to fill in, and this class never writes to them itself.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _playBtn;
        /// <summary>
        /// Found by the name HoursMinutesTxt under _modes. _timerStatesHoursMinutesTxt uses the
        /// same name but is searched from _timerStates, so the two lookups start from different
        /// roots.
        /// </summary>
        protected BitmapTextNode _modesHoursMinutesTxt;
        protected Node _timerStates;
        /// <summary>
        /// This field, HoursTxt and MinutesTxt are all searched under _timerStates, so they must
        /// lie inside that node's subtree.
        /// </summary>
        protected BitmapTextNode _timerStatesHoursMinutesTxt;
        protected BitmapTextNode _hoursTxt;
        protected BitmapTextNode _minutesTxt;
        protected BitmapTextNode _percentText;

        public Node SceneRoot { get { return _root; } }

        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode PlayBtn { get { return _playBtn; } }
        public BitmapTextNode ModesHoursMinutesTxt { get { return _modesHoursMinutesTxt; } }
        public Node TimerStates { get { return _timerStates; } }
        public BitmapTextNode TimerStatesHoursMinutesTxt { get { return _timerStatesHoursMinutesTxt; } }
        public BitmapTextNode HoursTxt { get { return _hoursTxt; } }
        public BitmapTextNode MinutesTxt { get { return _minutesTxt; } }
        public BitmapTextNode PercentText { get { return _percentText; } }
        /// <summary>
        /// Only the two buttons get click events, and the text and timer nodes have no input
        /// wiring.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action PlayBtnClicked;
        /// <summary>
        /// root must not be null, because the base call reads its Game and ContentManager. The view
        /// copies root's bounds, makes root its child and resolves the nodes, so a missing node
        /// throws from here.
        /// </summary>
        public TurboPopupsFinalPopupTurboWinViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// Lookups run in order and each result is checked straight away. _timerStates is resolved
        /// before the three nodes searched under it, which depend on it being non-null. Click
        /// handlers are attached only after every check has passed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _playBtn = _modes.BfSearch<ButtonNode>("PlayBtn");
            if (_playBtn == null)
                throw new ViewVerificationException("Can not find field _playBtn");
            _modesHoursMinutesTxt = _modes.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_modesHoursMinutesTxt == null)
                throw new ViewVerificationException("Can not find field _modesHoursMinutesTxt");
            _timerStates = _modes.BfSearch<Node>("timerStates");
            if (_timerStates == null)
                throw new ViewVerificationException("Can not find field _timerStates");
            _timerStatesHoursMinutesTxt = _timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_timerStatesHoursMinutesTxt == null)
                throw new ViewVerificationException("Can not find field _timerStatesHoursMinutesTxt");
            _hoursTxt = _timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_hoursTxt == null)
                throw new ViewVerificationException("Can not find field _hoursTxt");
            _minutesTxt = _timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_minutesTxt == null)
                throw new ViewVerificationException("Can not find field _minutesTxt");
            _percentText = _modes.BfSearch<BitmapTextNode>("PercentText");
            if (_percentText == null)
                throw new ViewVerificationException("Can not find field _percentText");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _playBtn.Clicked += OnPlayBtnClicked;
        }

        /// <summary>
        /// Sends final_popup_1 to Modes through MarshalAsync, and logs on the calling thread first.
        /// </summary>
        public void Modes_final_popup_1()
        {
            Log.Info("Sending event Modes final_popup_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("final_popup_1")));
        }

        /// <summary>
        /// When marshal is true the event goes through ContextMarshaller.Marshal. When it is false,
        /// SendEvent runs directly on the caller's thread without logging. Every _Sync method in
        /// this class works this way.
        /// </summary>
        public void Modes_final_popup_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes final_popup_1");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("final_popup_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("final_popup_1"));
            }
        }

        /// <summary>
        /// final_popup_0 and final_popup_1 are separate event names on the same Modes state
        /// machine.
        /// </summary>
        public void Modes_final_popup_0()
        {
            Log.Info("Sending event Modes final_popup_0");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("final_popup_0")));
        }

        public void Modes_final_popup_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes final_popup_0");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("final_popup_0")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("final_popup_0"));
            }
        }

        /// <summary>
        /// The CloseBtn methods send hover, hide, up, play and stop to the close button's own state
        /// machine. They leave Modes unchanged.
        /// </summary>
        public void CloseBtn_hover()
        {
            Log.Info("Sending event CloseBtn hover");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }

        public void CloseBtn_hover_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hover");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }

        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Here play is an event name sent to the close button's state machine. It is not tied to
        /// _playBtn, which has no event senders in this class.
        /// </summary>
        public void CloseBtn_play()
        {
            Log.Info("Sending event CloseBtn play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        public void CloseBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }

        public void CloseBtn_stop()
        {
            Log.Info("Sending event CloseBtn stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
        }

        public void CloseBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }

        /// <summary>
        /// The timerStates methods send hours, minutes or hours_minutes to the timerStates state
        /// machine, not to Modes.
        /// </summary>
        public void timerStates_hours()
        {
            Log.Info("Sending event timerStates hours");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        public void timerStates_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates hours");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        public void timerStates_minutes()
        {
            Log.Info("Sending event timerStates minutes");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        public void timerStates_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates minutes");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// hours_minutes is its own event name, not a combination of the hours and minutes events.
        /// </summary>
        public void timerStates_hours_minutes()
        {
            Log.Info("Sending event timerStates hours_minutes");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hours_minutes")));
        }

        public void timerStates_hours_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates hours_minutes");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hours_minutes")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hours_minutes"));
            }
        }

        /// <summary>
        /// This is protected virtual for subclasses, and an override that skips base stops
        /// CloseBtnClicked from being raised. The null check avoids invoking an event that has no
        /// subscribers.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Same pattern as OnCloseBtnClicked, for PlayBtnClicked.
        /// </summary>
        protected virtual void OnPlayBtnClicked()
        {
            Log.Info("PlayBtnClicked");
            if (PlayBtnClicked != null)
            {
                PlayBtnClicked();
            }
        }

        /// <summary>
        /// Removes both Clicked handlers before base.Dispose, so the buttons no longer call into
        /// this view. The null checks cover buttons that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_playBtn != null)
                _playBtn.Clicked -= OnPlayBtnClicked;

            base.Dispose(disposing);
        }

    }
}
