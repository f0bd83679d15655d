/*
 * Wraps a scene subtree as a popup view with three buttons, a close button and two holder nodes,
 * all found by name under a Modes node. Construction adds the root as a child, looks up every
 * named node and throws ViewVerificationException on the first one missing, then attaches one
 * handler per button. Callers drive the popup by sending string events to the Modes state machine,
 * and to the state machines of the ok, yes and no buttons. Each send is either queued
 * asynchronously, marshalled, or run directly. Each button click is passed on to a matching public
 * event, and Dispose detaches all four handlers.
 */
namespace Solrivex.FeaturePlugins.LevelMap.BaseViews {
    using System;
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    public class LevelUpMapPopupsPiggyPopupsViewBase : Node {
        /// <summary>
        /// Every field below _modes is searched under _modes rather than under _root, so a node
        /// with the right name placed outside Modes is not found.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        /// <summary>
        /// _piggyVideoHolder and _piggyHolder are only looked up and exposed through properties. No
        /// method here sends them events or changes them.
        /// </summary>
        protected Node _piggyVideoHolder;
        protected ButtonNode _okBtn;
        protected ButtonNode _yesBtn;
        protected ButtonNode _closeBtn;
        protected ButtonNode _noBtn;
        protected Node _piggyHolder;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapPopupsPiggyPopupsViewBase");

        public Node SceneRoot { get { return _root; } }

        public Node Modes { get { return _modes; } }

        public Node PiggyVideoHolder { get { return _piggyVideoHolder; } }

        public ButtonNode OkBtn { get { return _okBtn; } }

        public ButtonNode YesBtn { get { return _yesBtn; } }

        public ButtonNode CloseBtn { get { return _closeBtn; } }

        public ButtonNode NoBtn { get { return _noBtn; } }

        public Node PiggyHolder { get { return _piggyHolder; } }

        /// <summary>
        /// Copies the root's BoundingRect and adds the root as a child before the lookups. The
        /// lookups search from root itself, so they do not depend on the AddChild call.
        /// </summary>
        public LevelUpMapPopupsPiggyPopupsViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Seven lookups run in order, Modes first. All four Clicked handlers are attached only
        /// after every lookup has passed, so a failure never leaves a button half wired.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _piggyVideoHolder = _modes.BfSearch<Node>("piggyVideoHolder");
            if (_piggyVideoHolder == null)
                throw new ViewVerificationException("Can not find field _piggyVideoHolder");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _yesBtn = _modes.BfSearch<ButtonNode>("yesBtn");
            if (_yesBtn == null)
                throw new ViewVerificationException("Can not find field _yesBtn");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _noBtn = _modes.BfSearch<ButtonNode>("noBtn");
            if (_noBtn == null)
                throw new ViewVerificationException("Can not find field _noBtn");
            _piggyHolder = _modes.BfSearch<Node>("piggyHolder");
            if (_piggyHolder == null)
                throw new ViewVerificationException("Can not find field _piggyHolder");
            _okBtn.Clicked += OnokBtnClicked;
            _yesBtn.Clicked += OnyesBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _noBtn.Clicked += OnnoBtnClicked;
        }


