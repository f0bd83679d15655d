/*
 * Wraps a loaded scene subtree as a tutorial popup view. The constructor adopts the given root
 * node, finds the "modes" node and, beneath it, a close button and a multiline text node, and
 * throws a verification exception if any of them is missing. Paired methods send named string
 * events to the state machines of the modes node or the close button, either through the game's
 * context marshaller or directly. Clicks on the close button are re-raised as the closeBtnClicked
 * event, and that subscription is removed on dispose.
 */
namespace Solrivex.FeaturePlugins.Tournaments.BaseViews
{
    using Machines = Solrivex.Machines;
    using Pulse.Scene;
    using System;

    public class TournamentsPopupsTutorial_0_ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Holds the same node passed to the constructor; it is also a child of this view and is
        /// exposed as SceneRoot.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.MultilineBitmapTextNode _exchangeRateText;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TournamentsPopupsTutorial_0_ViewBase");

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        public Pulse.Scene.Node Modes
        {
            get { return _modes; } 
        }

        public Pulse.Scene.ButtonNode CloseBtn
        {
            get { return _closeBtn; } 
        }

        public Pulse.Scene.MultilineBitmapTextNode ExchangeRateText
        {
            get { return _exchangeRateText; } 
        }


        /// <summary>
        /// The root's bounds are copied and the root is attached before lookups run, so a missing
        /// node throws from the constructor after the root has already been added as a child.
        /// </summary>
        public TournamentsPopupsTutorial_0_ViewBase(Pulse.Scene.Node root) 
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
        /// The button and text are searched under _modes rather than the root, so both must be
        /// descendants of the "modes" node. The Clicked handler is attached only after all three
        /// lookups succeed.
        /// </summary>
        void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("modes");
            if (_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _exchangeRateText = _modes.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("exchangeRateText");
            if (_exchangeRateText == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _exchangeRateText");
            _closeBtn.Clicked += OncloseBtnClicked;
        }

        /// <summary>
        /// Every event pair below has the same shape: the plain method passes the send to
        /// MarshalAsync with Game, and the _Sync variant uses Marshal, or sends directly when
        /// marshal is false.
        /// </summary>
        public void modes_idle()
        {
            Log.Info("Sending event modes idle");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("idle")));
        }

        /// <summary>
        /// With marshal set to false, the event goes to the state machine on the caller's thread,
        /// and no log line is written.
        /// </summary>
        public void modes_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event modes idle");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("idle")));
            }
            else 
            {
            _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("idle"));
            }
        }

        public void modes_hide()
        {
            Log.Info("Sending event modes hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        public void modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event modes hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else 
            {
            _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        public void modes_show()
        {
            Log.Info("Sending event modes show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        public void modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event modes show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else 
            {
            _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        public void modes_empty()
        {
            Log.Info("Sending event modes empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }

        public void modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event modes empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else 
            {
            _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Both closeBtn event pairs target the button's own state machine, not the state machine
        /// of the modes node.
        /// </summary>
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
        }

        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn play_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound")));
            }
            else 
            {
            _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play_sound"));
            }
        }

        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
        }

        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event closeBtn stop_sound");
                Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound")));
            }
            else 
            {
            _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop_sound"));
            }
        }

        public event Action closeBtnClicked;
        /// <summary>
        /// This is the handler attached to _closeBtn.Clicked in InitializeComponent. It always logs
        /// the click and raises closeBtnClicked only when a subscriber exists, so a click with no
        /// subscriber is just logged. It is virtual, so a subclass can replace or extend it.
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
        /// The handler is detached before base disposal. The null check covers a view whose
        /// _closeBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
