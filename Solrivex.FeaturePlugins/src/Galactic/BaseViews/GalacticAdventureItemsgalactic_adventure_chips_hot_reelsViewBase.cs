/*
 * Attaches a scene root to a new Node, resolves its amount text and chip_type element by name, and
 * offers methods that send chip events to chip_type's state machine. If either element is not
 * found, construction throws ViewVerificationException, so a built instance always has both.
 * CHIP_1 through CHIP_5 each get two senders. One queues the event through Game.MarshalAsync. The
 * _Sync one goes through Game.Marshal, or straight to the state machine when marshal is false.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventureItemsgalactic_adventure_chips_hot_reelsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(GalacticAdventureItemsgalactic_adventure_chips_hot_reelsViewBase));

        protected Node _root;

        /// <summary>
        /// Only looked up and returned through Amount; this class never changes its text.
        /// </summary>
        protected BitmapTextNode _amount;
        protected Node _chip_type;

        public Node SceneRoot { get { return _root; } }

        public BitmapTextNode Amount { get { return _amount; } }
        public Node Chip_type { get { return _chip_type; } }

        /// <summary>
        /// A null root throws as soon as root.Game is read in the base call. Otherwise bounds are
        /// copied, root is added as a child, and only then are the elements resolved.
        /// </summary>
        public GalacticAdventureItemsgalactic_adventure_chips_hot_reelsViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The lookup order matters for the error: amount is checked first, so with both missing
        /// only _amount is reported.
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
        /// Logging happens immediately, but the send itself is inside the lambda, so it uses
        /// whatever _chip_type holds when the lambda runs.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// The default true logs and uses Game.Marshal. false sends directly on the calling thread
        /// with no log entry.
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
        /// Same pattern as the other senders; only the CHIP_1 string differs.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
        }

        /// <summary>
        /// Each call creates a new event object in either branch.
        /// </summary>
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
