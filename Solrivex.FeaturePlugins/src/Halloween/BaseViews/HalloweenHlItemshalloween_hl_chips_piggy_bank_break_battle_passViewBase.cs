/*
 * Wraps a loaded scene subtree, binds one node from it, and turns each of three named events into
 * a pair of calls on that node's state machine. The plain form queues the send onto the game
 * thread and returns; the _Sync form blocks on the game thread by default or sends inline when
 * marshal is false. All six methods share the _itemTextStates reference set once in the
 * constructor.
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
    /// <summary>
    /// Drives a single node, "itemTextStates". Its state machine must accept "hide_anim", "hide"
    /// and "show".
    /// </summary>
    public class HalloweenHlItemshalloween_hl_chips_piggy_bank_break_battle_passViewBase : Node
    {
        /// <summary>
        /// One static logger serves every instance of this view.
        /// </summary>
        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemshalloween_hl_chips_piggy_bank_break_battle_passViewBase");

        protected Node _root;
        /// <summary>
        /// Set only in InitializeComponent and read by every event method; it is never rebound, so
        /// these methods keep targeting the node found at construction.
        /// </summary>
        protected Node _itemTextStates;

        public Node SceneRoot { get { return _root; } }
        public Node ItemTextStates { get { return _itemTextStates; } }

        /// <summary>
        /// The bounding rect is copied and the root attached before the lookup, so a missing
        /// "itemTextStates" throws with the root already parented under this node.
        /// </summary>
        public HalloweenHlItemshalloween_hl_chips_piggy_bank_break_battle_passViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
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
        /// The search for "itemTextStates" starts at the root. A missing node fails construction
        /// rather than the first show or hide.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _itemTextStates = _root.BfSearch<Node>("itemTextStates");
            if (_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");
        }

        /// <summary>
        /// "hide_anim" and "hide" are separate events. Which one animates is decided by the state
        /// machine, not here.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            // Because this returns before the send, a hide_anim_Sync(false) made right after on
            // the game thread runs inline and reaches the state machine before this queued one.
            Game.MarshalAsync(() => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }

        /// <summary>
        /// With marshal false, the send runs on the calling thread unlogged and must already be on
        /// the game thread.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                Game.Marshal(() => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }


        /// <summary>
        /// hide is sent as its own string, not derived from hide_anim; the state machine receives
        /// two unrelated events.
        /// </summary>
        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");
            Game.MarshalAsync(() => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                Game.Marshal(() => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        /// <summary>
        /// Calling show() and then hide_Sync(false) on the game thread sends hide first, since show
        /// waits in the queue while hide runs inline.
        /// </summary>
        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");
            Game.MarshalAsync(() => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Passing false sends on the current thread without logging, as for the other _Sync
        /// methods.
        /// </summary>
        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates show");
                Game.Marshal(() => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

    }
}
