/*
 * Wraps a loaded scene node as the skip-progress popup view. The constructor adds the given root
 * as a child, copies its bounds and looks up named descendants, throwing ViewVerificationException
 * if any is absent. Callers then drive the popup by sending string events ("show", "default",
 * "sound_play", "sound_stop") to the state machines of the Modes node or either button. They react
 * to closeBtnClicked and okBtnClicked, which relay the buttons' Clicked events until Dispose
 * unhooks them.
 */
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using System;

    public class CandylandMagicPopupsSkipProgressViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance and named after the class, so Trace and
        /// Info lines from all popups of this type go to the same logger.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPopupsSkipProgressViewBase");

        /// <summary>
        /// Holds the node passed to the constructor and is exposed as SceneRoot; every other field
        /// is found beneath it.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Unlike its siblings, this bar is looked up under _okBtn rather than _modes, so the scene
        /// must place it inside the ok button's subtree.
        /// </summary>
        protected ProgressBarNode _btn_progress;
        protected BitmapTextNode _prizeText;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Modes
        {
            get { return _modes; }
        }

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        public ProgressBarNode Btn_progress
        {
            get { return _btn_progress; }
        }

        public BitmapTextNode PrizeText
        {
            get { return _prizeText; }
        }

        public event System.Action closeBtnClicked;
        public event System.Action okBtnClicked;

        /// <summary>
        /// The base node reuses the root's Game and ContentManager, and the root's bounding rect is
        /// copied so the wrapper and its child cover the same area.
        /// </summary>
        public CandylandMagicPopupsSkipProgressViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            // May throw ViewVerificationException, in which case construction fails after the root
            // has already been added as a child.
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
        /// Lookups run in a fixed order: Modes first, then each control searched from Modes, or
        /// from okBtn for the progress bar. The first missing node throws with the field's name.
        /// Click handlers are attached only after every lookup succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _btn_progress = _okBtn.BfSearch<ProgressBarNode>("btn_progress");
            if (_btn_progress == null)
                throw new ViewVerificationException("Can not find field _btn_progress");
            _prizeText = _modes.BfSearch<BitmapTextNode>("prizeText");
            if (_prizeText == null)
                throw new ViewVerificationException("Can not find field _prizeText");
            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Each event method comes in a pair. This form hands the send to
        /// ContextMarshaller.MarshalAsync, while the _Sync form uses ContextMarshaller.Marshal.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal set to false, the event is sent directly on the calling thread and no log
        /// line is written.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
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
        /// The button methods follow the same pair pattern but target the button's own state
        /// machine rather than _modes.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        public void okBtn_sound_play()
        {
            Log.Info("Sending event okBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void okBtn_sound_stop()
        {
            Log.Info("Sending event okBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Subclasses may override this; an override that does not call base stops closeBtnClicked
        /// from firing. With no subscribers it only logs.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        /// <summary>
        /// Handlers are removed before base.Dispose, and the null checks keep this from throwing on
        /// a field that was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            if (_okBtn != null)
                _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }
    }
}
