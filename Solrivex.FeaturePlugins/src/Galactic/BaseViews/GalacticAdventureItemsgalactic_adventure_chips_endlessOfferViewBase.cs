/*
 * Wraps a scene subtree in a Node whose only resolved element is chip_type, and lets callers
 * switch that element's state machine by sending string events. Construction attaches the root,
 * takes its bounding rectangle and looks up chip_type, so a view without that element never
 * finishes building. The five CHIP_n values each have a pair of methods. The plain one queues the
 * send through Game.MarshalAsync. The _Sync one either routes it through Game.Marshal or, with
 * marshal false, calls the state machine directly.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventureItemsgalactic_adventure_chips_endlessOfferViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(GalacticAdventureItemsgalactic_adventure_chips_endlessOfferViewBase));

        protected Node _root;


        /// <summary>
        /// Set once in InitializeComponent and never null afterwards; it is the target of every
        /// event method below.
        /// </summary>
        protected Node _chip_type;

        public Node SceneRoot { get { return _root; } }

        public Node Chip_type { get { return _chip_type; } }

        /// <summary>
        /// Reading root.Game and root.ContentManager in the base call means a null root fails
        /// before logging. The order is copy bounds, attach, then resolve chip_type.
        /// </summary>
        public GalacticAdventureItemsgalactic_adventure_chips_endlessOfferViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Only chip_type is looked up here, so no amount text is available in this view.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;


            _chip_type = _root.BfSearch<Node>("chip_type");

            if (_chip_type == null)
                throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// Logs first, then passes the send as a lambda; the string CHIP_3 is fixed and only
        /// chip_type's state machine receives it.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
        }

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

        /// <summary>
        /// The default marshal true gives the logged Game.Marshal path. false skips both the log
        /// and marshalling, so the caller must already be where the state machine may be touched.
        /// </summary>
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
        /// CHIP_1 follows the same pattern as the other values, with only the event string changed.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
        }

        /// <summary>
        /// As with every _Sync method, the event object is built fresh on each call in both
        /// branches.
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
