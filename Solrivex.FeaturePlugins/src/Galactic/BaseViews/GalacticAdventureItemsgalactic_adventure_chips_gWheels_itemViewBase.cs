/*
 * Builds a Node around a given scene root, finds the amount text and chip_type element under it,
 * and exposes methods that push named chip events into chip_type's state machine. The constructor
 * does all lookups up front and throws ViewVerificationException when one is missing. Each later
 * call therefore relies on both fields being set. Events CHIP_1 to CHIP_5 each come as an
 * asynchronous marshalled sender and a _Sync sender. The _Sync sender marshals through
 * Game.Marshal by default or calls the state machine directly.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    public class GalacticAdventureItemsgalactic_adventure_chips_gWheels_itemViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(GalacticAdventureItemsgalactic_adventure_chips_gWheels_itemViewBase));

        protected Node _root;

        /// <summary>
        /// Resolved by name in InitializeComponent and exposed read-only through Amount; callers
        /// set its text, since nothing in this class writes to it.
        /// </summary>
        protected BitmapTextNode _amount;
        protected Node _chip_type;

        public Node SceneRoot { get { return _root; } }

        public BitmapTextNode Amount { get { return _amount; } }
        public Node Chip_type { get { return _chip_type; } }

        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so root cannot be null. The
        /// bounding rectangle is copied before AddChild, and lookups run last, after root is
        /// already attached.
        /// </summary>
        public GalacticAdventureItemsgalactic_adventure_chips_gWheels_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Each lookup is followed by its own null check. A missing amount throws before chip_type
        /// is searched, so the error always names the first absent field.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _amount = _root.BfSearch<BitmapTextNode>("amount");

            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");

            _chip_type = _root.BfSearch<Node>("chip_type");

            if (_chip_type == null)
                throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// The send runs inside a lambda given to Game.MarshalAsync, and _chip_type is read when
        /// that lambda executes.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// marshal false bypasses Game.Marshal and the log line, invoking SendEvent at once on the
        /// current thread.
        /// </summary>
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
        /// CHIP_1 mirrors the other chip senders, with only the string changed; another chip value
        /// needs its own pair.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
        }

        /// <summary>
        /// Both branches build a new ParamEvent&lt;string&gt; carrying CHIP_1 for chip_type's state
        /// machine.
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
