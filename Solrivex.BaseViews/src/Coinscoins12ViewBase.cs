/*
 * Builds a view over a given root node. The view copies the root's game, content manager and
 * bounding rectangle, adds the root as its child, and then binds main, end and start by name. If a
 * name is not found, it throws ViewVerificationException. Callers drive the root's state machine
 * with "anim" and "default" events. Root_anim and Root_default queue the event through
 * MarshalAsync. The _Sync versions use Marshal by default, and send directly when marshal is
 * false.
 */
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;

namespace Solrivex.BaseViews
{
    public class Coinscoins12ViewBase : Node
    {
        protected Node _root;

        /// <summary>
        /// These are guaranteed non-null after construction. End and Start are descendants of Main.
        /// </summary>
        protected Node _main ;
        protected Node _end ;
        protected Node _start ;
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Coinscoins12ViewBase"); 
        
        public Node SceneRoot
        {
            get { return _root; }
        }

        public Node Main
        {
            get { return _main; }
        }

        
        public Node End
        {
            get { return _end; }
        }

        
        public Node Start
        {
            get { return _start; }
        }

        public Coinscoins12ViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// BfSearch works breadth-first, so a node called "end" or "start" nearer to main is picked
        /// over a deeper one. Only main's subtree is searched for these two.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _main = _root.BfSearch<Node>("main");
            if (_main == null) throw new ViewVerificationException("Can not find field _main"); 
            _end = _main.BfSearch<Node>("end");
            if (_end == null) throw new ViewVerificationException("Can not find field _end"); 
            _start = _main.BfSearch<Node>("start");
            if (_start == null) throw new ViewVerificationException("Can not find field _start"); 
        }

        
        public void Root_anim() {
                Log.Info("Sending event Root anim");
                ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
    
        public void Root_anim_Sync(bool marshal = true){
            if(marshal){
            Log.Info("Sending event Root anim");
            ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else{
                // Skipping the marshaller means the event is sent synchronously from the caller's
                // thread, without a log entry.
                _root.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        
        
        public void Root_default() {
                Log.Info("Sending event Root default");
                ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
    
        public void Root_default_Sync(bool marshal = true){
            if(marshal){
            Log.Info("Sending event Root default");
            ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else{
                // With marshal false, "default" is sent straight to the state machine, with no log
                // entry.
                _root.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        
    }
}
