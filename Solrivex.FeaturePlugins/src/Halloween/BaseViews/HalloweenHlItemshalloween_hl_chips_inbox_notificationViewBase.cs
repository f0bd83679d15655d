/*
 * Wraps a loaded scene tree as the inbox notification chip view and drives its state machines with
 * string events. The constructor copies the root's bounds, adds the root as a child, then resolves
 * three nested nodes by name, throwing if any is missing, so a constructed instance always holds
 * non-null lookup fields. Public methods send hide, show or empty to the outer Modes node and
 * CHIP_1 to CHIP_5 to chip_type. Each event has a form that hands the send to Game.MarshalAsync
 * and a _Sync form that calls Game.Marshal or, with marshal false, sends directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Newtonsoft.Json.Linq;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlItemshalloween_hl_chips_inbox_notificationViewBase : Node
    {
        /// <summary>
        /// Shared by all instances; Trace lines mark construction and lifecycle, Info lines mark
        /// each marshalled event send.
        /// </summary>
        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_inbox_notificationViewBase");

        protected Node _root;
        /// <summary>
        /// Outer node named Modes, the first match searched from _root; it receives the hide, show
        /// and empty events.
        /// </summary>
        protected Node _rootModes;
        /// <summary>
        /// A second node also named Modes, found by searching from _rootModes rather than from
        /// _root, so it is the one reached through the outer Modes.
        /// </summary>
        protected Node _modesModes;
        protected Node _chip_type;

        public Node SceneRoot { get { return _root; } }
        public Node RootModes { get { return _rootModes; } }
        public Node ModesModes { get { return _modesModes; } }
        public Node Chip_type { get { return _chip_type; } }

        public HalloweenHlItemshalloween_hl_chips_inbox_notificationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Bounds are copied before the root is attached, so this wrapper covers the same
            // rectangle as the scene it wraps.
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // Runs last; if a lookup throws, the constructor throws too, after root has already
            // been added as a child.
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
        /// Each search starts from the node found in the step before, root to Modes to Modes to
        /// chip_type, so the steps cannot be reordered; the first null throws
        /// ViewVerificationException naming that field.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _rootModes = _root.BfSearch<Node>("Modes");
            if (_rootModes == null) throw new ViewVerificationException("Can not find field _rootModes");
            _modesModes = _rootModes.BfSearch<Node>("Modes");
            if (_modesModes == null) throw new ViewVerificationException("Can not find field _modesModes");
            _chip_type = _modesModes.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// Logs, then hands the hide send to Game.MarshalAsync and does not wait on its result.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            Game.MarshalAsync(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true, the default, the send is logged and goes through Game.Marshal; with
        /// false, SendEvent runs directly on the calling thread and nothing is logged.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");
                Game.Marshal(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        /// <summary>
        /// Same pattern as RootModes_hide, with the show event.
        /// </summary>
        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            Game.MarshalAsync(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");
                Game.Marshal(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }


        /// <summary>
        /// Sends empty, the third event this class offers for the outer Modes node.
        /// </summary>
        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            Game.MarshalAsync(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");
                Game.Marshal(() => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }


        /// <summary>
        /// The five chip_type methods differ only in the string sent, CHIP_1 to CHIP_5, and are
        /// declared in the order 3, 2, 5, 4, 1.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// As in RootModes_hide_Sync, only the marshalled path writes a log line.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }


        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }


        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }


        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }


        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        /// <summary>
        /// Passing false skips both Game.Marshal and the log line.
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

    }
}
