/*
 * Wraps a loaded scene node as a chip item view: the constructor adopts that node as a child and
 * requires two descendants, "amount" as a BitmapTextNode and "chip_type" as a Node. If either is
 * absent, construction fails. Callers fill Amount themselves and switch the chip shown by sending
 * one of the string events CHIP_1 to CHIP_5 to chip_type's state machine. Each event has a plain
 * method routed through ContextMarshaller.MarshalAsync and a _Sync method routed through
 * ContextMarshaller.Marshal or, on request, sent directly.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    public class FantasticRaceItemsfantastic_race_chips_pp_itemViewBase : Node
    {
        /// <summary>
        /// The category string matches the class name, so every instance of this view logs under
        /// one name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_pp_itemViewBase");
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
        /// The base node gets root's Game and ContentManager. Bounds are copied and root is added
        /// before the lookups, and a failed lookup throws ViewVerificationException out of the
        /// constructor, so no partly built view reaches the caller.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_pp_itemViewBase(Node root)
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
        /// Each BfSearch result is checked at once, so after construction _amount and _chip_type
        /// are non-null for the event methods below.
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
        /// The lambda reads the _chip_type field when the marshaller runs it, not when it is
        /// queued; the Info line is written before the hand-off.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// With marshal left at its default of true, this logs and sends through
        /// ContextMarshaller.Marshal; with false, it calls SendEvent on the calling thread and
        /// writes no log line.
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
        /// Same route as chip_type_CHIP_3, with the event string CHIP_2.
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
        /// Nothing here checks that the chip_type state machine knows CHIP_1; the string is passed
        /// as is.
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
