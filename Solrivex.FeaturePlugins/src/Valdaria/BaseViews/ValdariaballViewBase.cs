/*
 * Wraps a loaded scene tree in a Node and lets callers drive the state machine of that tree's node
 * named Modes. The constructor adopts the given root as a child and copies its bounds. It then
 * requires the Modes node to be found under that root, so a view that builds at all always has a
 * usable `_modes`. Each of the events "hide", "show" and "empty" has two senders: one hands the
 * send to the Game context through ContextMarshaller.MarshalAsync, and the _Sync form uses Marshal
 * or sends directly.
 */
using Pulse.Scene;
using Pulse.Components;
using Pulse.Actions;
using Pulse.Events;
using Pulse.Text;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.Valdaria.BaseViews
{
    public class ValdariaballViewBase : Node
    {
        /// <summary>
        /// Set only by InitializeComponent, after the root has already been added as a child.
        /// </summary>
        protected Node _root = null;

        public Node SceneRoot { get { return _root; } }
        protected Node _modes = null;
        
        public Node Modes {  get { return _modes; } }
        

        /// <summary>
        /// The base call reads root.Game, so root must not be null. The view takes root's
        /// BoundingRect as its own. If Modes is missing, the constructor throws
        /// ViewVerificationException.
        /// </summary>
        public ValdariaballViewBase(Node root):base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
            AddChild(root);
            
            InitializeComponent( root);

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
        /// `_root` is assigned before the lookup, because the lookup searches the tree under it.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
    
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }

        /// <summary>
        /// Returns after handing the send to MarshalAsync and does not send the event itself.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }
        /// <summary>
        /// When marshal is false, the event goes to the state machine on the calling thread,
        /// bypassing ContextMarshaller, and nothing is logged.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// Same path as Modes_hide, with "show" as the event parameter.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// Same path as Modes_hide, with "empty" as the event parameter.
        /// </summary>
        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
        }
        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty");
                Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
        
        
        
        #region Generated

        /// <summary>
        /// Static, so every instance logs under the same "ValdariaballViewBase" name.
        /// </summary>
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ValdariaballViewBase");
		#endregion Generated
        


    }
}
