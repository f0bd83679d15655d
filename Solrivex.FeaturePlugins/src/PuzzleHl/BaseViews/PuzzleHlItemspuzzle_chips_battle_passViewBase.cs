using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    /// <summary>
    /// View with no buttons and no click events. The amount text is searched under
    /// "itemTextStates", not under the root, so it must sit beneath that state node in the scene.
    /// </summary>
    public class PuzzleHlItemspuzzle_chips_battle_passViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlItemspuzzle_chips_battle_passViewBase");
        protected Node _root;
        protected Node _itemTextStates;
        protected BitmapTextNode _amount;
        public Node SceneRoot => _root; 
        public Node ItemTextStates => _itemTextStates; 
        public BitmapTextNode Amount => _amount; 
        
        public PuzzleHlItemspuzzle_chips_battle_passViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // The root is added as a child before lookups, so a failed check still leaves it
            // parented here.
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
        /// Order matters: "itemTextStates" must be found first, because "amount" is searched only
        /// in its subtree. An "amount" elsewhere in the scene does not count.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _itemTextStates = _root.BfSearch<Node>("itemTextStates");
            if (_itemTextStates == null)
                throw new ViewVerificationException("Can not find field _itemTextStates");
            _amount = _itemTextStates.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
        }

        /// <summary>
        /// Invokes in main thread asynchronous
        /// Triggers FSM event itemTextStates:hide_anim (switch element state to hide_anim)
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            // Queued to the game's thread and returns before the hide animation state is entered.
            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }

        /// <summary>
        /// Optionally Invokes in main thread
        /// Triggers FSM event itemTextStates:hide_anim (switch element state to hide_anim)
        /// </summary>
        /// <param name="marshal">Use marshaller</param>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            // With marshal false the event is sent on the calling thread without a log line; use
            // it only from the game's thread.
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// Invokes in main thread asynchronous
        /// Triggers FSM event itemTextStates:hide (switch element state to hide)
        /// </summary>
        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");
            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Optionally Invokes in main thread
        /// Triggers FSM event itemTextStates:hide (switch element state to hide)
        /// </summary>
        /// <param name="marshal">Use marshaller</param>
        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Invokes in main thread asynchronous
        /// Triggers FSM event itemTextStates:show (switch element state to show)
        /// </summary>
        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");
            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Optionally Invokes in main thread
        /// Triggers FSM event itemTextStates:show (switch element state to show)
        /// </summary>
        /// <param name="marshal">Use marshaller</param>
        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates show");
                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

    }
}
