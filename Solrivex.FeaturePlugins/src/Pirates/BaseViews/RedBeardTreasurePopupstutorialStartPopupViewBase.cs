/*
 * Wraps a loaded scene node as the start-of-tutorial popup view. It finds the Modes node and its
 * closeBtn child, forwards button clicks through the closeBtnClicked event, and offers commands
 * that send "show", "hide", "sound_play" and "sound_stop" events to the matching state machines.
 * The constructor adds the root as a child before resolving the nodes, so a scene lacking either
 * node throws during construction. Each command has a form that uses
 * ContextMarshaller.MarshalAsync and a _Sync form that uses ContextMarshaller.Marshal or, when
 * asked, sends directly. Dispose detaches the click handler.
 */
using System;
using Autofac;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using MetroLog;


namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    public class RedBeardTreasurePopupstutorialStartPopupViewBase : Node
    {
        /// <summary>
        /// These fields are set only by InitializeComponent during construction, and the public
        /// properties expose them without setters.
        /// </summary>
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurePopupstutorialStartPopupViewBase");

        /// <summary>
        /// Fired from OncloseBtnClicked after each closeBtn click; null while there are no
        /// subscribers.
        /// </summary>
        public event Action closeBtnClicked;

        public RedBeardTreasurePopupstutorialStartPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the root's bounds so both cover the same area.
            BoundingRect = root.BoundingRect;

            AddChild(root);

            // If Modes or closeBtn cannot be found, this call throws and the constructor fails.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace ("OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// The lookup for closeBtn starts at Modes, so the button must sit inside Modes; a failed
        /// lookup throws ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _closeBtn.Clicked += OncloseBtnClicked;

        }

        /// <summary>
        /// The event is handed to ContextMarshaller.MarshalAsync with Game rather than being sent
        /// on the caller's thread.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// Passing false sends the event straight to the state machine from the current thread and
        /// skips logging.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Mirrors Modes_hide with "show"; what either string does depends on the Modes state
        /// machine.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Targets closeBtn's state machine, so button sounds are driven separately from the Modes
        /// show and hide events.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            });
        }

        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn sound_play");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            });
        }

        /// <summary>
        /// As with the other _Sync methods, true routes through ContextMarshaller.Marshal and false
        /// sends at once.
        /// </summary>
        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn sound_stop");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
                });
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        /// <summary>
        /// Overriding this without calling the base version keeps closeBtnClicked from being
        /// raised.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked") ;
            if(closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// The null check covers construction that failed before _closeBtn was found; otherwise the
        /// handler is removed before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
