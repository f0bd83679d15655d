/*
 * Wraps a loaded scene subtree as a popup view. The constructor adds the given root node as a
 * child, copies its bounds and looks up the Modes node and the okBtn button inside it, throwing
 * ViewVerificationException if either is missing. Callers drive the popup by sending "show",
 * "hide" and sound events to those nodes' state machines, either through Pulse.ContextMarshaller
 * or directly. Button clicks are passed on through okBtnClicked until Dispose detaches the
 * handler.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using System;
    using Pulse;
    using Pulse.Events;

    public class ChristmasMagicPopupsPopupStart_2ViewBase : Pulse.Scene.Node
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
        /// Searched for within _modes, not the whole root, so the button has to sit beneath the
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

        public ChristmasMagicPopupsPopupStart_2ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Takes the root's bounds so this wrapper covers the same area as the hosted scene.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after the root is attached; a missing node throws here, so construction fails
            // and no click handler is left attached.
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

            // Hands the "show" event to MarshalAsync on this view's Game; its effect depends on
            // the Modes state machine.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });

        }
        /// <summary>
        /// Uses Marshal rather than MarshalAsync; passing false sends the event directly on the
        /// calling thread and skips the log line.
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
        /// Sends to the button's state machine, not Modes; okBtn_sound_stop follows the same
        /// pattern with "sound_stop".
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
        /// Bound to the button's Clicked event in InitializeComponent; nothing is invoked when
        /// okBtnClicked has no subscribers. Overrides must call base for the event to keep firing.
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
            // Removes the click handler so the button no longer reaches this view after disposal;
            // guarded in case the button was never assigned.
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }

        // ********************
        // private static fields
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicPopupsPopupStart_2ViewBase");

    }

}
