using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    /// <summary>
    /// Provides access to the 'cash_in_vegas_chips_success' view.
    /// </summary>
    public class CIVItemscash_in_vegas_chips_successViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Define the static logger variable so that it references the
        /// same instance for all instances of this class.
        /// </summary>
        private static readonly ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_successViewBase");

        /// <summary>
        /// Set only in InitializeComponent, which throws if a lookup fails, so after construction
        /// these fields are never null.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _amount;
        protected Node _chip_type;

        /// <summary>
        /// Gets the scene root node.
        /// </summary>
        /// <value>The scene root node.</value>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Gets the amount node.<br>
        /// </br>
        /// </summary>
        /// <value>The amount node.</value>
        public BitmapTextNode Amount { get { return _amount; } }

        /// <summary>
        /// Gets the chip_type node.<br>
        /// </br>
        /// </summary>
        /// <value>The chip_type node.</value>
        public Node Chip_type { get { return _chip_type; } }

        /// <summary>
        /// The root must already carry Game and ContentManager, because the base constructor reads
        /// them before anything else runs.
        /// </summary>
        public CIVItemscash_in_vegas_chips_successViewBase(Node root)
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
        /// Lookups are breadth-first by name, so the first node named "amount" or "chip_type"
        /// nearest the root wins if the scene repeats a name.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            // amount
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

            // chip_type
            _chip_type = _root.BfSearch<Node>("chip_type");
            if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
        }

        #region chip_type events

        /// <summary>
        /// Queues the 'CHIP_3' event for the 'chip_type' node.
        /// </summary>
        public void chip_type_CHIP_3()
        {
            Log.Info("Sending event chip_type CHIP_3");
            // Returns before the event is handled; the state machine sees it later, on the game
            // context.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// Sends the 'CHIP_3' event for the 'chip_type' node.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
            // Pass false only when already on the game context; otherwise the event would touch
            // the state machine from the wrong thread.
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_3");
                // Blocks until the game context has sent the event, so the state change has
                // happened on return.
                Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3")));
            }
            else
            {
                // Sent directly on the caller's thread, with no log entry, unlike the marshalled
                // path.
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_3"));
            }
        }

        /// <summary>
        /// Queues the 'CHIP_2' event for the 'chip_type' node.
        /// </summary>
        public void chip_type_CHIP_2()
        {
            Log.Info("Sending event chip_type CHIP_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
        }

        /// <summary>
        /// Sends the 'CHIP_2' event for the 'chip_type' node.
        /// </summary>
        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_2"));
            }
        }

        /// <summary>
        /// Queues the 'CHIP_5' event for the 'chip_type' node.
        /// </summary>
        public void chip_type_CHIP_5()
        {
            Log.Info("Sending event chip_type CHIP_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
        }

        /// <summary>
        /// Sends the 'CHIP_5' event for the 'chip_type' node.
        /// </summary>
        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_5"));
            }
        }

        /// <summary>
        /// Queues the 'CHIP_4' event for the 'chip_type' node.
        /// </summary>
        public void chip_type_CHIP_4()
        {
            Log.Info("Sending event chip_type CHIP_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
        }

        /// <summary>
        /// Sends the 'CHIP_4' event for the 'chip_type' node.
        /// </summary>
        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// Queues the 'CHIP_1' event for the 'chip_type' node.
        /// </summary>
        public void chip_type_CHIP_1()
        {
            Log.Info("Sending event chip_type CHIP_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
        }

        /// <summary>
        /// Sends the 'CHIP_1' event for the 'chip_type' node.
        /// </summary>
        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chip_type CHIP_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1")));
            }
            else
            {
                _chip_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("CHIP_1"));
            }
        }

        #endregion

    }
}
