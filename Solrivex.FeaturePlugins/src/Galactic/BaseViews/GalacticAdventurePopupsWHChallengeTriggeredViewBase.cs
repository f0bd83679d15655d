/*
 * Wraps a loaded scene tree as a "challenge triggered" popup: the given root becomes this node's
 * child and lends it its bounds. Modes, closeBtn and okBtn are then resolved by name, with the
 * buttons searched under Modes, and a ViewVerificationException is thrown if any is absent. Button
 * clicks pass through protected virtual handlers to the public closeBtnClicked and okBtnClicked
 * events. Methods named after a target and an event push "show", "default", "play_sound" or
 * "stop_sound" into that target's state machine, marshalled by default. Dispose removes the click
 * subscriptions.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using System;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventurePopupsWHChallengeTriggeredViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// A logger keyed by the class name: Trace for lifecycle steps, Info for outgoing events
        /// and clicks.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventurePopupsWHChallengeTriggeredViewBase");
        /// <summary>
        /// Set from the constructor argument and exposed as SceneRoot; the button searches start at
        /// _modes instead.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.ButtonNode _okBtn;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node Modes { get { return _modes; } }
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }

        /// <summary>
        /// Raised only from OncloseBtnClicked and OnokBtnClicked, after a null check for the
        /// no-subscriber case.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action okBtnClicked;

        /// <summary>
        /// Takes Game and ContentManager from root, so the view lives in the same game and content
        /// context as its tree.
        /// </summary>
        public GalacticAdventurePopupsWHChallengeTriggeredViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // AddChild happens before the lookups, so a ViewVerificationException can be thrown
            // with root already parented here.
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
        /// The button lookups depend on _modes, so it is found and checked first. The subscriptions
        /// come last, so no handler is attached unless all three nodes were found.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// The lambda is queued through MarshalAsync and dereferences _modes only when it executes.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// The default true sends through Marshal with an Info log; false skips both the marshaller
        /// and the log and sends at once.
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

        /// <summary>
        /// Same as Modes_show except that the event string is "default".
        /// </summary>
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
        /// The sound methods for both buttons reuse this shape: a MarshalAsync version and a _Sync
        /// version that takes a marshal flag.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        public void okBtn_play_sound()
        {
            Log.Info("Sending event okBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void okBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void okBtn_stop_sound()
        {
            Log.Info("Sending event okBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void okBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// Virtual so a subclass can react to the close button; if an override omits the base call,
        /// the public event is not raised.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// If okBtnClicked is null, the click is only logged.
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
        /// The handlers are removed under null checks so Dispose does not throw on unassigned
        /// buttons; base.Dispose is called afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }
    }
}
