/*
 * Wraps an already built scene node as a view. The constructor adds the root as a child, copies
 * its bounds and looks up four named children, failing fast if any is missing. Clicks on the three
 * buttons pass through overridable handlers to public events. Each pair of methods below sends one
 * named event to the close button's state machine, either queued through ContextMarshaller or sent
 * at once. Dispose removes the click subscriptions before base disposal.
 */
using System;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;
using Pulse;
using _System = System;
using MetroLog;

namespace Solrivex.FeaturePlugins.SideBet.BaseViews
{
    public class SideBetItemsfinishUpChallengeInboxViewBase : Pulse.Scene.Node
    {
        protected Node _root;
        protected BitmapTextNode _slotName;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;

        public Node SceneRoot
        {
            get { return _root; }
        }
        public BitmapTextNode SlotName
        {
            get { return _slotName; }
        }
        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }
        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }
        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }

        /// <summary>
        /// Raised only after the button's Clicked fires and the virtual On...Clicked handler runs
        /// its base body; an override that skips base suppresses the event.
        /// </summary>
        public event System.Action CloseBtnClicked;
        public event System.Action OkBtnClicked;
        public event System.Action InfoBtnClicked;

        /// <summary>
        /// Game and ContentManager are read from root in the base call, so a null root throws
        /// there, before anything is logged.
        /// </summary>
        public SideBetItemsfinishUpChallengeInboxViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run, so if InitializeComponent throws, the
            // root has already been added to this node.
            this.AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup searches below root by name and type, and the first one that returns null
        /// throws ViewVerificationException. Click handlers are attached only after all four
        /// succeed, so a failed lookup leaves nothing subscribed.
        /// </summary>
        void InitializeComponent(Pulse.Scene.Node root)
        {
            this._root = root;
            this._slotName = _root.BfSearch<BitmapTextNode>("slotName");
            if (this._slotName == null)
                throw new ViewVerificationException("Can not find field _slotName");
            this._closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (this._closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            this._okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (this._okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            this._infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (this._infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Queues the "hide" event through MarshalAsync without awaiting or keeping its result;
        /// _closeBtn is read when the lambda runs, not when this method is called.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("hide")));
        }

        /// <summary>
        /// With marshal true the event goes through ContextMarshaller.Marshal; with false it is
        /// sent on the calling thread and nothing is logged.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("up"));
            }
        }

        /// <summary>
        /// The click sound pairs use the same queued and immediate split, sending
        /// "click_sound_play" or "click_sound_default".
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("click_sound_default"));
            }
        }

        /// <summary>
        /// Logs the public event's name, then raises it; with no subscribers only the log line
        /// happens.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info(nameof(CloseBtnClicked));
            CloseBtnClicked?.Invoke();
        }
        protected virtual void OnOkBtnClicked()
        {
            Log.Info(nameof(OkBtnClicked));
            OkBtnClicked?.Invoke();
        }
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info(nameof(InfoBtnClicked));
            InfoBtnClicked?.Invoke();
        }

        /// <summary>
        /// The null checks let Dispose run even when some fields were never assigned; base.Dispose
        /// runs only after this node's own subscriptions are removed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null)
                _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
        /// <summary>
        /// One logger shared by every instance, named after the class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SideBetItemsfinishUpChallengeInboxViewBase));
    }
}
