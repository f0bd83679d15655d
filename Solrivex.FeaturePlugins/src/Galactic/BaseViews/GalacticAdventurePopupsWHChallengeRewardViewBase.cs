/*
 * Wraps a loaded scene tree as a reward popup: the constructor adopts the given root node as its
 * only child and copies its bounds, then resolves the Modes node, two buttons and two bitmap text
 * nodes from under Modes. If any of them is missing, a ViewVerificationException is thrown. Button
 * clicks go through protected virtual handlers that re-raise the public closeBtnClicked and
 * okBtnClicked events. Pairs of methods send fixed string events ("show", "default", "play_sound",
 * "stop_sound") to the state machines of Modes or a button, either through ContextMarshaller or
 * directly. Dispose detaches the click handlers.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using System;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventurePopupsWHChallengeRewardViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger per class name: lifecycle steps are logged at Trace level, and state events
        /// and clicks at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventurePopupsWHChallengeRewardViewBase");
        /// <summary>
        /// Holds the node passed to the constructor, which is also this view's child; every other
        /// field below is found under _modes, not directly under _root.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.ButtonNode _okBtn;
        /// <summary>
        /// Neither text node is written to in this class; callers reach them through OldWinText and
        /// WinText.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _oldWinText;
        protected Pulse.Scene.BitmapTextNode _winText;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node Modes { get { return _modes; } }
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }
        public Pulse.Scene.BitmapTextNode OldWinText { get { return _oldWinText; } }
        public Pulse.Scene.BitmapTextNode WinText { get { return _winText; } }

        /// <summary>
        /// These stay null until someone subscribes; the On…Clicked handlers check for that before
        /// invoking them.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action okBtnClicked;

        /// <summary>
        /// The base node is built with the root's Game and ContentManager, so the view and its
        /// content share them.
        /// </summary>
        public GalacticAdventurePopupsWHChallengeRewardViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are copied so the wrapper covers the same area as the root it contains.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // This runs after AddChild, so a missing node throws only after the root is already
            // attached to this view.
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
        /// Modes is resolved first because every later lookup searches beneath it. The Clicked
        /// handlers are attached only after all five null checks pass, so a throw leaves no handler
        /// attached.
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
            _oldWinText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("OldWinText");
            if (_oldWinText == null) throw new ViewVerificationException("Can not find field _oldWinText");
            _winText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("WinText");
            if (_winText == null) throw new ViewVerificationException("Can not find field _winText");

            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Queued with MarshalAsync; the lambda reads _modes when it runs rather than when it is
        /// queued.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal true the event goes through ContextMarshaller.Marshal; with false it is
        /// sent directly on the caller's thread, and nothing is logged.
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
        /// Same pattern as Modes_show, but it sends "default" to the Modes state machine.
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
        /// The button sound methods repeat the show/default pattern: an async variant, plus a _Sync
        /// variant whose flag picks Marshal or a direct call.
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
        /// Overrides that skip base will still log nothing, and subscribers to closeBtnClicked will
        /// not be notified.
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
        /// With no subscribers, a click only produces the log line.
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
        /// The null checks let Dispose run even if a button field was never assigned. Handlers are
        /// removed before base.Dispose runs.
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
