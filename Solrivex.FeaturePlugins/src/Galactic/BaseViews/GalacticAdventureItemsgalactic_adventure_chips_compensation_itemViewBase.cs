/*
 * Wraps an existing scene subtree in a Node that exposes its amount text and chip_type element,
 * and switches chip_type's state machine with named string events. The constructor attaches the
 * given root, copies its bounds and resolves both elements, throwing if either is absent. Because
 * of that, every later call uses the fields without null checks. Each CHIP_n pair sends the same
 * event: the plain form hands it to Game.MarshalAsync, and the _Sync form hands it to Game.Marshal
 * or, when asked, sends it directly on the caller's thread.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventureItemsgalactic_adventure_chips_compensation_itemViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances; it records construction, the lifecycle hooks and
        /// each event send that goes through marshalling.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(GalacticAdventureItemsgalactic_adventure_chips_compensation_itemViewBase));

        protected Node _root;

        protected BitmapTextNode _amount;
        protected Node _chip_type;

        public Node SceneRoot { get { return _root; } }

        public BitmapTextNode Amount { get { return _amount; } }
        public Node Chip_type { get { return _chip_type; } }

        /// <summary>
        /// root must not be null, since its Game and ContentManager are read before the body runs.
        /// Root is attached before InitializeComponent, so a failed lookup throws with root already
        /// a child of this node.
        /// </summary>
        public GalacticAdventureItemsgalactic_adventure_chips_compensation_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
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
        /// amount is checked before chip_type, so if both are missing the exception names only
        /// _amount, because the first throw ends the method.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _amount = _root.BfSearch<BitmapTextNode>("amount");

            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");

            _chip_type = _root.BfSearch<Node>("chip_type");

            if (_chip_type == null)
                throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// The lambda reads _chip_type when it runs, not when this method is called, and sends a
        /// ParamEvent&lt;string&gt; carrying CHIP_3.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// With marshal false the event goes straight to the state machine on the calling thread
        /// and nothing is logged; with the default true it is logged and passed to Game.Marshal.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3"));
            }
        }
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2"));
            }
        }
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5"));
            }
        }
        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4"));
            }
        }
        /// <summary>
        /// The CHIP_1 to CHIP_5 methods differ only in the string sent, so another chip value would
        /// need its own plain and _Sync pair.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
        }

        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                Game.Marshal(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1"));
            }
        }
    }
}