        /// <summary>
        /// Each Modes_ method differs only in the event string it sends to _modes. How the string
        /// is handled, and whether an unknown one is ignored, is up to that state machine.
        /// </summary>
        public void Modes_keep_spinning() {
            Log.Info("Sending event Modes keep_spinning");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("keep_spinning")));
        }

        /// <summary>
        /// The default marshal true goes through Game.Marshal. Passing false sends on the calling
        /// thread with no log line.
        /// </summary>
        public void Modes_keep_spinning_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes keep_spinning");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("keep_spinning")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("keep_spinning"));
            }
        }

        /// <summary>
        /// Sends "are_you_sure", queued through Game.MarshalAsync. Like every non-Sync sender, the
        /// call returns without waiting for the event to be handled.
        /// </summary>
        public void Modes_are_you_sure() {
            Log.Info("Sending event Modes are_you_sure");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("are_you_sure")));
        }

        public void Modes_are_you_sure_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes are_you_sure");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("are_you_sure")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("are_you_sure"));
            }
        }

        public void Modes_kick_start() {
            Log.Info("Sending event Modes kick_start");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("kick_start")));
        }

        public void Modes_kick_start_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes kick_start");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("kick_start")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("kick_start"));
            }
        }

        /// <summary>
        /// "kick_start_close" is a separate event string from "kick_start". Renaming either one
        /// requires the same name in the Modes state machine.
        /// </summary>
        public void Modes_kick_start_close() {
            Log.Info("Sending event Modes kick_start_close");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("kick_start_close")));
        }

        public void Modes_kick_start_close_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes kick_start_close");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("kick_start_close")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("kick_start_close"));
            }
        }

        /// <summary>
        /// Sends "piggy_full" to the Modes state machine through Game.MarshalAsync.
        /// </summary>
        public void Modes_piggy_full() {
            Log.Info("Sending event Modes piggy_full");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("piggy_full")));
        }

        public void Modes_piggy_full_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes piggy_full");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("piggy_full")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("piggy_full"));
            }
        }

        /// <summary>
        /// Sends "hide" to Modes, the same event string the completed popup's Modes_hide uses.
        /// </summary>
        public void Modes_hide() {
            Log.Info("Sending event Modes hide");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event Modes hide");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// The sound methods target the state machine of the button itself, not Modes. Each of the
        /// ok, yes and no buttons has a play_sound and stop_sound pair.
        /// </summary>
        public void okBtn_play_sound() {
            Log.Info("Sending event okBtn play_sound");
            Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void okBtn_play_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event okBtn play_sound");
                Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            } else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void okBtn_stop_sound() {
            Log.Info("Sending event okBtn stop_sound");
            Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void okBtn_stop_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event okBtn stop_sound");
                Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            } else {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// The yes button's sound pair follows the same send rules as the ok button's.
        /// </summary>
        public void yesBtn_play_sound() {
            Log.Info("Sending event yesBtn play_sound");
            Game.MarshalAsync(() => _yesBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void yesBtn_play_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event yesBtn play_sound");
                Game.Marshal(() => _yesBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            } else {
                _yesBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void yesBtn_stop_sound() {
            Log.Info("Sending event yesBtn stop_sound");
            Game.MarshalAsync(() => _yesBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void yesBtn_stop_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event yesBtn stop_sound");
                Game.Marshal(() => _yesBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            } else {
                _yesBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// The no button's sound pair sends the same two event strings as the other buttons.
        /// </summary>
        public void noBtn_play_sound() {
            Log.Info("Sending event noBtn play_sound");
            Game.MarshalAsync(() => _noBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void noBtn_play_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event noBtn play_sound");
                Game.Marshal(() => _noBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            } else {
                _noBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void noBtn_stop_sound() {
            Log.Info("Sending event noBtn stop_sound");
            Game.MarshalAsync(() => _noBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void noBtn_stop_sound_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event noBtn stop_sound");
                Game.Marshal(() => _noBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            } else {
                _noBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        public event Action okBtnClicked;
        /// <summary>
        /// All four On…Clicked methods log, then raise their event only when it has subscribers. An
        /// override that skips base silences that event.
        /// </summary>
        protected virtual void OnokBtnClicked() {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null) {
                okBtnClicked();
            }
        }

        public event Action yesBtnClicked;
        protected virtual void OnyesBtnClicked() {
            Log.Info("yesBtnClicked");
            if (yesBtnClicked != null) {
                yesBtnClicked();
            }
        }

        public event Action closeBtnClicked;
        protected virtual void OncloseBtnClicked() {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null) {
                closeBtnClicked();
            }
        }

        public event Action noBtnClicked;
        protected virtual void OnnoBtnClicked() {
            Log.Info("noBtnClicked");
            if (noBtnClicked != null) {
                noBtnClicked();
            }
        }

        /// <summary>
        /// Removes the same four handlers that InitializeComponent adds. The null guards let
        /// Dispose run even if a field was never set.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
            if (_yesBtn != null) _yesBtn.Clicked -= OnyesBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_noBtn != null) _noBtn.Clicked -= OnnoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
