using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    /// <summary>
    /// Provides access to the 'cash_in_vegas_piggy_bank_break__battle_pass' view.
    /// </summary>
    public class CIVItemscash_in_vegas_piggy_bank_break_battle_passViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Define the static logger variable so that it references the
        /// same instance for all instances of this class.
        /// </summary>
        private static readonly ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_piggy_bank_break_battle_passViewBase");

        /// <summary>
        /// Set only in InitializeComponent, which throws if the lookup fails, so after construction
        /// this field is never null.
        /// </summary>
        protected Node _root;
        protected Node _itemTextStates;

        /// <summary>
        /// Gets the scene root node.
        /// </summary>
        /// <value>The scene root node.</value>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Gets the itemTextStates node.<br>
        /// </br>
        /// </summary>
        /// <value>The itemTextStates node.</value>
        public Node ItemTextStates { get { return _itemTextStates; } }

        /// <summary>
        /// The root must already carry Game and ContentManager, because the base constructor reads
        /// them before anything else runs.
        /// </summary>
        public CIVItemscash_in_vegas_piggy_bank_break_battle_passViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copy the scene bounding rectangle and add the root node
            // as the only child of this view.
            BoundingRect = root.BoundingRect;
            // The root becomes this view's child, so lifecycle calls on this view reach the loaded
            // scene beneath it.
            AddChild(root);

            // Find references to all of the child nodes.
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
        /// The lookup is breadth-first by name, so the "itemTextStates" node nearest the root wins
        /// if the scene repeats the name.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            // itemTextStates
            _itemTextStates = _root.BfSearch<Node>("itemTextStates");
            if (_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");
        }

        #region itemTextStates events

        /// <summary>
        /// Queues the 'hide_anim' event for the 'itemTextStates' node.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            // Returns before the event is handled, so a following show or hide call may be queued
            // behind it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim")));
        }

        /// <summary>
        /// Sends the 'hide_anim' event for the 'itemTextStates' node.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            // Pass false only when already on the game context; otherwise the event would touch
            // the state machine from the wrong thread.
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                // Blocks until the game context has sent the event, so the state change has
                // happened on return.
                Pulse.ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim")));
            }
            else
            {
                // Sent directly on the caller's thread, with no log entry, unlike the marshalled
                // path.
                _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// Queues the 'hide' event for the 'itemTextStates' node.
        /// </summary>
        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Sends the 'hide' event for the 'itemTextStates' node.
        /// </summary>
        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Queues the 'show' event for the 'itemTextStates' node.
        /// </summary>
        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        /// <summary>
        /// Sends the 'show' event for the 'itemTextStates' node.
        /// </summary>
        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates show");
                Pulse.ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        #endregion

    }
}
