/*
 * Wraps a popup layout node and exposes three buttons to game code, ask-support, OK and close,
 * plus the OK button's text label. Construction attaches the supplied root as a child, looks each
 * part up by name and wires every button's Clicked to a matching public event. Public methods send
 * fixed string events such as "click_sound_play", "click_sound_default", "hide" and "up" to a
 * button's state machine. This goes through ContextMarshaller by default, or directly when a _Sync
 * method gets marshal false. The "hide" and "up" events are sent only to the close button, and
 * subscriptions made at the end of construction are undone in Dispose.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Content;
using Pulse.Utils;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

using System.Runtime.CompilerServices;
namespace Solrivex.BaseViews.Popups
{
    public class PopupsPopupsTransactionFailedViewBase : Node
    {
        /// <summary>
        /// Static and shared by all instances, named after this class; Trace covers lifecycle calls
        /// and Info covers sent events and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsPopupsTransactionFailedViewBase));
        /// <summary>
        /// Assigned only in InitializeComponent; protected so subclasses can use the nodes, while
        /// the public properties expose them read-only.
        /// </summary>
        protected Node _root;
        protected ButtonNode _askSupportBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;

        /// <summary>
        /// Each of these is non-null after construction, since a failed lookup throws instead of
        /// leaving a null behind.
        /// </summary>
        public Node SceneRoot { get => _root; }
        public ButtonNode AskSupportBtn { get => _askSupportBtn; }
        public ButtonNode OkBtn { get => _okBtn; }
        public BitmapTextNode BtnName { get => _btnName; }
        public ButtonNode CloseBtn { get => _closeBtn; }

        /// <summary>
        /// Raised by the matching On...Clicked method; each stays null until something subscribes,
        /// and the raisers check for that.
        /// </summary>
        public event Action AskSupportBtnClicked;
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// The root's bounding rectangle becomes this node's own before the root is attached, and
        /// part lookup runs last. A layout missing any named part therefore fails construction with
        /// ViewVerificationException.
        /// </summary>
        public PopupsPopupsTransactionFailedViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace($"Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace($"OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace($"OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in field order and all finish before any subscription. For example, if the
        /// layout has no "AskSupportBtn", the throw happens on the first lookup: the other three
        /// fields stay null and no Clicked handler is attached. BtnName is looked up from _okBtn,
        /// not from _root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            // _askSupportBtn component
            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
            if(_askSupportBtn == null)
                throw new ViewVerificationException("Can not find field _askSupportBtn");
            // _okBtn component
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if(_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            // _btnName component
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if(_btnName == null)
                throw new ViewVerificationException("Can not find field _btnName");
            // _closeBtn component
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            // _askSupportBtn.click subscription
            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            // _okBtn.click subscription
            _okBtn.Clicked += OnOkBtnClicked;
            // _closeBtn.click subscription
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        #region Public methods

        /// <summary>
        /// Passes the send to ContextMarshaller.MarshalAsync along with Game; this method itself
        /// returns nothing and reads no result from that call.
        /// </summary>
        public void AskSupportBtn_click_sound_play()
        {
            Log.Info("Sending event AskSupportBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }

        /// <summary>
        /// Passing true routes the send through ContextMarshaller.Marshal; passing false skips the
        /// marshaller and sends on whatever thread called this method.
        /// </summary>
        public void AskSupportBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            }
            else
            {
                // The direct branch logs nothing, so such sends leave no Info line.
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }

        public void AskSupportBtn_click_sound_default()
        {
            Log.Info("Sending event AskSupportBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }

        public void AskSupportBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AskSupportBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _askSupportBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            }
            else
            {
                _askSupportBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }

        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }

        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }

        /// <summary>
        /// Only the close button gets a "hide" method pair; the other buttons offer just the two
        /// click-sound events.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        /// <summary>
        /// Sends the "up" event to the close button. Like "hide", it exists only for this button in
        /// this view.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
            }
        }

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
            }
        }

        #endregion Public methods


        /// <summary>
        /// Virtual hook for subclasses. Overriding without calling base means AskSupportBtnClicked
        /// is never raised. If nobody subscribed, only the log line is written.
        /// </summary>
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info($"AskSupportBtnClicked");
            AskSupportBtnClicked?.Invoke();
        }

        /// <summary>
        /// Same contract as OnAskSupportBtnClicked, for the OK button and OkBtnClicked.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info($"OkBtnClicked");
            OkBtnClicked?.Invoke();
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info($"CloseBtnClicked");
            CloseBtnClicked?.Invoke();
        }

        /// <summary>
        /// All three Clicked handlers are detached before base.Dispose runs. Each detach is
        /// guarded, so a button field that was never assigned is simply skipped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace($"Dispose");

            // _askSupportBtn.click subscription
            if (_askSupportBtn != null) _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            // _okBtn.click subscription
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            // _closeBtn.click subscription
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
