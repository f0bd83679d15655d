/*
 * Wraps a popup's scene tree: a root node holding two bitmap text nodes and three buttons (close,
 * ok, info), exposed through read-only properties. The constructor adopts the given root as a
 * child and copies its bounding rectangle. It then finds each named node under the root and throws
 * ViewVerificationException if any is absent. Clicks on the three buttons reach public events
 * through protected virtual handlers, which Dispose detaches again. The close and ok buttons also
 * get methods that send fixed string events to their state machines, each as a
 * ContextMarshaller.MarshalAsync call and as a _Sync variant whose marshal flag chooses between
 * ContextMarshaller.Marshal and a direct send.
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
    public class PopupsCompensationCompensationFSChooseInboxViewBase : Node
    {
        /// <summary>
        /// Root of the wrapped scene, assigned in InitializeComponent and returned by SceneRoot;
        /// every other node field is found beneath it.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// The node fields are set only in InitializeComponent, so once the constructor returns
        /// none of them is null.
        /// </summary>
        protected BitmapTextNode _fSCountText;

        protected ButtonNode _closeBtn;

        protected ButtonNode _okBtn;

        protected BitmapTextNode _compensationText;

        protected ButtonNode _infoBtn;

        /// <summary>
        /// Gets the underlying scene root node.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        public BitmapTextNode FSCountText
        {
            get
            {
                return _fSCountText;
            }
        }

        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }

        public ButtonNode OkBtn
        {
            get
            {
                return _okBtn;
            }
        }

        public BitmapTextNode CompensationText
        {
            get
            {
                return _compensationText;
            }
        }

        public ButtonNode InfoBtn
        {
            get
            {
                return _infoBtn;
            }
        }

        /// <summary>
        /// One logger shared by all instances and named after the class: construction, lifecycle
        /// and disposal log at Trace level, while event sends and clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationCompensationFSChooseInboxViewBase");

        /// <summary>
        /// Raised from OnCloseBtnClicked when the close button's Clicked fires; with no subscribers
        /// the click is only logged.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;

        /// <summary>
        /// The base is built from the root's Game and ContentManager, and the root is sized and
        /// added as a child before any lookup. Lookup then throws ViewVerificationException for the
        /// first missing node, after the root has already been added.
        /// </summary>
        public PopupsCompensationCompensationFSChooseInboxViewBase(Node root)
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
        /// Nodes are looked up in a fixed order (FSCountText, CloseBtn, OkBtn, CompensationText,
        /// InfoBtn) and each is checked at once, so a missing CloseBtn leaves OkBtn,
        /// CompensationText and InfoBtn unassigned. Click handlers are attached only after all five
        /// lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._fSCountText = _root.BfSearch<BitmapTextNode>("FSCountText");
            if (_fSCountText == null) throw new ViewVerificationException("Can not find field _fSCountText");
            this._closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            this._okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            this._compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null) throw new ViewVerificationException("Can not find field _compensationText");
            this._infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// The event is built and sent inside the lambda handed to MarshalAsync together with this
        /// view's Game, not directly in this method.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal true, the default, the send goes through ContextMarshaller.Marshal and is
        /// logged. With false it runs directly on the calling thread and nothing is logged.
        /// </summary>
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
        /// Only the close button has hide and up senders; the ok and info buttons have none in this
        /// view.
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

        /// <summary>
        /// The ok button gets only the two click-sound events, each in an async form and a _Sync
        /// form.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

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
        /// Attached to _closeBtn.Clicked. An override that skips base.OnCloseBtnClicked stops the
        /// public CloseBtnClicked event from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked" );
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked" );
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// InfoBtn has no state-machine senders here; its only hook is this forwarder to
        /// InfoBtnClicked.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked" );
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the three click handlers before base disposal so the buttons' Clicked events no
        /// longer hold delegates to this view. The null checks let this run even for a button field
        /// that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (this._okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (this._infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

            base.Dispose(disposing);
        }

    }
}
