/*
 * Wraps an already built popup scene. The constructor finds a Modes container under the root and
 * five named children beneath that container, failing fast if any is missing. Clicks on the close
 * button, the checkbox and the ok button pass through overridable handlers to public events.
 * Paired helper methods send named events to the state machines of Modes, soundStates, the close
 * button and the checkbox, either queued through ContextMarshaller or sent at once. Dispose
 * removes the three click subscriptions.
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
    public class SideBetPopupsCompletedPopupViewBase : Pulse.Scene.Node
    {
        protected Node _root;
        /// <summary>
        /// Container found under the root; every other child is searched beneath it, and its state
        /// machine takes hide, show and empty.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Used here only as a target for sound events; it is never clicked.
        /// </summary>
        protected Node _soundStates;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Its Clicked is forwarded like a button's; this class never reads its checked state.
        /// </summary>
        protected CheckBoxNode _shareChb;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Looked up and exposed but never written here; callers set the amount through
        /// WinCoinsText.
        /// </summary>
        protected BitmapTextNode _winCoinsText;

        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node Modes
        {
            get { return _modes; }
        }
        public Node SoundStates
        {
            get { return _soundStates; }
        }
        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }
        public CheckBoxNode ShareChb
        {
            get { return _shareChb; }
        }
        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }
        public BitmapTextNode WinCoinsText
        {
            get { return _winCoinsText; }
        }

        /// <summary>
        /// Lower-case names mirror the scene node names, so subscribers must use closeBtnClicked
        /// and okBtnClicked exactly as spelled.
        /// </summary>
        public event System.Action closeBtnClicked;
        public event System.Action ShareChbClicked;
        public event System.Action okBtnClicked;

        /// <summary>
        /// Game and ContentManager come from root in the base call, so a null root throws before
        /// the trace line.
        /// </summary>
        public SideBetPopupsCompletedPopupViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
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
        /// Modes is resolved from the root first and every later lookup starts at _modes, so a node
        /// placed outside Modes in the scene makes construction throw. Lookups stop at the first
        /// null: a missing closeBtn throws before ShareChb, okBtn or winCoinsText are searched, and
        /// no Clicked handlers are attached.
        /// </summary>
        void InitializeComponent(Pulse.Scene.Node root)
        {
            this._root = root;
            this._modes = _root.BfSearch<Node>("Modes");
            if (this._modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            this._soundStates = _modes.BfSearch<Node>("soundStates");
            if (this._soundStates == null)
                throw new ViewVerificationException("Can not find field _soundStates");
            this._closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (this._closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            this._shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
            if (this._shareChb == null)
                throw new ViewVerificationException("Can not find field _shareChb");
            this._okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (this._okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            this._winCoinsText = _modes.BfSearch<BitmapTextNode>("winCoinsText");
            if (this._winCoinsText == null)
                throw new ViewVerificationException("Can not find field _winCoinsText");
            _closeBtn.Clicked += OncloseBtnClicked;
            _shareChb.Clicked += OnShareChbClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// The plain form queues the event through MarshalAsync without awaiting it; the Sync form
        /// below uses Marshal or, when told not to marshal, sends it directly.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<System.String>("hide")));
        }

        /// <summary>
        /// Passing false skips both the marshaller and the log line, so the event is sent on
        /// whichever thread calls this.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<System.String>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<System.String>("hide"));
            }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<System.String>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<System.String>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<System.String>("show"));
            }
        }

        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<System.String>("empty")));
        }

        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<System.String>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<System.String>("empty"));
            }
        }

        /// <summary>
        /// Sound events go to the soundStates node, not to a button's own state machine.
        /// </summary>
        public void soundStates_btn_sound_play()
        {
            Log.Info("Sending event soundStates btn_sound_play");
            ContextMarshaller.MarshalAsync(this.Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<System.String>("btn_sound_play")));
        }

        public void soundStates_btn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates btn_sound_play");
                ContextMarshaller.Marshal(this.Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<System.String>("btn_sound_play")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<System.String>("btn_sound_play"));
            }
        }

        public void soundStates_btn_sound_stop()
        {
            Log.Info("Sending event soundStates btn_sound_stop");
            ContextMarshaller.MarshalAsync(this.Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<System.String>("btn_sound_stop")));
        }

        public void soundStates_btn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates btn_sound_stop");
                ContextMarshaller.Marshal(this.Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<System.String>("btn_sound_stop")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<System.String>("btn_sound_stop"));
            }
        }

        /// <summary>
        /// The close button accepts dis and up here; the ok button has no state-machine helpers in
        /// this class.
        /// </summary>
        public void closeBtn_dis()
        {
            Log.Info("Sending event closeBtn dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("dis")));
        }

        public void closeBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn dis");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("dis")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("dis"));
            }
        }

        public void closeBtn_up()
        {
            Log.Info("Sending event closeBtn up");
            ContextMarshaller.MarshalAsync(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("up")));
        }

        public void closeBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn up");
                ContextMarshaller.Marshal(this.Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<System.String>("up"));
            }
        }

        /// <summary>
        /// The checkbox gets up and hide events through the same queued and immediate pattern.
        /// </summary>
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
            ContextMarshaller.MarshalAsync(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<System.String>("up")));
        }

        public void ShareChb_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb up");
                ContextMarshaller.Marshal(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<System.String>("up")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<System.String>("up"));
            }
        }

        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<System.String>("hide")));
        }

        public void ShareChb_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ShareChb hide");
                ContextMarshaller.Marshal(this.Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<System.String>("hide")));
            }
            else
            {
                _shareChb.StateMachine.SendEvent(new ParamEvent<System.String>("hide"));
            }
        }

        /// <summary>
        /// Each forwarder logs the public event's name and raises it if anyone subscribed; an
        /// override that omits the base call stops the event.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info(nameof(closeBtnClicked));
            closeBtnClicked?.Invoke();
        }
        /// <summary>
        /// Fires on every checkbox click without passing the new checked state; subscribers must
        /// read ShareChb if they need it.
        /// </summary>
        protected virtual void OnShareChbClicked()
        {
            Log.Info(nameof(ShareChbClicked));
            ShareChbClicked?.Invoke();
        }
        protected virtual void OnokBtnClicked()
        {
            Log.Info(nameof(okBtnClicked));
            okBtnClicked?.Invoke();
        }

        /// <summary>
        /// Only the three click subscriptions are undone; the null checks cover fields left
        /// unassigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            if (_shareChb != null)
                _shareChb.Clicked -= OnShareChbClicked;
            if (_okBtn != null)
                _okBtn.Clicked -= OnokBtnClicked;
            base.Dispose(disposing);
        }
        /// <summary>
        /// One logger shared by every instance, named after the class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(SideBetPopupsCompletedPopupViewBase));
    }
}
