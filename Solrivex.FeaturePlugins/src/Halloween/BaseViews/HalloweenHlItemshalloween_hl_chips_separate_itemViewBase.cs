/*
 * Wraps a scene root in a node that binds the root's "chip_type" child once at construction and
 * then drives that child's state machine with string events. The constructor adopts the root's
 * Game and ContentManager, copies its bounds, adds it as the only child and binds the node, so
 * every later sender can rely on _chip_type being set. Each event has two senders: one queues the
 * send through MarshalAsync on Game, the other goes through Marshal or sends directly. No state is
 * shared beyond the root and the bound node.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    /// <summary>
    /// Unlike the other chip views this one has no amount text. Only "chip_type" must exist, and
    /// the five "CHIP_n" events are its whole interface.
    /// </summary>
    public class HalloweenHlItemshalloween_hl_chips_separate_itemViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Returns the same node passed to the constructor and added as this node's child.
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node Chip_type { get { return _chip_type; } }

        /// <summary>
        /// Static, so every instance writes to one logger. Constructor and lifecycle hooks log at
        /// trace level, marshalled sends at info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_separate_itemViewBase");

        /// <summary>
        /// Protected so derived views can reach the bound nodes. They are assigned only in
        /// InitializeComponent, so they are non-null once construction returns.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _chip_type;

        /// <summary>
        /// Copying the root's bounds and adding it as a child come before the lookup. Because the
        /// lookup is last, a missing chip_type node throws during construction.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_separate_itemViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copied once; later changes to the root's BoundingRect are not mirrored by this code.
            BoundingRect = root.BoundingRect;
            // The search below starts at the root, not at this node, so adding the child first
            // does not change which node is found.
            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // Only logging is added here; the base call keeps Node's own initialization.
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// A single breadth-first search by name. A nearer node also called "chip_type" would be
        /// bound instead of a deeper one.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _chip_type = _root.BfSearch<Pulse.Scene.Node>("chip_type") ?? throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// Fire-and-forget: the event is sent inside the MarshalAsync lambda, so its timing is set
        /// by ContextMarshaller.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                // The lambda reads _chip_type when it runs, not when it is queued.
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            });
        }

        /// <summary>
        /// The default true routes through Marshal with a log line. False sends straight away on
        /// the current thread without logging.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
                });
            }
            else
            {
                // This direct branch skips the marshaller, so it runs before any send still queued
                // by an async sender.
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        /// <summary>
        /// Same pattern as the CHIP_3 pair; only the event string differs.
        /// </summary>
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            });
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
                });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        /// <summary>
        /// Same pattern as the CHIP_3 pair, sending "CHIP_5".
        /// </summary>
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            });
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
                });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        /// <summary>
        /// Same pattern as the CHIP_3 pair, sending "CHIP_4".
        /// </summary>
        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            });
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
                });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// Same pattern as the CHIP_3 pair, sending "CHIP_1".
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            });
        }

        /// <summary>
        /// Like the other Sync senders, the log line is written only on the marshalled branch.
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
                });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

    }
}
