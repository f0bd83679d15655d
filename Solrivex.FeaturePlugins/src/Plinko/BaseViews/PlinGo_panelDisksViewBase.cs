/*
 * Wraps a scene node as the disks panel and exposes the "Modes" node found inside it. The
 * constructor takes the root's bounding rectangle, attaches the root as a child and then resolves
 * Modes. Callers drive Modes by sending the string events "show" or "default" to its state
 * machine. Each event has a plain method that goes through ContextMarshaller with the Game, and a
 * _Sync method that can also send directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    public class PlinGo_panelDisksViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGo_panelDisksViewBase");
    
        protected Node _root;
        protected Node _modes;
        public Node SceneRoot
        {
            get => _root;
        }
        public Node Modes
        {
            get => _modes;
        }
        /// <summary>
        /// AddChild runs before InitializeComponent. If no "Modes" node is found, the constructor
        /// throws ViewVerificationException, so construction only completes with a non-null _modes.
        /// </summary>
        public PlinGo_panelDisksViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// BfSearch starts at the given root. The lookup name "Modes" must match the scene exactly,
        /// or the view is rejected.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
        }
        
        /// <summary>
        /// The send is handed to ContextMarshaller.MarshalAsync, whereas Modes_show_Sync uses
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// With the default marshal = true, this logs and routes the send through
        /// ContextMarshaller.Marshal. With false, it skips the log and calls SendEvent at once on
        /// the calling thread.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
            
        /// <summary>
        /// Same dispatch as Modes_show, but with the "default" event string.
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
    }
}
