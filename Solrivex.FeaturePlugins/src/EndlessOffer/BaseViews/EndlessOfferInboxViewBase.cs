/*
 * Wraps a loaded scene node as a view and exposes its named parts and state-machine events. The
 * constructor copies the root's BoundingRect, adds the root as a child, then finds each named node
 * by breadth-first search and throws ViewVerificationException on the first one missing. TimerText
 * is searched under timerStates and the three sector holders under sectorStates, so each parent
 * must be found first. Every public method sends one fixed string event to one node's state
 * machine, through ContextMarshaller unless the Sync variant is told not to marshal. Close button
 * clicks are re-raised as CloseBtnClicked until Dispose unsubscribes.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.EndlessOffer.BaseViews
{
    /// <summary>
    /// The trailing "root" note matches the constructor: the wrapped scene root becomes this node's
    /// only added child.
    /// </summary>
    public class EndlessOfferInboxViewBase: Node // root
    {
        /// <summary>
        /// Lifecycle steps log at Trace level, while sent events and clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EndlessOfferInboxViewBase");
        /// <summary>
        /// The scene node passed to the constructor; the close button, timerStates and sectorStates
        /// lookups all start from it.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Holds the timer_on and timer_off state machine and is also the search root for
        /// TimerText.
        /// </summary>
        protected Node _timerStates;
        protected BitmapTextNode _timerText;
        /// <summary>
        /// Holds the sectors_showNext and sectors_static state machine and is the search root for
        /// all three sector holders.
        /// </summary>
        protected Node _sectorStates;
        protected Node _sectorHolder_2;
        protected Node _sectorHolder_1;
        protected Node _sectorHolder_0;

        public Node SceneRoot => _root;
        public ButtonNode CloseBtn => _closeBtn;
        public Node TimerStates => _timerStates;
        public BitmapTextNode TimerText => _timerText;
        public Node SectorStates => _sectorStates;
        public Node SectorHolder_2 => _sectorHolder_2;
        public Node SectorHolder_1 => _sectorHolder_1;
        public Node SectorHolder_0 => _sectorHolder_0;

        /// <summary>
        /// Raised from OnCloseBtnClicked; with no subscribers a click is only logged.
        /// </summary>
        public event Action CloseBtnClicked;

        /// <summary>
        /// The order matters: this node takes the root's bounds and adopts it before lookups run,
        /// so a failed lookup throws from the constructor after the root is already attached.
        /// </summary>
        public EndlessOfferInboxViewBase(Node root)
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
        /// Each assignment is followed by a null check, and TimerText and the sector holders are
        /// searched inside the nodes found just before them. The click handler is attached only
        /// after every lookup succeeds, so a thrown exception leaves no subscription behind.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if(_closeBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
														_timerStates = _root.BfSearch<Node>("timerStates");
			if(_timerStates == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerStates");
														_timerText = _timerStates.BfSearch<BitmapTextNode>("TimerText");
			if(_timerText == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _timerText");
														_sectorStates = _root.BfSearch<Node>("sectorStates");
			if(_sectorStates == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sectorStates");
														_sectorHolder_2 = _sectorStates.BfSearch<Node>("sectorHolder_2");
			if(_sectorHolder_2 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sectorHolder_2");
														_sectorHolder_1 = _sectorStates.BfSearch<Node>("sectorHolder_1");
			if(_sectorHolder_1 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sectorHolder_1");
														_sectorHolder_0 = _sectorStates.BfSearch<Node>("sectorHolder_0");
			if(_sectorHolder_0 == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _sectorHolder_0");
														
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Hands the "hide" send to ContextMarshaller.MarshalAsync for Game and discards whatever
        /// that call returns.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With false it runs
        /// directly on the calling thread and skips the log line.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                 // Direct path: the state machine is touched from whatever thread called this
                 // method.
                 this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Same pattern as the hide pair, with the "up" event.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                 this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// Same pattern as the hide pair, with the "click_sound_play" event on the close button.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                 this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        /// <summary>
        /// Same pattern as the hide pair, with the "click_sound_default" event on the close button.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                 this._closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Goes to timerStates, not TimerText; the text node itself is only exposed through
        /// TimerText.
        /// </summary>
        public void timerStates_timer_off()
        {
            Log.Info("Sending event timerStates timer_off");
            ContextMarshaller.MarshalAsync(Game, () => this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
        }

        public void timerStates_timer_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_off");
                ContextMarshaller.Marshal(Game, () => this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off")));
            }
            else
            {
                 this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_off"));
            }
        }
        /// <summary>
        /// Paired with timer_off; both target the same timerStates state machine.
        /// </summary>
        public void timerStates_timer_on()
        {
            Log.Info("Sending event timerStates timer_on");
            ContextMarshaller.MarshalAsync(Game, () => this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
        }

        public void timerStates_timer_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_on");
                ContextMarshaller.Marshal(Game, () => this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on")));
            }
            else
            {
                 this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_on"));
            }
        }
        /// <summary>
        /// Targets the sectorStates state machine; the individual sector holders receive no events
        /// from this class.
        /// </summary>
        public void sectorStates_sectors_showNext()
        {
            Log.Info("Sending event sectorStates sectors_showNext");
            ContextMarshaller.MarshalAsync(Game, () => this._sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_showNext")));
        }

        public void sectorStates_sectors_showNext_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sectorStates sectors_showNext");
                ContextMarshaller.Marshal(Game, () => this._sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_showNext")));
            }
            else
            {
                 this._sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_showNext"));
            }
        }
        /// <summary>
        /// Paired with sectors_showNext on the same sectorStates state machine.
        /// </summary>
        public void sectorStates_sectors_static()
        {
            Log.Info("Sending event sectorStates sectors_static");
            ContextMarshaller.MarshalAsync(Game, () => this._sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_static")));
        }

        public void sectorStates_sectors_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sectorStates sectors_static");
                ContextMarshaller.Marshal(Game, () => this._sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_static")));
            }
            else
            {
                 this._sectorStates.StateMachine.SendEvent(new ParamEvent<string>("sectors_static"));
            }
        }

        /// <summary>
        /// Subscribed to _closeBtn.Clicked in InitializeComponent. A subclass that overrides this
        /// must call base, or CloseBtnClicked is never raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }

        /// <summary>
        /// The null check covers a view whose close button lookup failed before _closeBtn was
        /// assigned; unsubscribing happens before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
