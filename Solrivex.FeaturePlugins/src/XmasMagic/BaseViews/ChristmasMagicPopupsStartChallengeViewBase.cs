/*
 * Wraps a loaded scene subtree as a challenge-start popup. The constructor adds the given root
 * node as a child, copies its bounds and looks up the Modes node and, beneath it, the okBtn button
 * and multiplierText label, throwing ViewVerificationException if any is missing. Callers switch
 * the popup with "show" and "default" events and trigger button sounds, either through
 * Pulse.ContextMarshaller or directly. Button clicks are passed on through okBtnClicked until
 * Dispose detaches the handler.
 */
namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse.Scene;
    using System;
    using Pulse;
    using Pulse.Events;

    public class ChristmasMagicPopupsStartChallengeViewBase : Pulse.Scene.Node
    {
        // ********************
        // protected fields

        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Found by name under the root; both lookups below search only inside this node.
        /// </summary>
        protected Pulse.Scene.Node _modes;

        /// <summary>
        /// Must sit beneath Modes, since the search starts from _modes rather than the root.
        /// </summary>
        protected Pulse.Scene.ButtonNode _okBtn;

        /// <summary>
        /// Also searched for under Modes; it is only exposed through MultiplierText, and no method
        /// here sets its text.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _multiplierText;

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

        public Pulse.Scene.BitmapTextNode MultiplierText
        {
            get { return _multiplierText; }
        }

        // ********************
        // public methods

        public ChristmasMagicPopupsStartChallengeViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounds so this wrapper covers the same area as the hosted scene.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after the root is attached; a missing node throws here, so construction fails
            // before the click handler is attached.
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
            _multiplierText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("multiplierText");
            if (_multiplierText == null) throw new ViewVerificationException("Can not find field _multiplierText");
            _okBtn.Clicked += OnokBtnClicked;
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");

            // Posts "show" through MarshalAsync on this view's Game; its effect depends on the
            // Modes state machine.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });

        }
        /// <summary>
        /// Uses Marshal instead of MarshalAsync; with marshal false the event goes straight from
        /// the calling thread and nothing is logged.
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

        /// <summary>
        /// Sends "default" to Modes, which this view offers in place of a hide event; the _Sync
        /// variant below has the same two paths.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");

            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("default")); });

        }
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("default")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Addresses the button's own state machine rather than Modes; okBtn_sound_stop sends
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
        /// Subscribed to the button's Clicked event; okBtnClicked is invoked only when it has
        /// subscribers, and an override without a base call stops the event from being raised.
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
            // Detaches the click handler so the button stops calling into a disposed view; the
            // null check covers a button that was never assigned.
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }

        // ********************
        // private static fields
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicPopupsStartChallengeViewBase");

    }

}
