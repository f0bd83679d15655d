/*
 * Binds a lobby banner scene to typed handles. The constructor adopts the given root, looks up a
 * Modes node and, beneath it, an open button, an indicator with its text, timer states with their
 * text and a progress bar, and throws ViewVerificationException when any of them is missing.
 * Public methods send named string events to the state machines of Modes, the button, the
 * indicator and the timer states, each as a MarshalAsync call and as a _Sync call. Button clicks
 * go through OnopenBtnClicked to the openBtnClicked event, and Dispose detaches that handler.
 */
using System;

using Pulse;
using Pulse.Scene;
using Pulse.Events;

using MetroLog;

using Solrivex.Common.View;



namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    public class ScratchCardInLobbyBannerViewBase : Node
    {
        /// <summary>
        /// Raised with no arguments each time the open button reports Clicked; nothing is raised
        /// when no handler is attached.
        /// </summary>
        public event Action                             openBtnClicked;
        
        protected Node                                   _root;
        /// <summary>
        /// These fields are set once in InitializeComponent. The event methods dereference them
        /// without a null check.
        /// </summary>
        protected Node                                   _modes;
        protected ButtonNode                             _openBtn;
        protected Node                                   _indicator;
        protected BitmapTextNode                         _indicatorText;
        protected Node                                   _timerStates;
        protected BitmapTextNode                         _timerText;
        protected ProgressBarNode                        _bannerProgress;

        public Node                                      SceneRoot
        {
            get => _root;
        }
        
        public Node                                      Modes
        {
            get => _modes;
        }
        
        public ButtonNode                                OpenBtn
        {
            get => _openBtn;
        }
        
        public Node                                      Indicator
        {
            get => _indicator;
        }
        
        public BitmapTextNode                            IndicatorText
        {
            get => _indicatorText;
        }
        
        public Node                                      TimerStates
        {
            get => _timerStates;
        }
        
        public BitmapTextNode                            TimerText
        {
            get => _timerText;
        }

        public ProgressBarNode                           BannerProgress
        {
            get => _bannerProgress;
        }
        
        /// <summary>
        /// Order matters here: the root joins this node's children before the lookups run, so a
        /// missing part throws out of the constructor after AddChild has already happened.
        /// </summary>
        public ScratchCardInLobbyBannerViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The lookups are nested, so each search starts from a parent found earlier: Modes under
        /// the root; the button, indicator, timer states and progress bar under Modes; and each
        /// text node under its own container. The checks run in that order, so the first missing
        /// name decides the exception message. The Clicked handler is attached only after all seven
        /// lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            
            this._modes = this._root.BfSearch<Node>("Modes");
            if (this._modes == null) throw new ViewVerificationException("Can not find field _modes");
            
            this._openBtn = this._modes.BfSearch<ButtonNode>("openBtn");
            if (this._openBtn == null) throw new ViewVerificationException("Can not find field _openBtn");
            
            this._indicator = this._modes.BfSearch<Node>("indicator");
            if (this._indicator == null) throw new ViewVerificationException("Can not find field _indicator");
            
            this._indicatorText = this._indicator.BfSearch<BitmapTextNode>("indicatorText");
            if (this._indicatorText == null) throw new ViewVerificationException("Can not find field _indicatorText");
            
            this._timerStates = this._modes.BfSearch<Node>("timerStates");
            if (this._timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            
            this._timerText = this._timerStates.BfSearch<BitmapTextNode>("timerText");
            if (this._timerText == null) throw new ViewVerificationException("Can not find field _timerText");
            
            this._bannerProgress = this._modes.BfSearch<ProgressBarNode>("bannerProgress");
            if (this._bannerProgress == null) throw new ViewVerificationException("Can not find field _bannerProgress");
            
            this._openBtn.Clicked += OnopenBtnClicked;
        }
        
        /// <summary>
        /// Instead of calling the state machine directly, this hands the send to
        /// ContextMarshaller.MarshalAsync together with Game.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// With marshal true, the send is logged and goes through ContextMarshaller.Marshal. With
        /// false, it runs directly in the caller with no marshalling and no log line.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Mirrors Modes_hide with the show event; hide and show are the only events this class
        /// sends to Modes.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");

                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// Sends sound_play to the button's own state machine, which is separate from the Clicked
        /// wiring set up in InitializeComponent.
        /// </summary>
        public void openBtn_sound_play()
        {
            Log.Info("Sending event openBtn sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        
        public void openBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn sound_play");

                ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }
        
        public void openBtn_sound_stop()
        {
            Log.Info("Sending event openBtn sound_stop");

            ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        
        public void openBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event openBtn sound_stop");

                ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _openBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }
        
        /// <summary>
        /// The indicator's event names carry an indicator_ prefix, so the method name repeats it;
        /// the string that is sent is indicator_show.
        /// </summary>
        public void indicator_indicator_show()
        {
            Log.Info("Sending event indicator indicator_show");

            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }
        
        public void indicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator indicator_show");

                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
        }
        
        public void indicator_indicator_hide()
        {
            Log.Info("Sending event indicator indicator_hide");

            ContextMarshaller.MarshalAsync(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }
        
        public void indicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event indicator indicator_hide");

                ContextMarshaller.Marshal(Game, () => _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }
        
        /// <summary>
        /// timer_blink and timer_regular are the two events sent to the timer states node; this
        /// class does not track which one was sent last.
        /// </summary>
        public void timerStates_timer_blink()
        {
            Log.Info("Sending event timerStates timer_blink");

            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
        }
        
        public void timerStates_timer_blink_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_blink");

                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_blink"));
            }
        }
        
        public void timerStates_timer_regular()
        {
            Log.Info("Sending event timerStates timer_regular");

            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
        }
        
        public void timerStates_timer_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_regular");

                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_regular"));
            }
        }
        
        /// <summary>
        /// Protected virtual so a subclass can react to clicks; an override that skips the base
        /// call stops openBtnClicked from being raised.
        /// </summary>
        protected virtual void OnopenBtnClicked()
        {
            Log.Info("openBtnClicked");
            
            if (openBtnClicked != null)
            {
                openBtnClicked();
            }
        }
        
        /// <summary>
        /// The null check covers a view whose button was never found. Unsubscribing stops the
        /// button's Clicked list from keeping a reference to this view after disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (this._openBtn != null) this._openBtn.Clicked -= OnopenBtnClicked;
            
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// A static logger named after the class and shared by every instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardInLobbyBannerViewBase");
    }
}
