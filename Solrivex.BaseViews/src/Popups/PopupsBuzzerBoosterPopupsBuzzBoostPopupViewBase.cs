/*
 * Wraps a loaded scene tree as a popup view. The constructor adopts the given root as a child and
 * copies its bounding rectangle. It then finds named nodes by breadth-first search: most under
 * "Modes", and the share checkbox under "ShareContainer". If any node is missing it throws a
 * ViewVerificationException. Clicks on the four interactive nodes pass through protected virtual
 * handlers to public events. Paired methods send fixed string events to the state machines of
 * Modes, secondsSound, ShareContainer and buyBtn, either through ContextMarshaller or directly.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Subclasses can override the On...Clicked handlers; the public events fire only when those
    /// handlers reach their Invoke call.
    /// </summary>
    public class PopupsBuzzerBoosterPopupsBuzzBoostPopupViewBase : Node
    {
        /// <summary>
        /// Holds the node passed to the constructor, which is also exposed as SceneRoot.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Search scope for every other looked-up node except _shareChb; its state machine receives
        /// "show" and "default".
        /// </summary>
        protected Node _modes;
        protected Node _secondsSound;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _winTxt;
        protected ButtonNode _laterBtn;
        protected Node _shareContainer;
        /// <summary>
        /// Found by searching _shareContainer rather than _modes, so the checkbox must sit
        /// somewhere below the node named "ShareContainer".
        /// </summary>
        protected CheckBoxNode _shareChb;
        protected BitmapTextNode _timerTxt;
        protected ButtonNode _buyBtn;

        /// <summary>
        /// Root node of scene.
        /// </summary>
        public Node SceneRoot => _root;

        public Node Modes => _modes;

        public Node SecondsSound => _secondsSound;

        public ButtonNode CloseBtn => _closeBtn;

        public BitmapTextNode WinTxt => _winTxt;

        public ButtonNode LaterBtn => _laterBtn;

        public Node ShareContainer => _shareContainer;

        public CheckBoxNode ShareChb => _shareChb;

        public BitmapTextNode TimerTxt => _timerTxt;

        public ButtonNode BuyBtn => _buyBtn;


        /// <summary>
        /// Triggers when closeBtn is clicked.
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// Triggers when laterBtn is clicked.
        /// </summary>
        public event Action laterBtnClicked;

        /// <summary>
        /// Triggers when ShareChb is clicked.
        /// </summary>
        public event Action ShareChbClicked;

        /// <summary>
        /// Triggers when buyBtn is clicked.
        /// </summary>
        public event Action buyBtnClicked;

        /// <summary>
        /// One logger shared by all instances, named after the class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBuzzerBoosterPopupsBuzzBoostPopupViewBase");

        /// <summary>
        /// The base node is built from the root's Game and ContentManager, so root must not be
        /// null.
        /// </summary>
        public PopupsBuzzerBoosterPopupsBuzzBoostPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect; //recalculateLayout will not work without this

            // The root is attached before the lookups run; if a lookup throws, the exception
            // propagates out of the constructor.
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
        /// Lookups run in a fixed order and stop at the first missing name. Click handlers are
        /// subscribed only after every lookup has succeeded, so a failed verification leaves no
        /// subscriptions on the found nodes.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _secondsSound = _modes.BfSearch<Node>("secondsSound");
            if (_secondsSound == null) throw new ViewVerificationException("Can not find field _secondsSound");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _winTxt = _modes.BfSearch<BitmapTextNode>("winTxt");
            if (_winTxt == null) throw new ViewVerificationException("Can not find field _winTxt");
            _laterBtn = _modes.BfSearch<ButtonNode>("laterBtn");
            if (_laterBtn == null) throw new ViewVerificationException("Can not find field _laterBtn");
            _shareContainer = _modes.BfSearch<Node>("ShareContainer");
            if (_shareContainer == null) throw new ViewVerificationException("Can not find field _shareContainer");
            _shareChb = _shareContainer.BfSearch<CheckBoxNode>("ShareChb");
            if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            _timerTxt = _modes.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
            _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");

            _closeBtn.Clicked += OncloseBtnClicked;
            _laterBtn.Clicked += OnlaterBtnClicked;
            _shareChb.Clicked += OnShareChbClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;

        }

        /// <summary>
        /// Immediately send event show to Modes
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            // The log line is written on the calling thread, while SendEvent runs inside the
            // delegate passed to ContextMarshaller.MarshalAsync with Game.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal true the event goes through ContextMarshaller.Marshal; with marshal false
        /// it is sent directly on the calling thread and nothing is logged.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // Unmarshalled path: the state machine is called on whatever thread invoked this
                // method.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Immediately send event default to Modes
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            // Sends "default" to the same Modes state machine that receives "show".
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Immediately send event play to secondsSound
        /// </summary>
        public void secondsSound_play()
        {
            Log.Info("Sending event secondsSound play");
            // Targets the secondsSound node, found under Modes, instead of Modes itself.
            ContextMarshaller.MarshalAsync(Game, () => _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }

        public void secondsSound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event secondsSound play");
                ContextMarshaller.Marshal(Game, () => _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }
        /// <summary>
        /// Immediately send event stop to secondsSound
        /// </summary>
        public void secondsSound_stop()
        {
            Log.Info("Sending event secondsSound stop");
            // Counterpart of secondsSound_play, sending "stop" to the same state machine.
            ContextMarshaller.MarshalAsync(Game, () => _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("stop")));
        }

        public void secondsSound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event secondsSound stop");
                ContextMarshaller.Marshal(Game, () => _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            }
            else
            {
                _secondsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }
        /// <summary>
        /// Immediately send event hide_cbh to ShareContainer
        /// </summary>
        public void ShareContainer_hide_cbh()
        {
            Log.Info("Sending event ShareContainer hide_cbh");
            // Sends "hide_cbh" to the ShareContainer node, the parent scope of the share checkbox.
            ContextMarshaller.MarshalAsync(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")));
        }

        public void ShareContainer_hide_cbh_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ShareContainer hide_cbh");
                ContextMarshaller.Marshal(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")));
            }
            else
            {
                _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh"));
            }
        }
        /// <summary>
        /// Immediately send event show_cbh to ShareContainer
        /// </summary>
        public void ShareContainer_show_cbh()
        {
            Log.Info("Sending event ShareContainer show_cbh");
            // Counterpart of ShareContainer_hide_cbh, sending "show_cbh" instead.
            ContextMarshaller.MarshalAsync(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")));
        }

        public void ShareContainer_show_cbh_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ShareContainer show_cbh");
                ContextMarshaller.Marshal(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")));
            }
            else
            {
                _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh"));
            }
        }
        /// <summary>
        /// Immediately send event play_sound to buyBtn
        /// </summary>
        public void buyBtn_play_sound()
        {
            Log.Info("Sending event buyBtn play_sound");
            // Sends "play_sound" to the buy button's own state machine, separate from its Clicked
            // event.
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void buyBtn_play_sound_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event buyBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        /// <summary>
        /// Immediately send event stop_sound to buyBtn
        /// </summary>
        public void buyBtn_stop_sound()
        {
            Log.Info("Sending event buyBtn stop_sound");
            // Counterpart of buyBtn_play_sound, sending "stop_sound" to the same state machine.
            ContextMarshaller.MarshalAsync(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void buyBtn_stop_sound_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event buyBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _buyBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
        /// <summary>
        /// Logs, then raises closeBtnClicked; the null-conditional call means a click with no
        /// subscribers does nothing further.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");


            closeBtnClicked?.Invoke();
        }

        /// <summary>
        /// Same pattern for the later button; an override that skips this base method suppresses
        /// laterBtnClicked.
        /// </summary>
        protected virtual void OnlaterBtnClicked()
        {
            Log.Info("laterBtnClicked");


            laterBtnClicked?.Invoke();
        }

        /// <summary>
        /// The event carries no arguments, so a subscriber that needs the checked state reads it
        /// through the ShareChb property.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info("ShareChbClicked");


            ShareChbClicked?.Invoke();
        }

        /// <summary>
        /// Raises buyBtnClicked only; it does not send play_sound to the button, which callers do
        /// separately.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");


            buyBtnClicked?.Invoke();
        }

        /// <summary>
        /// Detaches the four click handlers before base disposal; the null checks let this run even
        /// if a field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_laterBtn != null) _laterBtn.Clicked -= OnlaterBtnClicked;
            if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;


            // Base disposal runs last, after the handlers that reference this instance have been
            // removed.
            base.Dispose(disposing);
        }

    }
}
