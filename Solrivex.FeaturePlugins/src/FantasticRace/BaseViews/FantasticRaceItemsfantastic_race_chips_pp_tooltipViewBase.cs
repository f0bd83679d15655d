/*
 * Wraps a loaded scene node as a chip tooltip view. The given root becomes a child of this node,
 * and its descendants "amount" (BitmapTextNode) and "chip_type" (Node) must both be found or
 * construction fails. Amount is exposed for callers to set text on, while chip_type is driven by
 * the string events CHIP_1 through CHIP_5 sent to its state machine. Each event comes as a pair:
 * one method passes the send to ContextMarshaller.MarshalAsync with Game, and one _Sync method
 * uses ContextMarshaller.Marshal unless its marshal flag is false.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    public class FantasticRaceItemsfantastic_race_chips_pp_tooltipViewBase : Node
    {
        /// <summary>
        /// The category string matches the class name, so all instances share one log name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_pp_tooltipViewBase");
        protected Node _root;
        public Node SceneRoot
        {
            get { return _root; }
        }

        protected BitmapTextNode _amount;
        public BitmapTextNode Amount
        {
            get { return _amount; }
        }

        protected Node _chip_type;
        public Node Chip_type
        {
            get { return _chip_type; }
        }

        /// <summary>
        /// Game and ContentManager come from root, and BoundingRect is copied from it. Root is then
        /// attached and searched, and a missing node raises ViewVerificationException from the
        /// constructor.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_pp_tooltipViewBase(Node root)
             : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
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
        /// Lookups run in field order, amount before chip_type; the first null stops the rest with
        /// an exception naming that field.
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
        /// The send is wrapped in a delegate, so _chip_type is read when the delegate runs rather
        /// than when this method returns.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// With marshal true (the default), this logs and calls ContextMarshaller.Marshal; with
        /// false, it calls SendEvent directly and logs nothing.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
                return;
            }

            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
        }

        /// <summary>
        /// Same pattern as chip_type_CHIP_3, with CHIP_2 as the event string.
        /// </summary>
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
                return;
            }

            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
        }

        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
                return;
            }

            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
        }

        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
                return;
            }

            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
        }

        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        /// <summary>
        /// No check here that the chip_type state machine handles CHIP_1; the string is passed
        /// unchanged.
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
                return;
            }

            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
        }
    }
}
