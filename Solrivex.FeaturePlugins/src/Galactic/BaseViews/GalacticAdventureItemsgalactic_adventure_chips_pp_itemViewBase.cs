/*
 * Wraps a laid-out node tree as a chip item view. The constructor attaches the given root as a
 * child, takes its bounds, and looks up the "amount" text node and the "chip_type" node, throwing
 * if either is missing. Callers then drive chip_type's state machine with one of five string
 * events, CHIP_1 to CHIP_5. Each event can be handed to ContextMarshaller through MarshalAsync,
 * handed to it through Marshal, or sent directly on the calling thread. The lifecycle overrides
 * only add trace logging before the base behavior.
 */
using MetroLog;
using Autofac;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using System.Runtime.CompilerServices;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews { 
// IMPORTANT: This file has been generated. If you edit it your changes
// will be overwritten the next time you export the layout. Alternatively
// you can use the partial class trick to extend this class with additional
// methods and fields.


    public class GalacticAdventureItemsgalactic_adventure_chips_pp_itemViewBase : Node
    {
        /// <summary>
        /// Static, so every instance writes to the same logger category.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureItemsgalactic_adventure_chips_pp_itemViewBase");

        /// <summary>
        /// Assigned once in InitializeComponent; it is the same node the constructor attached as a
        /// child.
        /// </summary>
        protected Node _root;
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Found under the name "amount" and never null after construction, because the lookup
        /// throws otherwise; this class itself never writes to it.
        /// </summary>
        protected BitmapTextNode _amount;
        public BitmapTextNode Amount { get { return _amount; } }

        /// <summary>
        /// Target of every CHIP_n event; its StateMachine receives each ParamEvent sent below.
        /// </summary>
        protected Node _chip_type;
        public Node Chip_type { get { return _chip_type; } }

        /// <summary>
        /// The base node is built from the root's Game and ContentManager, so the wrapper shares
        /// the game context of the tree it wraps.
        /// </summary>
        public GalacticAdventureItemsgalactic_adventure_chips_pp_itemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Takes the root's BoundingRect once at construction; nothing here updates it later.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookup runs after the root is attached; a missing node makes
            // ViewVerificationException escape the constructor, so no partly wired view is
            // returned.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // Logging comes first, then Node's own initialization runs unchanged.
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // Only adds a trace line before deferring to Node's teardown.
            base.OnDeinitialize();
        }
        /// <summary>
        /// Resolves every named child and checks each for null, so the accessors and event methods
        /// can use the fields without checks of their own. Amount is checked first, so if both
        /// nodes are missing the exception names _amount.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (null == _amount) throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (null == _chip_type) throw new ViewVerificationException("Can not find field _chip_type");
        }

        /// <summary>
        /// Set this page to CHIP_3 and execute onLeave/onEnter events
        /// </summary>
        public void chip_type_CHIP_3()
        {
            // Logs when the call is made, not when the event arrives. The lambda captures this, so
            // _chip_type is read when the delegate runs.
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }
        /// <summary>
        /// Sends the same CHIP_3 event. With marshal true (the default) it goes through
        /// ContextMarshaller.Marshal; with false it is sent directly.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
            }
            else
            {
                // The direct path skips both the log line and ContextMarshaller, so the event is
                // sent on whichever thread calls this.
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        /// <summary>
        /// Set this page to CHIP_2 and execute onLeave/onEnter events
        /// </summary>
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            // Each call builds a fresh ParamEvent carrying only the state name.
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }
        /// <summary>
        /// CHIP_2 counterpart of the marshalled and direct send pair.
        /// </summary>
        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        /// <summary>
        /// Set this page to CHIP_5 and execute onLeave/onEnter events
        /// </summary>
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }
        /// <summary>
        /// CHIP_5 version: Marshal when marshal is true, a direct send with no log when false.
        /// </summary>
        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        /// <summary>
        /// Set this page to CHIP_4 and execute onLeave/onEnter events
        /// </summary>
        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }
        /// <summary>
        /// CHIP_4 version of the same two-path send.
        /// </summary>
        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// Set this page to CHIP_1 and execute onLeave/onEnter events
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }
        /// <summary>
        /// CHIP_1 version. For example, chip_type_CHIP_1_Sync(false) calls SendEvent immediately
        /// and writes no log entry.
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }


    }
}
