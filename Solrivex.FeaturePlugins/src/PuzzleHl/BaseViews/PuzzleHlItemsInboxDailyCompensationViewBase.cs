/*
 * Wraps a loaded layout as a view node that exposes an amount text and three buttons, and turns
 * their clicks into plain C# events. The constructor attaches the given root as a child, copies
 * its bounds and then binds the named descendants, so a layout missing any of them fails
 * construction with a ViewVerificationException. Callers drive the close button's state machine
 * through paired methods. One form queues the event through ContextMarshaller.MarshalAsync. The
 * _Sync form uses ContextMarshaller.Marshal, or sends the event directly on the calling thread
 * when marshal is false. Dispose unhooks the click handlers before the base node is disposed.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public class PuzzleHlItemsInboxDailyCompensationViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlItemsInboxDailyCompensationViewBase");
        /// <summary>
        /// Same node that was passed to the constructor, and also a child of this view.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found under _root by the name "amount". This class never writes to it; callers reach it
        /// through Amount.
        /// </summary>
        protected BitmapTextNode _amount;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;
        public Node SceneRoot => _root; 
        public BitmapTextNode Amount => _amount; 
        public ButtonNode CloseBtn => _closeBtn; 
        public ButtonNode OkBtn => _okBtn; 
        public ButtonNode InfoBtn => _infoBtn; 
        /// <summary>
        /// Raised from OnCloseBtnClicked; with no subscribers, a click is only logged.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        
        /// <summary>
        /// root supplies Game and ContentManager to the base Node, so the view shares them with the
        /// layout it wraps.
        /// </summary>
        public PuzzleHlItemsInboxDailyCompensationViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copying the bounds makes this wrapper occupy the same area as the wrapped layout.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Binding runs after AddChild. If a lookup fails, the exception leaves the constructor
            // and no view is returned.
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
        /// Each lookup must succeed before the next one runs, and the first missing name throws.
        /// The click handlers are therefore bound only when all four nodes exist.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");
            //bind events
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Invokes in main thread asynchronous
        /// Triggers FSM event CloseBtn:hide (hide element from scene)
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // The lambda reads _closeBtn when it runs, not when it is queued. What "hide" does is
            // decided by the button's state machine.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Optionally Invokes in main thread
        /// Triggers FSM event CloseBtn:hide (hide element from scene)
        /// </summary>
        /// <param name="marshal">Use marshaller</param>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            // With marshal set to false, the event is sent on the caller's thread and no log entry
            // is written.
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

        /// <summary>
        /// Invokes in main thread asynchronous
        /// Triggers FSM event CloseBtn:up (rollback state to "up")
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            // Same pattern as CloseBtn_hide, with the "up" event.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Optionally Invokes in main thread
        /// Triggers FSM event CloseBtn:up (rollback state to "up")
        /// </summary>
        /// <param name="marshal">Use marshaller</param>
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
        /// Invokes in main thread asynchronous
        /// Triggers FSM event CloseBtn:click_sound_play
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Optionally Invokes in main thread
        /// Triggers FSM event CloseBtn:click_sound_play
        /// </summary>
        /// <param name="marshal">Use marshaller</param>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Invokes in main thread asynchronous
        /// Triggers FSM event CloseBtn:click_sound_default
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Optionally Invokes in main thread
        /// Triggers FSM event CloseBtn:click_sound_default
        /// </summary>
        /// <param name="marshal">Use marshaller</param>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Virtual so a subclass can react to the click. An override that skips the base call also
        /// skips raising CloseBtnClicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // The null check skips the call when nobody has subscribed.
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// The null checks skip any button that was never assigned, such as when binding stopped at
        /// a missing node.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null)
                _infoBtn.Clicked -= OnInfoBtnClicked;
            // Handlers are removed before base disposal, so the buttons no longer call into this
            // view afterwards.
            base.Dispose(disposing);
        }

    }
}
