/*
 * Wraps a loaded scene node as a chip roulette view with one required descendant, "chip_type",
 * whose state machine is switched by the string events CHIP_1 through CHIP_5. The constructor
 * attaches the given root as a child and looks that node up, throwing if it is absent. For each
 * event, a plain method hands the send to ContextMarshaller.MarshalAsync with Game. A _Sync method
 * hands it to ContextMarshaller.Marshal or, with marshal set to false, sends it on the calling
 * thread.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    public class FantasticRaceItemsfantastic_race_chips_rouletteViewBase : Node
    {
        /// <summary>
        /// The logger category equals the class name, shared by every instance.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceItemsfantastic_race_chips_rouletteViewBase");
        protected Node _root;
        public Node SceneRoot
        {
            get { return _root; }
        }

        protected Node _chip_type;
        public Node Chip_type
        {
            get { return _chip_type; }
        }

        /// <summary>
        /// Root's Game and ContentManager seed the base node, and its BoundingRect is copied. Root
        /// is added as a child before the lookup, and a lookup failure throws
        /// ViewVerificationException out of the constructor.
        /// </summary>
        public FantasticRaceItemsfantastic_race_chips_rouletteViewBase(Node root)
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
        /// Only chip_type is resolved; a null result throws, so every event method below can use
        /// _chip_type without a check.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// The delegate reads _chip_type when it is run, not at this call; the Info line is logged
        /// first.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// The default marshal of true logs and goes through ContextMarshaller.Marshal; false skips
        /// both the marshaller and the log and calls SendEvent directly.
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
        /// Same route as chip_type_CHIP_3, with CHIP_2.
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
        /// The CHIP_1 string is sent without any check that the state machine defines it.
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
