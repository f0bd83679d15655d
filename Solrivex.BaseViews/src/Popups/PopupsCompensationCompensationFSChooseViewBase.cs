/*
 * Wraps a popup scene whose root holds two bitmap text nodes and two buttons, ok and close,
 * exposed through read-only properties. Construction adds the root as a child, takes its bounding
 * rectangle and resolves each node by name, throwing ViewVerificationException when one is
 * missing. Button clicks reach the public OkBtnClicked and CloseBtnClicked events through
 * protected virtual handlers, which Dispose detaches. The remaining methods send fixed string
 * events to the button state machines, each offered as a MarshalAsync call and as a _Sync variant
 * whose flag picks ContextMarshaller.Marshal or a direct send.
 */
#pragma warning disable 1591
#pragma warning disable 0067
#pragma warning disable 0169

using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System;

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Auto-generated scene facade.
    /// </summary>
    public class PopupsCompensationCompensationFSChooseViewBase : Node
    {
        /// <summary>
        /// Scene root passed to the constructor; SceneRoot returns it and all four node lookups
        /// search beneath it.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Assigned only in InitializeComponent and checked there, so after construction these node
        /// fields are never null.
        /// </summary>
        protected BitmapTextNode _compensationText;

        protected BitmapTextNode _fSCountText;

        protected ButtonNode _okBtn;

        protected ButtonNode _closeBtn;

        /// <summary>
        /// Gets the underlying scene root node.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        public BitmapTextNode CompensationText
        {
            get
            {
                return _compensationText;
            }
        }

        public BitmapTextNode FSCountText
        {
            get
            {
                return _fSCountText;
            }
        }

        public ButtonNode OkBtn
        {
            get
            {
                return _okBtn;
            }
        }

        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }

        /// <summary>
        /// Static logger shared by every instance, using Trace for construction, lifecycle and
        /// disposal and Info for event sends and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationFSChooseViewBase");

        /// <summary>
        /// Raised by OnOkBtnClicked, which is attached to the ok button's Clicked in
        /// InitializeComponent; unsubscribed clicks are only logged.
        /// </summary>
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        /// <summary>
        /// The root is adopted as a child and its bounding rectangle copied before lookup. A
        /// missing node therefore throws out of the constructor after the root has already been
        /// added.
        /// </summary>
        public PopupsCompensationCompensationFSChooseViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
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
        /// The lookup order is CompensationText, FSCountText, OkBtn, CloseBtn, and each check
        /// happens right away, so a missing FSCountText leaves both buttons unassigned. Click
        /// handlers are subscribed only once every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null) throw new ViewVerificationException("Can not find field _compensationText");
            this._fSCountText = _root.BfSearch<BitmapTextNode>("FSCountText");
            if (_fSCountText == null) throw new ViewVerificationException("Can not find field _fSCountText");
            this._okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            this._closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// The lambda passed to MarshalAsync with this view's Game does the state-machine send;
        /// this method only logs and hands it over.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// marshal defaults to true, which routes the send through ContextMarshaller.Marshal with a
        /// log entry. With false the event goes straight to the state machine on the caller's
        /// thread without logging.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// The close button takes hide, up and both click-sound events, while the ok button takes
        /// only the click-sound pair.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Subscribed to _okBtn.Clicked. Because it is virtual, an override must call the base
        /// version or OkBtnClicked is never raised.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked" );
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Subscribed to _closeBtn.Clicked and, like the ok handler, it forwards to the public
        /// event only when a handler is attached.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked" );
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Removes both click subscriptions before base disposal so the buttons stop holding
        /// delegates to this view. The null checks allow disposal even when a button field was
        /// never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (this._closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }

    }
}
