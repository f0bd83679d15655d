using System.Linq;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Rules;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    /// <summary>
    /// Auto-generated base View code for 'AlbumHlFeaturesItemsScratchCard'.
    /// To override any part of this definition, create a derived class and
    /// instead of inheriting from 'Node', inherit from '[ViewPrefix]ViewBase'.
    /// </summary>
    public class AlbumHlFeaturesItemsScratchCardViewBase : Node
    {
        #region Logging
        /// <summary>
        /// Logger named after this class; the event senders below log at Info level, while
        /// lifecycle steps log at Trace.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemsScratchCardViewBase");
        #endregion
        
        #region 'Root' Node
        /// <summary>
        /// The 'root' node in the node structure used by this view.
        /// The root node encapsulates all of the node structure defined by the 'AlbumHlFeaturesItemsScratchCard'
        /// in a visual editor, so no fields are declared in code except for this one.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Gets the root node in the node structure represented by this view.
        /// </summary>
        public Node SceneRoot => _root;
        #endregion
        
        #region 'Modes' Node
        /// <summary>
        /// The 'Modes' node in the node structure used by this view.
        /// This is a direct child node of the node defined by this view's 'Root' node.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Gets the 'Modes' node in the node structure represented by this view.
        /// </summary>
        public Node Modes => _modes;
        #endregion
        
        #region 'rareType' Node
        /// <summary>
        /// The 'rareType' node in the node structure used by this view.
        /// This is a indirect child node of the node defined by this view's 'Root' node, and a direct child of the 'Modes' node.
        /// </summary>
        protected Node _rareType;
        /// <summary>
        /// Gets the 'rareType' node in the node structure represented by this view.
        /// </summary>
        public Node RareType => _rareType;
        #endregion
        
        #region Constructor
        
        /// <summary>
        /// Constructs a 'AlbumHlFeaturesItemsScratchCard' object.
        /// </summary>
        public AlbumHlFeaturesItemsScratchCardViewBase(Node root)
                : base(root.Game, root.ContentManager)
        {
            // root is dereferenced by the base constructor call before this line runs, so a null
            // root throws there, before anything is logged.
            Log.Trace("Constructor");
            // The view takes the editor-built root's bounds, so it covers the same area as the
            // content it wraps.
            BoundingRect = root.BoundingRect;
            // The tree is attached before the node lookups run, so if a lookup throws, the root
            // has already been added as a child.
            AddChild(root);
            
            // Finds 'Modes' by breadth-first search under the root, then 'rareType' only under
            // 'Modes'. Either one missing throws ViewVerificationException, so a scene whose names
            // differ fails at construction rather than on the first event. Renaming either node in
            // the editor requires changing the search strings to match.
            InitializeComponent(root);
        }
        protected override void OnInitialize() {
            // Derived views that override this should still call base so the node's own
            // initialisation runs.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        protected override void OnDeinitialize() {
            // Derived views that override this should still call base so the node's own teardown
            // runs.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Initializes all of direct child node fields defined in a visual editor.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            _rareType = _modes.BfSearch<Node>("rareType");
            if(_rareType == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rareType");
        }
        #endregion
        
        #region Interface Methods
        /// <summary>
        /// Sends the 'gold' Event to the 'Modes' node's 'Event' interface.
        /// May yield due to marshalling.
        /// </summary>
        public void Modes_gold()
        {
            // The log line is written when the send is requested, not when the event reaches the
            // state machine.
            Log.Info("Sending event Modes gold");
            // The async marshal lets this call return before the event is delivered, so code that
            // follows cannot rely on the new mode being set. Each call builds a fresh event, so
            // repeated calls send repeated events.
            ContextMarshaller.MarshalAsync(Game, () => {_modes.StateMachine.SendEvent(new ParamEvent<string>("gold")); });
        }
        
        /// <summary>
        /// See Modes_gold()
        /// </summary>
        public void Modes_gold_Sync(bool marshal = true)
        {
            // With marshal true the send is run on the game's context through the blocking
            // Marshal. With marshal false the event goes straight to the state machine on the
            // calling thread, so the caller must already be on the game's context.
            if (marshal)
            {
                // Only the marshalled path logs; a direct send leaves no log entry.
                Log.Info("Sending event Modes gold");
                ContextMarshaller.Marshal(Game, () => {_modes.StateMachine.SendEvent(new ParamEvent<string>("gold")); });
            }
            else
            {
                // Runs on the calling thread with no marshalling and no log entry.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("gold"));
            }
        }
        
        /// <summary>
        /// Sends the 'active' Event to the 'Modes' node's 'Event' interface.
        /// May yield due to marshalling.
        /// </summary>
        public void Modes_active()
        {
            Log.Info("Sending event Modes active");
            // Same pattern as Modes_gold: the method returns before the event is delivered.
            ContextMarshaller.MarshalAsync(Game, () => {_modes.StateMachine.SendEvent(new ParamEvent<string>("active")); });
        }
        
        /// <summary>
        /// See Modes_active()
        /// </summary>
        public void Modes_active_Sync(bool marshal = true)
        {
            // The same rule applies as in Modes_gold_Sync: pass false only when already on the
            // game's context.
            if (marshal)
            {
                Log.Info("Sending event Modes active");
                ContextMarshaller.Marshal(Game, () => {_modes.StateMachine.SendEvent(new ParamEvent<string>("active")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// Sends the 'type_3' Event to the 'rareType' node's 'Event' interface.
        /// May yield due to marshalling.
        /// </summary>
        public void rareType_type_3()
        {
            Log.Info("Sending event rareType type_3");
            // Sent to rareType, not Modes. Events type_0 to type_4 all share this queued,
            // fire-and-forget delivery.
            ContextMarshaller.MarshalAsync(Game, () => {_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")); });
        }
        
        /// <summary>
        /// See rareType_type_3()
        /// </summary>
        public void rareType_type_3_Sync(bool marshal = true)
        {
            // Pass false only when already on the game's context. The direct path also skips
            // logging.
            if (marshal)
            {
                Log.Info("Sending event rareType type_3");
                ContextMarshaller.Marshal(Game, () => {_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")); });
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
            }
        }
        
        /// <summary>
        /// Sends the 'type_2' Event to the 'rareType' node's 'Event' interface.
        /// May yield due to marshalling.
        /// </summary>
        public void rareType_type_2()
        {
            Log.Info("Sending event rareType type_2");
            ContextMarshaller.MarshalAsync(Game, () => {_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")); });
        }
        
        /// <summary>
        /// See rareType_type_2()
        /// </summary>
        public void rareType_type_2_Sync(bool marshal = true)
        {
            // Pass false only when already on the game's context. The direct path also skips
            // logging.
            if (marshal)
            {
                Log.Info("Sending event rareType type_2");
                ContextMarshaller.Marshal(Game, () => {_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")); });
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
            }
        }
        
        /// <summary>
        /// Sends the 'type_1' Event to the 'rareType' node's 'Event' interface.
        /// May yield due to marshalling.
        /// </summary>
        public void rareType_type_1()
        {
            Log.Info("Sending event rareType type_1");
            ContextMarshaller.MarshalAsync(Game, () => {_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")); });
        }
        
        /// <summary>
        /// See rareType_type_1()
        /// </summary>
        public void rareType_type_1_Sync(bool marshal = true)
        {
            // Pass false only when already on the game's context. The direct path also skips
            // logging.
            if (marshal)
            {
                Log.Info("Sending event rareType type_1");
                ContextMarshaller.Marshal(Game, () => {_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")); });
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
            }
        }
        
        /// <summary>
        /// Sends the 'type_4' Event to the 'rareType' node's 'Event' interface.
        /// May yield due to marshalling.
        /// </summary>
        public void rareType_type_4()
        {
            Log.Info("Sending event rareType type_4");
            ContextMarshaller.MarshalAsync(Game, () => {_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")); });
        }
        
        /// <summary>
        /// See rareType_type_4()
        /// </summary>
        public void rareType_type_4_Sync(bool marshal = true)
        {
            // Pass false only when already on the game's context. The direct path also skips
            // logging.
            if (marshal)
            {
                Log.Info("Sending event rareType type_4");
                ContextMarshaller.Marshal(Game, () => {_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")); });
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
            }
        }
        
        /// <summary>
        /// Sends the 'type_0' Event to the 'rareType' node's 'Event' interface.
        /// May yield due to marshalling.
        /// </summary>
        public void rareType_type_0()
        {
            Log.Info("Sending event rareType type_0");
            ContextMarshaller.MarshalAsync(Game, () => {_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")); });
        }
        
        /// <summary>
        /// See rareType_type_0()
        /// </summary>
        public void rareType_type_0_Sync(bool marshal = true)
        {
            // Pass false only when already on the game's context. The direct path also skips
            // logging.
            if (marshal)
            {
                Log.Info("Sending event rareType type_0");
                ContextMarshaller.Marshal(Game, () => {_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")); });
            }
            else
            {
                _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
            }
        }
        
        #endregion
    }
}
