/*
 * Wraps a loaded scene node as the start-challenge popup view, which has a single ok button and a
 * multiplier text. The constructor adds the root as a child, copies its bounds and resolves Modes,
 * okBtn and multiplierText, throwing ViewVerificationException if any is missing. Callers send
 * string events to the Modes or okBtn state machines and subscribe to okBtnClicked, which relays
 * the button's Clicked event until Dispose.
 */
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using System;

    public class CandylandMagicPopupsStartChallengeViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPopupsStartChallengeViewBase");

        protected Node _root;
        protected Node _modes;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Found under _modes and only exposed here, so whatever text it shows is written by code
        /// outside this class.
        /// </summary>
        protected BitmapTextNode _multiplierText;

        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Modes
        {
            get { return _modes; }
        }

        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        public BitmapTextNode MultiplierText
        {
            get { return _multiplierText; }
        }

        public event System.Action okBtnClicked;

        /// <summary>
        /// The Game and ContentManager come from the root, and its bounding rect is copied before
        /// the root becomes a child, so the wrapper covers the same area.
        /// </summary>
        public CandylandMagicPopupsStartChallengeViewBase(Node root)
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
        /// Modes is resolved before the other two nodes because both are searched from it. Any
        /// missing node throws naming its field, and the click handler is attached only once all
        /// three are found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _multiplierText = _modes.BfSearch<BitmapTextNode>("multiplierText");
            if (_multiplierText == null)
                throw new ViewVerificationException("Can not find field _multiplierText");
            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Uses ContextMarshaller.MarshalAsync, while the _Sync variant below uses
        /// ContextMarshaller.Marshal for the same "show" event.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Passing false skips both the marshaller and the log line, and sends the event on the
        /// calling thread.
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
        /// This method and its siblings target the ok button's own state machine rather than
        /// _modes, using the same pair pattern.
        /// </summary>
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
        /// With no subscribers this only logs. An override that does not call base suppresses
        /// okBtnClicked.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        /// <summary>
        /// The handler is removed before base.Dispose; the null check covers a field that was never
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null)
                _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }
    }
}
