/*
 * Wraps a loaded scene subtree as a view node. The constructor adopts the given root as its own
 * child, finds named nodes beneath it, and connects three buttons' clicks to public events. Paired
 * methods send fixed string events to those nodes' state machines, either queued through
 * Pulse.ContextMarshaller.MarshalAsync, run through Marshal, or sent directly on the caller's
 * thread. Outside code learns of clicks through nextClicked, backClicked and closeBtnClicked.
 * Dispose detaches the button handlers that InitializeComponent attached.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlPopupsInfoViewBase : Node
    {
        /// <summary>
        /// Set by InitializeComponent to the root passed to the constructor; every other node field
        /// is found beneath it.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Found by name under _root. Every later lookup searches below this node, not below _root,
        /// so soundsStates, the buttons and page must sit inside Modes in the scene.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.Node _soundsStates;
        protected ButtonNode _next;
        protected ButtonNode _back;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Exposed only through Page; no method here sends it events.
        /// </summary>
        protected Pulse.Scene.Node _page;

        public Pulse.Scene.Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Pulse.Scene.Node Modes
        {
            get
            {
                return _modes;
            }
        }

        public Pulse.Scene.Node SoundsStates
        {
            get
            {
                return _soundsStates;
            }
        }

        public ButtonNode Next
        {
            get
            {
                return _next;
            }
        }

        public ButtonNode Back
        {
            get
            {
                return _back;
            }
        }

        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }

        public Pulse.Scene.Node Page
        {
            get
            {
                return _page;
            }
        }

        /// <summary>
        /// Raised from OnnextClicked when the next button reports a click; with no subscribers the
        /// click is only logged.
        /// </summary>
        public event Action nextClicked;
        public event Action backClicked;
        public event Action closeBtnClicked;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlPopupsInfoViewBase");

        /// <summary>
        /// Takes the game and content manager from root, so root must already belong to a game.
        /// Root's bounding rect is copied before root becomes this node's child. If any named node
        /// is missing, ViewVerificationException leaves this constructor after AddChild has already
        /// run.
        /// </summary>
        public HalloweenHlPopupsInfoViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// Each lookup uses ?? throw, so a scene lacking a node fails here with the field named,
        /// not later with a NullReferenceException. Handlers are attached only after all six
        /// lookups succeed, so a failed lookup leaves no button subscribed.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes") ?? throw new ViewVerificationException("Can not find field _modes");
            _soundsStates = _modes.BfSearch<Pulse.Scene.Node>("soundsStates") ?? throw new ViewVerificationException("Can not find field _soundsStates");
            _next = _modes.BfSearch<ButtonNode>("next") ?? throw new ViewVerificationException("Can not find field _next");
            _back = _modes.BfSearch<ButtonNode>("back") ?? throw new ViewVerificationException("Can not find field _back");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn") ?? throw new ViewVerificationException("Can not find field _closeBtn");
            _page = _modes.BfSearch<Pulse.Scene.Node>("page") ?? throw new ViewVerificationException("Can not find field _page");

            _next.Clicked += OnnextClicked;
            _back.Clicked += OnbackClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
        }

        /// <summary>
        /// Queues the hide event through MarshalAsync and returns without waiting on or inspecting
        /// any result.
        /// </summary>
        public void Modes_hide()
        {
            {
                Log.Info("Sending event Modes hide");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
        }
        /// <summary>
        /// With marshal true (the default) the send goes through Marshal. With false it runs
        /// directly on the calling thread and skips the log line, so a caller passing false must
        /// already be on the right context.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event Modes hide");
                    Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                }
                else
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }
            }
        }


        public void Modes_show()
        {
            {
                Log.Info("Sending event Modes show");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
        }
        public void Modes_show_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event Modes show");
                    Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
                }
                else
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                }
            }
        }


        /// <summary>
        /// Event names such as play_sound are plain strings and must match names that the target's
        /// state machine defines in the scene.
        /// </summary>
        public void soundsStates_play_sound()
        {
            {
                Log.Info("Sending event soundsStates play_sound");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
        }
        public void soundsStates_play_sound_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event soundsStates play_sound");
                    Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
                }
                else
                {
                    _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
                }
            }
        }


        public void soundsStates_stop_sound()
        {
            {
                Log.Info("Sending event soundsStates stop_sound");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
        }
        public void soundsStates_stop_sound_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event soundsStates stop_sound");
                    Pulse.ContextMarshaller.Marshal(Game, () => _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
                }
                else
                {
                    _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
                }
            }
        }


        /// <summary>
        /// next and back each get one method pair per event, up and dis; closeBtn has no senders
        /// and is only listened to.
        /// </summary>
        public void next_dis()
        {
            {
                Log.Info("Sending event next dis");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
        }
        public void next_dis_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event next dis");
                    Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
                }
                else
                {
                    _next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                }
            }
        }


        public void next_up()
        {
            {
                Log.Info("Sending event next up");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
        }
        public void next_up_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event next up");
                    Pulse.ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
                }
                else
                {
                    _next.StateMachine.SendEvent(new ParamEvent<string>("up"));
                }
            }
        }


        public void back_up()
        {
            {
                Log.Info("Sending event back up");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
        }
        public void back_up_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event back up");
                    Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
                }
                else
                {
                    _back.StateMachine.SendEvent(new ParamEvent<string>("up"));
                }
            }
        }


        public void back_dis()
        {
            {
                Log.Info("Sending event back dis");
                Pulse.ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
        }
        public void back_dis_Sync(bool marshal = true)
        {
            {
                if (marshal)
                {
                    Log.Info("Sending event back dis");
                    Pulse.ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
                }
                else
                {
                    _back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
                }
            }
        }


        /// <summary>
        /// Protected virtual so a subclass can react to the click; an override that skips the base
        /// call stops nextClicked from firing.
        /// </summary>
        protected virtual void OnnextClicked()
        {
            Log.Info("nextClicked");
            // The null check skips raising an event with no subscribers, which would otherwise
            // throw NullReferenceException.
            if (nextClicked != null)
            {
                nextClicked();
            }
        }
        protected virtual void OnbackClicked()
        {
            Log.Info("backClicked");
            if (backClicked != null)
            {
                backClicked();
            }
        }
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Removes the three handlers attached in InitializeComponent before base disposal. Each
        /// null check skips a field that holds no button, so Dispose does not throw on it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_next != null) _next.Clicked -= OnnextClicked;
            if (_back != null) _back.Clicked -= OnbackClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
