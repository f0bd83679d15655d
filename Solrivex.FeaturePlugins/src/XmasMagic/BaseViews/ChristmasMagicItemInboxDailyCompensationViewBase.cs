/*
 * Binds a loaded dialog subtree to typed members: three buttons and one bitmap text node are found
 * by name inside the root when the view is constructed. Button clicks are forwarded through
 * virtual handlers to parameterless events that callers subscribe to. The close button can also be
 * driven by sending named events to its state machine, either queued through ContextMarshaller or
 * sent at once. Dispose detaches the click handlers before the base class disposes.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    #region ChristmasMagicItemInboxDailyCompensationViewBase

    public class ChristmasMagicItemInboxDailyCompensationViewBase : Node
    {
        #region Fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemInboxDailyCompensationViewBase");

        protected Node _root;

        /// <summary>
        /// Found under the name "CloseBtn"; the target of every CloseBtn_* state-machine method
        /// below.
        /// </summary>
        protected ButtonNode _closeBtn;

        /// <summary>
        /// Looked up by the lowercase name "amount", unlike the button names; nothing in this class
        /// writes to it.
        /// </summary>
        protected BitmapTextNode _amount;

        protected ButtonNode _okBtn;

        protected ButtonNode _infoBtn;

        #endregion

        #region Properties

        public Node SceneRoot
        {
            get { return _root; }
        }

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public BitmapTextNode Amount
        {
            get { return _amount; }
        }

        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised from OnCloseBtnClicked; while nothing subscribes it stays null and raising is
        /// skipped. OkBtnClicked and InfoBtnClicked follow the same pattern.
        /// </summary>
        public event Action CloseBtnClicked;

        public event Action OkBtnClicked;

        public event Action InfoBtnClicked;

        #endregion

        #region Constructor

        /// <summary>
        /// root must not be null, because root.Game is read before the body runs.
        /// InitializeComponent can throw, so a layout missing any of the four named nodes fails
        /// construction after root has already been added as a child.
        /// </summary>
        public ChristmasMagicItemInboxDailyCompensationViewBase(Node root)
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

        #endregion

        #region Methods

        /// <summary>
        /// Looks nodes up in a fixed order (CloseBtn, amount, OkBtn, InfoBtn) and throws
        /// ViewVerificationException at the first one missing, naming its field. Click handlers are
        /// attached only after all four are found, so a failed lookup leaves no handler attached.
        /// </summary>
        private void InitializeComponent( Node root )
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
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

        /// <summary>
        /// Queues the "hide" event through ContextMarshaller.MarshalAsync with Game; the lambda
        /// reads _closeBtn only when it runs. The other fire-and-forget methods below differ only
        /// in the event name they send.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Uses Marshal instead of MarshalAsync when marshal is true (the default); passing false
        /// sends the event on the calling thread and writes no log line.
        /// </summary>
        public void CloseBtn_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Unmarshalled path: the caller must already be in the context where the state
                // machine may be touched.
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(Boolean marshal = true)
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

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(Boolean marshal = true)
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

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(Boolean marshal = true)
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
        /// Virtual, so a subclass can react to clicks; an override that skips the base call also
        /// stops CloseBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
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
        /// The null checks cover fields that were never assigned; when InitializeComponent threw
        /// partway, the fields after the failed lookup stay null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }

        #endregion
    }
    #endregion ChristmasMagicItemInboxDailyCompensationViewBase
}
