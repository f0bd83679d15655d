/*
 * Wraps a loaded scene tree as the chips level popup view: it exposes an amount text node and
 * drives a chip_type state machine with string events. The constructor copies the root's bounds,
 * adds the root as a child and resolves both nodes by name, throwing if either is missing. Each of
 * the five chip events CHIP_1 to CHIP_5 has a form that hands the send to Game.MarshalAsync and a
 * _Sync form that calls Game.Marshal or, with marshal false, sends directly.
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
    public class HalloweenHlItemshalloween_hl_chips_level_popupViewBase : Node
    {
        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_level_popupViewBase");

        protected Node _root;
        /// <summary>
        /// Text node named amount; nothing in this class writes to it, so its content is set by
        /// whoever uses Amount.
        /// </summary>
        protected BitmapTextNode _amount;
        protected Node _chip_type;

        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public Node Chip_type { get { return _chip_type; } }

        public HalloweenHlItemshalloween_hl_chips_level_popupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            // The root is attached before the lookups run, so if a lookup throws it is already a
            // child of this node.
            this.AddChild(root);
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
        /// Both searches start from _root itself, unlike the chained lookups in the inbox view;
        /// amount is checked first, so when both nodes are missing the exception names _amount.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// Logs, then hands the CHIP_3 send to Game.MarshalAsync without waiting on its result; the
        /// other four async methods differ only in the string.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// With marshal true, the default, the send is logged and goes through Game.Marshal; with
        /// false, SendEvent runs on the calling thread and nothing is logged.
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
