/*
 * Wraps an already-built scene subtree as a view and exposes two named children from it: the
 * "amount" bitmap text node and the "chip_type" state-machine node. The constructor attaches the
 * given root under this node and looks both children up by name, so any later call can rely on
 * them. Each chip_type_CHIP_n method sends the event string "CHIP_n" to the chip_type state
 * machine. The plain form hands the send to ContextMarshaller.MarshalAsync. The _Sync form uses
 * ContextMarshaller.Marshal, or sends the event directly when marshal is false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlItemshalloween_hl_chips_pp_itemViewBase : Pulse.Scene.Node
    {
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.BitmapTextNode Amount { get { return _amount; } }
        public Pulse.Scene.Node Chip_type { get { return _chip_type; } }

        /// <summary>
        /// Static, so every instance of this view writes through the same logger, which is keyed by
        /// the class name string.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_pp_itemViewBase");

        /// <summary>
        /// These three fields are assigned once, in InitializeComponent, and are protected so
        /// subclasses can reach the nodes without going through the read-only properties.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _amount;
        protected Pulse.Scene.Node _chip_type;

        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so a null root throws
        /// NullReferenceException before the body runs.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_pp_itemViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes its bounds from the root before adding root as a child, so this
            // node reports the same rectangle as the content it wraps.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // The lookups run after root is attached; if either named node is missing, the
            // ViewVerificationException escapes the constructor and no view is returned.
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
        /// The lookup for each field is by exact node name, and a null result becomes a
        /// ViewVerificationException. As a result, _amount and _chip_type are non-null once
        /// construction succeeds.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount") ?? throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Pulse.Scene.Node>("chip_type") ?? throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// The event is not sent on the calling thread here. Instead, a delegate that sends it is
        /// passed to ContextMarshaller.MarshalAsync together with Game, and the log line is written
        /// before that hand-off.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            });
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal with Game rather than
        /// MarshalAsync.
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
                // With marshal false, the event is sent straight from the caller's thread and
                // nothing is logged, so the caller must already be where the state machine may be
                // touched.
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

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

        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            });
        }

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
