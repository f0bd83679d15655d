/*
 * Wraps a scene subtree as a view for one item entry and exposes three named nodes from it:
 * itemTextStates, the BitmapTextNode amount inside it, and chip_type. The constructor takes Game
 * and ContentManager from the root, copies its BoundingRect, attaches it and resolves the nodes in
 * order. Any missing node throws ViewVerificationException. Two groups of methods then send string
 * ParamEvents: "hide_anim", "hide" and "show" go to the itemTextStates state machine, and "CHIP_1"
 * through "CHIP_5" go to the chip_type one. Each event has a MarshalAsync form and a _Sync form
 * that uses Marshal or sends directly.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    public class CIVItemscash_in_vegas_chips_battle_passViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// The subtree given to the constructor, also reachable as SceneRoot.
        /// </summary>
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Found under _root. It receives the hide_anim, hide and show events and is also the
        /// search scope for _amount.
        /// </summary>
        protected Pulse.Scene.Node _itemTextStates;
        /// <summary>
        /// Text node found inside _itemTextStates, not directly under _root. It is exposed as
        /// Amount, and nothing in this class writes to it.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _amount;
        /// <summary>
        /// Found under _root; it receives the CHIP_1 to CHIP_5 events.
        /// </summary>
        protected Pulse.Scene.Node _chip_type;

        public Pulse.Scene.Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Pulse.Scene.Node ItemTextStates
        {
            get
            {
                return _itemTextStates;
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
        /// Builds on root's Game and ContentManager, copies root's bounds, then attaches root
        /// before InitializeComponent runs the lookups.
        /// </summary>
        public CIVItemscash_in_vegas_chips_battle_passViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// OnInitialize and OnDeinitialize only trace and defer to the base node.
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
        /// The lookups run in dependency order: _itemTextStates must be resolved before _amount
        /// because amount is searched only inside it. A scene whose amount node sits outside
        /// itemTextStates fails here even though amount exists elsewhere. The first missing node
        /// throws.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _itemTextStates = _root.BfSearch<Pulse.Scene.Node>("itemTextStates");
            if (_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");
            _amount = _itemTextStates.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Pulse.Scene.Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
        }
        /// <summary>
        /// Logs on the calling thread, then sends "hide_anim" through MarshalAsync with Game.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            });
        }
        /// <summary>
        /// With marshal true, the call logs and routes through Marshal. With false, it sends on the
        /// calling thread without a log entry.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
                });
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }
        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }
        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// The three itemTextStates methods differ only in the string sent; this one sends "show".
        /// </summary>
        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
        }
        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates show");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// The chip_type methods appear in the order 3, 2, 5, 4, 1. Each sends its own "CHIP_n"
        /// string, and none checks which state the node is currently in.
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
        /// Makes the same two-way choice as the other _Sync methods: Marshal with logging by
        /// default, or a direct unlogged send when marshal is false.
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
        /// <summary>
        /// CHIP_1 is the last of the five chip_type events. No method sends any other chip string.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            });
        }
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
        /// Static logger keyed by the class name and initialized before the constructor's first
        /// Trace call.
        /// </summary>
        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_battle_passViewBase");
    }
}
