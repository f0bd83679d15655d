/*
 * Wraps a scene subtree as a view that exposes two named nodes: a BitmapTextNode amount and a
 * chip_type node. Unlike the battle pass item view, amount is searched from the root itself, so it
 * needs no intermediate text-state node. The constructor takes the root's Game, ContentManager and
 * BoundingRect, attaches the root and resolves both nodes. It throws ViewVerificationException if
 * either one is missing. The methods send "CHIP_1" through "CHIP_5" as string ParamEvents to the
 * chip_type state machine, each in a MarshalAsync form and a _Sync form.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    public class CIVItemscash_in_vegas_chips_booster_pageViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Text node found by name under _root and exposed as Amount; nothing in this class writes
        /// to it.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _amount;
        /// <summary>
        /// Target of every event method below.
        /// </summary>
        protected Pulse.Scene.Node _chip_type;

        public Pulse.Scene.Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Pulse.Scene.BitmapTextNode Amount
        {
            get
            {
                return _amount;
            }
        }
        public Pulse.Scene.Node Chip_type
        {
            get
            {
                return _chip_type;
            }
        }

        /// <summary>
        /// Root's Game and ContentManager become this node's, and its bounds are copied before it
        /// is attached as a child.
        /// </summary>
        public CIVItemscash_in_vegas_chips_booster_pageViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// The lifecycle overrides only trace and call the base implementation.
        /// </summary>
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
        /// Resolves amount first, then chip_type, both from root. The first missing node throws, so
        /// a constructed view always has both.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Pulse.Scene.Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
        }
        /// <summary>
        /// Logs, then hands the "CHIP_3" send to Game's context through MarshalAsync.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            });
        }
        /// <summary>
        /// With marshal true, the call logs and uses Marshal. With false, it sends on the calling
        /// thread and writes no log line.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
                });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            });
        }
        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                Pulse.ContextMarshaller.Marshal(Game, () =>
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
        /// Same shape as CHIP_3, with the event string "CHIP_5".
        /// </summary>
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            });
        }
        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                Pulse.ContextMarshaller.Marshal(Game, () =>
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

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            });
        }
        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                Pulse.ContextMarshaller.Marshal(Game, () =>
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

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            });
        }
        /// <summary>
        /// Last chip event. The five methods cover CHIP_1 to CHIP_5 in the order 3, 2, 5, 4, 1.
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
                });
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }


        /// <summary>
        /// Static logger named after this class, ready before any instance logs.
        /// </summary>
        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_booster_pageViewBase");
    }
}
