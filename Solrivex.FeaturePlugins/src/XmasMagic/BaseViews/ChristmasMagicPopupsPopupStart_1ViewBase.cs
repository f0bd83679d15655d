/*
 * Wraps a loaded scene subtree as a popup view. The constructor adds the given root node as a
 * child, copies its bounds and looks up the Modes node and the okBtn button inside it, throwing
 * ViewVerificationException if either is missing. Callers drive the popup by sending named string
 * events to the state machines of those two nodes, either through Pulse.ContextMarshaller or
 * directly. Button clicks are passed on through okBtnClicked until Dispose detaches the handler.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using System;
    using Pulse;
    using Pulse.Events;

    public class ChristmasMagicPopupsPopupStart_1ViewBase : Pulse.Scene.Node
    {
        // ********************
        // protected fields

        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Found by name under the root; every Modes_* method sends its event to this node's state
        /// machine.
        /// </summary>
        protected Pulse.Scene.Node _modes;

        /// <summary>
        /// Looked up inside _modes rather than the whole root, so the button must sit beneath the
        /// Modes node.
        /// </summary>
        protected Pulse.Scene.ButtonNode _okBtn;

        // ********************
        // public properties

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }

        public Pulse.Scene.ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        // ********************
        // public methods

        public ChristmasMagicPopupsPopupStart_1ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounds so this wrapper reports the same area as the scene it
            // hosts.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last, after the root is attached; a missing node throws here, so construction
            // fails before any click handler is attached.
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

        // ********************
        // private methods

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _okBtn.Clicked += OnokBtnClicked;
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            // Queues the "show" event through MarshalAsync on this view's Game; what "show" does
            // depends on the Modes state machine.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });

        }
        /// <summary>
        /// Same event as Modes_show, but with Marshal instead of MarshalAsync; with marshal false
        /// the event is sent straight from the calling thread and nothing is logged.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                Pulse.ContextMarshaller.Marshal(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });

        }
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Targets the button's own state machine rather than Modes; okBtn_sound_stop sends
        /// "sound_stop" the same way.
        /// </summary>
        public void okBtn_sound_play()
        {
            Log.Info("Sending event okBtn sound_play");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });

        }
        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_play");
                Pulse.ContextMarshaller.Marshal(this.Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")); });
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void okBtn_sound_stop()
        {
            Log.Info("Sending event okBtn sound_stop");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });

        }
        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_stop");
                Pulse.ContextMarshaller.Marshal(this.Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")); });
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        public event Action okBtnClicked;
        /// <summary>
        /// Subscribed to the button's Clicked event; the null check skips the call when
        /// okBtnClicked has no subscribers. An override that does not call base stops the event
        /// from being raised.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Detaches the handler added in InitializeComponent so the button no longer calls back
            // into this view; the null check covers a button that was never assigned.
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }

        // ********************
        // private static fields
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicPopupsPopupStart_1ViewBase");

    }

}
