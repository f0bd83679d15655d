/*
 * Wraps a popup's scene subtree in a Node. It binds two bitmap text nodes and three buttons
 * (close, OK, info), each found by name, and re-raises their clicks as plain Action events. The
 * constructor attaches the given root as a child and copies its bounds. It then resolves every
 * named node and throws ViewVerificationException if any is absent. Callers drive CloseBtn and
 * OkBtn visuals by sending named string events to the button's StateMachine, either through
 * ContextMarshaller or directly. Dispose detaches the click handlers that InitializeComponent
 * attached.
 */
#pragma warning disable 1591
using System;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using MetroLog;
using Solrivex.Common;
using Solrivex.BaseViews.Popups;
namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Every bound node is a protected field and every click hook is virtual, so a subclass can
    /// reach them once this constructor has returned.
    /// </summary>
    public class PopupsCompensationCompensationFSInboxViewBase : Node
    {
        /// <summary>
        /// One static logger serves all instances: Trace for lifecycle steps, Info for sent events
        /// and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationFSInboxViewBase");

        /// <summary>
        /// Holds the subtree passed to the constructor, also exposed as SceneRoot; every name
        /// lookup in InitializeComponent searches under it.
        /// </summary>
        protected Node _root;



        protected BitmapTextNode _slotName;

        protected BitmapTextNode _compensationText;

        protected ButtonNode _closeBtn;

        protected ButtonNode _okBtn;

        protected ButtonNode _infoBtn;
        public Node SceneRoot { get { return _root; } }



        public BitmapTextNode SlotName { get { return _slotName; } }
        public BitmapTextNode CompensationText { get { return _compensationText; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        /// <summary>
        /// Order matters here. Bounds and parenting come before the lookups, so if a named node is
        /// missing the exception leaves the constructor after root is already this node's child.
        /// </summary>
        public PopupsCompensationCompensationFSInboxViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Each lookup matches a node name and type. A null result throws at once, so fields after
        /// the failing one stay null. Click handlers are attached only after all five lookups
        /// succeed, so a view that failed to bind has no handlers.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;


            _slotName = _root.BfSearch<BitmapTextNode>("SlotName");
            if (_slotName == null)
                throw new ViewVerificationException("Can not find field _slotName");

            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null)
                throw new ViewVerificationException("Can not find field _compensationText");

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");

            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        #region CloseBtn
        #region click_sound_play
        /// <summary>
        /// Logs, then hands ContextMarshaller.MarshalAsync a lambda that sends "click_sound_play"
        /// to the close button's state machine. The lambda reads _closeBtn when it runs, not when
        /// this method is called.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true (the default) the send goes through ContextMarshaller.Marshal instead
        /// of MarshalAsync. With marshal false it skips both logging and marshalling and calls the
        /// state machine directly on the calling thread.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");

                ContextMarshaller.Marshal(Game, () =>
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        #endregion
        #region click_sound_default
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");

                ContextMarshaller.Marshal(Game, () =>
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        #endregion
        #region hide
        /// <summary>
        /// Same async and Sync pattern as the click-sound senders, carrying the "hide" event
        /// string.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");

            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");

                ContextMarshaller.Marshal(Game, () =>
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        #endregion
        #region up
        /// <summary>
        /// Sends "up" to the close button's state machine, with the same choice between
        /// MarshalAsync, Marshal or a direct call.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");

            ContextMarshaller.MarshalAsync(Game, () =>
            _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");

                ContextMarshaller.Marshal(Game, () =>
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        #endregion
        #endregion

        #region OkBtn
        #region click_sound_play
        /// <summary>
        /// OkBtn gets only the two click-sound events. Each is sent exactly as for CloseBtn, but to
        /// _okBtn's state machine.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");

            ContextMarshaller.MarshalAsync(Game, () =>
            _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void OkBtn_click_sound_play_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");

                ContextMarshaller.Marshal(Game, () =>
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        #endregion
        #region click_sound_default
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");

            ContextMarshaller.MarshalAsync(Game, () =>
            _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");

                ContextMarshaller.Marshal(Game, () =>
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Runs on each CloseBtn click. The null check means a click with no subscribers only logs.
        /// An override that does not call this base method stops CloseBtnClicked from reaching
        /// subscribers.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null) CloseBtnClicked();
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (OkBtnClicked != null) OkBtnClicked();
        }

        /// <summary>
        /// InfoBtn clicks reach callers only through this hook and InfoBtnClicked; the class sends
        /// no state-machine events to InfoBtn.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            if (InfoBtnClicked != null) InfoBtnClicked();
        }
        #region Private
        /// <summary>
        /// Each button field is null-checked because InitializeComponent may have thrown before
        /// assigning it. Handlers are removed before base.Dispose, so the buttons stop calling back
        /// into this view.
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


            base.Dispose(disposing);
        }

        #endregion
    }
}
#pragma warning restore 1591
