/*
 * Wraps an existing scene subtree as a tooltip-style view, finds its "amount" text node and
 * "chip_type" node by name, and gives callers a way to switch chip_type's state machine.
 * Construction is the only setup step: it adopts the root's bounds, adds the root as a child, then
 * resolves both children or throws. Each chip_type_CHIP_n method sends "CHIP_n" as a
 * ParamEvent<string>. The plain form schedules the send through ContextMarshaller.MarshalAsync.
 * The _Sync form goes through ContextMarshaller.Marshal unless marshal is false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlItemshalloween_hl_chips_pp_tooltipViewBase : Pulse.Scene.Node
    {
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.BitmapTextNode Amount { get { return _amount; } }
        public Pulse.Scene.Node Chip_type { get { return _chip_type; } }

        /// <summary>
        /// Shared by all instances of this class; the logger name is the class name given as a
        /// literal string.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_pp_tooltipViewBase");

        /// <summary>
        /// Protected and set only by InitializeComponent, so subclasses and the public properties
        /// see the same node references.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.BitmapTextNode _amount;
        protected Pulse.Scene.Node _chip_type;

        /// <summary>
        /// Game and ContentManager come from root itself, so the wrapper and the wrapped subtree
        /// share them; passing null throws before any logging.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_pp_tooltipViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are assigned before AddChild, so this node already has the root's
            // rectangle when the child is attached.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // This must follow AddChild. A failed lookup throws ViewVerificationException out of
            // the constructor, leaving the caller without an instance.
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
        /// A missing "amount" or "chip_type" node turns the null from BfSearch into a
        /// ViewVerificationException. The amount lookup also asks for a BitmapTextNode.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount") ?? throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Pulse.Scene.Node>("chip_type") ?? throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// The send is placed inside a delegate given to ContextMarshaller.MarshalAsync with Game;
        /// the Info log is written first, on the caller's thread.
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
        /// The marshal parameter defaults to true, in which case the send goes through
        /// ContextMarshaller.Marshal.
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
                // When marshal is false, the event is sent directly and without logging, so
                // callers use this path only when they are already in the right context.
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
