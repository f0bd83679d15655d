/*
 * Wraps a loaded scene node as a popup view with a Modes node holding a start button, a timer text
 * inside that button, and a close button. The constructor adopts the root as a child, resolves
 * these nodes by nested name lookups and subscribes to both buttons' Clicked events. Public
 * methods send named string events to the Modes, startBtn or closeBtn state machine. Each event
 * has a form that goes through ContextMarshaller.MarshalAsync and a Sync form that uses Marshal
 * or, on request, sends directly. Clicks are relayed through startBtnClicked and closeBtnClicked,
 * and Dispose unhooks both subscriptions.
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
   
    public class PopupsBuzzerBoosterPopupsBuzzBoostActiveViewBase : Node
    {
        #region Fields
        /// <summary>
        /// Unlike the tooltip views, the root is kept as a plain Node with no cast, so any Node
        /// type is accepted.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _startBtn;
        /// <summary>
        /// Resolved and exposed through TimerTxt, but no event method or handler in this class uses
        /// it.
        /// </summary>
        protected BitmapTextNode _timerTxt;
        protected ButtonNode _closeBtn;



        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsBuzzerBoosterPopupsBuzzBoostActiveViewBase");
        #endregion
        #region Properties

        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode StartBtn { get { return _startBtn; } }
        public BitmapTextNode TimerTxt { get { return _timerTxt; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }


        #endregion
        #region Events

        public event Action startBtnClicked;
        public event Action closeBtnClicked;

        #endregion
        #region Methods
        /// <summary>
        /// root is added as a child and its BoundingRect copied before the lookups run. Any lookup
        /// failure throws out of the constructor.
        /// </summary>
        public PopupsBuzzerBoosterPopupsBuzzBoostActiveViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Lookups are nested: Modes beneath the root, startBtn and closeBtn beneath Modes, and
        /// timerTxt beneath startBtn. So startBtn must be resolved before timerTxt is searched.
        /// Each missing node throws ViewVerificationException, leaving the later fields unset and
        /// no click handlers attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _startBtn = _modes.BfSearch<ButtonNode>("startBtn");
            if (_startBtn == null) throw new ViewVerificationException("Can not find field _startBtn");
            _timerTxt = _startBtn.BfSearch<BitmapTextNode>("timerTxt");
            if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _startBtn.Clicked += new Action(OnstartBtnClicked);
            _closeBtn.Clicked += new Action(OncloseBtnClicked);

        }

        /// <summary>
        /// Queues show_confirm for the Modes state machine through MarshalAsync with the Game. The
        /// lambda reads _modes when the marshalled action runs.
        /// </summary>
        public void Modes_show_confirm()
        {
            Log.Info("Sending event Modes show_confirm");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_confirm"))));
        }

        /// <summary>
        /// marshal true logs and uses ContextMarshaller.Marshal. marshal false sends the event
        /// directly from the caller without logging. The same switch is used by every Sync method
        /// below.
        /// </summary>
        public void Modes_show_confirm_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_confirm");
                ContextMarshaller.Marshal(Game, new Action(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_confirm"))));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_confirm"));
            }
        }
        /// <summary>
        /// Modes accepts three events from this class: show_confirm, show and default. Each is a
        /// separate string sent to the same state machine.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, new Action(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default"))));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, new Action(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default"))));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }


        /// <summary>
        /// startBtn gets four events here: up2, up, play_sound and stop_sound. They go to the
        /// button's own state machine, not to Modes.
        /// </summary>
        public void startBtn_up2()
        {
            Log.Info("Sending event startBtn up2");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"))));
        }

        public void startBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event startBtn up2");
                ContextMarshaller.Marshal(Game, new Action(() => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"))));
            }
            else
            {
                _startBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            }
        }
        public void startBtn_up()
        {
            Log.Info("Sending event startBtn up");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))));
        }

        public void startBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event startBtn up");
                ContextMarshaller.Marshal(Game, new Action(() => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))));
            }
            else
            {
                _startBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        /// <summary>
        /// play_sound and stop_sound exist for both buttons. The target field decides which state
        /// machine receives them.
        /// </summary>
        public void startBtn_play_sound()
        {
            Log.Info("Sending event startBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"))));
        }

        public void startBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event startBtn play_sound");
                ContextMarshaller.Marshal(Game, new Action(() => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"))));
            }
            else
            {
                _startBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        public void startBtn_stop_sound()
        {
            Log.Info("Sending event startBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"))));
        }

        public void startBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event startBtn stop_sound");
                ContextMarshaller.Marshal(Game, new Action(() => _startBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"))));
            }
            else
            {
                _startBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }
        /// <summary>
        /// closeBtn accepts only play_sound and stop_sound in this class.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"))));
        }

        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(Game, new Action(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"))));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }
        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, new Action(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"))));
        }

        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(Game, new Action(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"))));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }


        /// <summary>
        /// Raises startBtnClicked only when it has subscribers. An override that skips this base
        /// call stops the event.
        /// </summary>
        protected virtual void OnstartBtnClicked()
        {
            Log.Info("startBtnClicked");
            if (startBtnClicked != null)
            {
                startBtnClicked();
            }
        }

        /// <summary>
        /// Same pattern for the close button: nothing happens without subscribers.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }


        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");


            // Separate null guards matter because closeBtn is resolved after startBtn. If
            // closeBtn's lookup failed, startBtn is set while closeBtn is null, and only the
            // existing subscription is removed.
            if (_startBtn != null) _startBtn.Clicked -= new Action(OnstartBtnClicked);
            if (_closeBtn != null) _closeBtn.Clicked -= new Action(OncloseBtnClicked);

            base.Dispose(disposing);
        }

        #endregion
    }
}
