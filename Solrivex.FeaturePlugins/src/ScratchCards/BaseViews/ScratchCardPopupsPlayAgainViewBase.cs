/*
 * Wraps a loaded scene tree for the scratch-card play-again popup. The constructor adopts the
 * root, and InitializeComponent finds the Modes node and the okBtn button under it or throws
 * ViewVerificationException. Clicked on okBtn is passed on as okBtnClicked until Dispose removes
 * the handler. Paired methods send hide, show, empty and sound events to the state machines. Each
 * event is either queued with MarshalAsync or, in the _Sync form, sent through Marshal or
 * directly.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    public class ScratchCardPopupsPlayAgainViewBase : Node {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(ScratchCardPopupsPlayAgainViewBase));

        /// <summary>
        /// Set to the constructor's root; _modes is searched from it, and _okBtn from _modes.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _okBtn;

        public Node SceneRoot { get => _root; }
        public Node Modes { get => _modes; }
        public ButtonNode OkBtn { get => _okBtn; }
        public event Action okBtnClicked;

        /// <summary>
        /// root's Game and ContentManager feed the base call, so a null root throws at once. The
        /// root becomes a child and lends its BoundingRect before the lookups run.
        /// </summary>
        public ScratchCardPopupsPlayAgainViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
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
        /// okBtn is searched under Modes, not under the root, so Modes must resolve first. The
        /// handler is attached only after both lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Queues the hide event for the Modes state machine and returns without waiting; show and
        /// empty below work the same way.
        /// </summary>
        public void Modes_hide() {
            Log.Info($"Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// With marshal false, SendEvent is called directly on the calling thread and no log line
        /// is written; the other _Sync methods work the same way.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void Modes_show() {
            Log.Info($"Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        public void Modes_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void Modes_empty() {
            Log.Info($"Sending event Modes empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        
        public void Modes_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event Modes empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// These target the OK button's own state machine instead of Modes.
        /// </summary>
        public void okBtn_sound_play() {
            Log.Info($"Sending event okBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }
        
        public void okBtn_sound_play_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event okBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void okBtn_sound_stop() {
            Log.Info($"Sending event okBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }
        
        public void okBtn_sound_stop_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info($"Sending event okBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Override this to react to the OK button; leaving out the base call stops okBtnClicked
        /// from being raised.
        /// </summary>
        protected virtual void OnokBtnClicked() {
            Log.Info("okBtnClicked");
            okBtnClicked?.Invoke();
        }

        /// <summary>
        /// Unhooks the Clicked handler before base disposal. The null check keeps Dispose from
        /// throwing if _okBtn was never assigned.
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
