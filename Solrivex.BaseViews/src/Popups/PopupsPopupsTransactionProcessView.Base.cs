/*
 * Wraps a loaded popup scene subtree as a view node and exposes its buttons. The constructor
 * adopts the given root as a child, copies its bounds, then finds three buttons and one text label
 * by name, failing at once if any is absent. Clicks on the three buttons go through overridable
 * handlers to public events, so subclasses or outside code can react. The remaining methods send
 * named string events into one button's state machine, either through
 * ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly on the caller's
 * thread. Dispose removes the click handlers before the base disposal runs.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsTransactionProcessViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances. Trace is used for lifecycle steps and Info for
        /// sent events and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsTransactionProcessViewBase");

        /// <summary>
        /// These stay null until InitializeComponent assigns them during construction, which is why
        /// Dispose checks each one before unsubscribing.
        /// </summary>
        protected Node _root = null;
        protected ButtonNode _askSupportBtn = null;
        protected ButtonNode _okBtn = null;
        protected BitmapTextNode _btnName = null;
        protected ButtonNode _closeBtn = null;

        public Node SceneRoot => _root;
        public ButtonNode AskSupportBtn => _askSupportBtn;
        public ButtonNode OkBtn => _okBtn;
        public BitmapTextNode BtnName => _btnName;
        public ButtonNode CloseBtn => _closeBtn;

        /// <summary>
        /// Each event is raised with no arguments by its protected On...Clicked handler. It is null
        /// when nobody has subscribed, so the handlers use ?.Invoke.
        /// </summary>
        public event Action AskSupportBtnClicked;
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// The order matters: bounds are copied and root is attached before the lookups run. If a
        /// named node is missing, InitializeComponent throws ViewVerificationException and the
        /// constructor fails.
        /// </summary>
        public PopupsPopupsTransactionProcessViewBase(Node root) 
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
        /// Each lookup is checked before the next step uses its result. BtnName is searched under
        /// _okBtn rather than _root, so the label must sit inside the OK button's subtree. Click
        /// handlers are attached only after all four lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
                if (_askSupportBtn == null) throw new ViewVerificationException("Can not find field _askSupportBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
                if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
                if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
                if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// The event is queued for Game's context. The lambda reads the field when it runs, not
        /// when it is queued, so it sends to whatever _askSupportBtn holds at that time.
        /// </summary>
        public void AskSupportBtn_click_sound_play()
        {
            Log.Info("Sending event AskSupportBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => 
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
            );
        }

        /// <summary>
        /// When marshal is true, the method logs and goes through ContextMarshaller.Marshal. When
        /// it is false, it sends straight from the calling thread without logging, so the caller
        /// must already be on the right context.
        /// </summary>
        public void AskSupportBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event AskSupportBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => 
                    _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
                );
            }
            else {
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void AskSupportBtn_click_sound_default()
        {
            Log.Info("Sending event AskSupportBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
            );
        }

        public void AskSupportBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event AskSupportBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => 
                    _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
                );
            }
            else {
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// This pair follows the AskSupportBtn pattern but targets the OK button's state machine.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => 
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
            );
        }

        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => 
                    _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
                );
            }
            else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
            );
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => 
                    _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
                );
            }
            else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Only CloseBtn has hide and up senders. They follow the same queued/direct split as the
        /// other pairs.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => 
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))
            );
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => 
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"))
                );
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// This sends up to the close button the same way hide does. The event string must match
        /// the name the state machine reacts to, since it is passed through as plain text.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => 
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
            );
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => 
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"))
                );
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => 
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
            );
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => 
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"))
                );
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => 
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
            );
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal) {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => 
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"))
                );
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// This is virtual, so a subclass can add behaviour here. An override that skips the base
        /// call stops AskSupportBtnClicked from being raised.
        /// </summary>
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");
            AskSupportBtnClicked?.Invoke();
        }

        /// <summary>
        /// This relays the OK button's Clicked event, with the same override rule as the handler
        /// above.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            OkBtnClicked?.Invoke();
        }

        /// <summary>
        /// This relays the close button's Clicked event. Listeners run on whatever thread
        /// ButtonNode raises Clicked from.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }

        /// <summary>
        /// The button handlers are removed before base.Dispose so a disposed view no longer
        /// receives clicks. The null checks cover fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_askSupportBtn != null) _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
