/*
 * Wraps a prebuilt scene node and caches its descendant named "Modes", whose state machine the
 * public methods feed with string events. Construction adopts the wrapped node as a child, takes
 * over its bounding rectangle, and looks up "Modes" once, refusing to finish if the node is
 * missing. Every event is offered two ways. The plain method logs and queues the send through
 * ContextMarshaller.MarshalAsync with the Game. The _Sync method logs and uses
 * ContextMarshaller.Marshal, unless its flag is false; then it sends straight away on the current
 * thread with no log line.
 */
using Pulse.Scene;
using Pulse.Events;
using Pulse;
using MetroLog;
using Solrivex.Common.Network;
using Solrivex.Common;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// The protected fields let subclasses use the found nodes; both hold null until
    /// InitializeComponent assigns them during construction.
    /// </summary>
    public class FarmHLCropsCrop_garlicViewBase : Node
    {
         // root
         protected Node _root = null;
         /// <summary>
         /// The same node given to the constructor and added as this node's child.
         /// </summary>
         public Node SceneRoot { get { return _root; } }
         // Modes
         protected Node _modes = null;
         /// <summary>
         /// Guaranteed non-null once construction succeeds, since a failed search throws; only a
         /// subclass writing the protected field can change that.
         /// </summary>
         public Node Modes { get { return _modes; } }
      
        /// <summary>
        /// Game and ContentManager are read from root before the body runs, so a null root fails
        /// immediately.
        /// </summary>
        public FarmHLCropsCrop_garlicViewBase(Node root) : base(root.Game, root.ContentManager)
        {
           // The static Log field is set up before any instance exists, despite being declared
           // last in the class.
           Log.Trace("Constructor");
           // The wrapper takes the wrapped content's bounds as its own.
           BoundingRect = root.BoundingRect;

           // Adoption happens before the lookup. A missing "Modes" node therefore throws after the
           // child is attached, and the caller gets no instance.
           AddChild(root);
           InitializeComponent(root);
        }

        /// <summary>
        /// Writes a trace line and hands control to the base class's initialization.
        /// </summary>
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
        /// BfSearch looks below root for a node named "Modes". The thrown message refers to the
        /// field name _modes rather than the node name.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            // Modes
            _modes = _root.BfSearch<Node>("Modes");
            if(_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }
        }
          
         /// <summary>
         /// Logs at Info, then gives MarshalAsync the Game and a closure sending "step_1". The
         /// ParamEvent is constructed inside the closure, at the moment the marshalled call
         /// executes.
         /// </summary>
         public void Modes_step_1()
         {
            Log.Info("Sending event Modes step_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
         }
         
         
         /// <summary>
         /// Calling with no argument logs and routes through Marshal; passing false bypasses
         /// logging and the marshaller and sends on the caller's thread.
         /// </summary>
         public void Modes_step_1_Sync(bool marshal = true)
         {
            if(marshal)
            {
               Log.Info("Sending event Modes step_1");
               // Marshal receives the same kind of closure as the async variant; any waiting
               // behaviour belongs to ContextMarshaller.
               ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1")));
            }
            else
            {
               // Unmarshalled branch: the event is sent without an Info log line.
               _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1"));
            }
         }


         /// <summary>
         /// Identical to the step_1 pair apart from the event name "step_3"; all pairs here vary
         /// only in that string.
         /// </summary>
         public void Modes_step_3()
         {
            Log.Info("Sending event Modes step_3");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
         }
         
         
         public void Modes_step_3_Sync(bool marshal = true)
         {
            if(marshal)
            {
               Log.Info("Sending event Modes step_3");
               ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3")));
            }
            else
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3"));
            }
         }


         public void Modes_step_2()
         {
            Log.Info("Sending event Modes step_2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
         }
         
         
         public void Modes_step_2_Sync(bool marshal = true)
         {
            if(marshal)
            {
               Log.Info("Sending event Modes step_2");
               ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2")));
            }
            else
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2"));
            }
         }


         public void Modes_step_5()
         {
            Log.Info("Sending event Modes step_5");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
         }
         
         
         public void Modes_step_5_Sync(bool marshal = true)
         {
            if(marshal)
            {
               Log.Info("Sending event Modes step_5");
               ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5")));
            }
            else
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("step_5"));
            }
         }


         /// <summary>
         /// Compound names like "step_3_4" are sent verbatim. The event string always equals the
         /// method name with "Modes_" removed from the front and any "_Sync" from the end.
         /// </summary>
         public void Modes_step_3_4()
         {
            Log.Info("Sending event Modes step_3_4");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
         }
         
         
         /// <summary>
         /// With false, "step_3_4" goes directly to the state machine; with the default true, it is
         /// logged and marshalled.
         /// </summary>
         public void Modes_step_3_4_Sync(bool marshal = true)
         {
            if(marshal)
            {
               Log.Info("Sending event Modes step_3_4");
               ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4")));
            }
            else
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("step_3_4"));
            }
         }


         public void Modes_step_0_1()
         {
            Log.Info("Sending event Modes step_0_1");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
         }
         
         
         public void Modes_step_0_1_Sync(bool marshal = true)
         {
            if(marshal)
            {
               Log.Info("Sending event Modes step_0_1");
               ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")));
            }
            else
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"));
            }
         }


         public void Modes_step_2_3()
         {
            Log.Info("Sending event Modes step_2_3");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
         }
         
         
         public void Modes_step_2_3_Sync(bool marshal = true)
         {
            if(marshal)
            {
               Log.Info("Sending event Modes step_2_3");
               ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")));
            }
            else
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"));
            }
         }


         public void Modes_step_4_5()
         {
            Log.Info("Sending event Modes step_4_5");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
         }
         
         
         public void Modes_step_4_5_Sync(bool marshal = true)
         {
            if(marshal)
            {
               Log.Info("Sending event Modes step_4_5");
               ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5")));
            }
            else
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4_5"));
            }
         }


         public void Modes_step_1_2()
         {
            Log.Info("Sending event Modes step_1_2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
         }
         
         
         public void Modes_step_1_2_Sync(bool marshal = true)
         {
            if(marshal)
            {
               Log.Info("Sending event Modes step_1_2");
               ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")));
            }
            else
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"));
            }
         }


         public void Modes_step_4()
         {
            Log.Info("Sending event Modes step_4");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
         }
         
         
         public void Modes_step_4_Sync(bool marshal = true)
         {
            if(marshal)
            {
               Log.Info("Sending event Modes step_4");
               ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4")));
            }
            else
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("step_4"));
            }
         }


         /// <summary>
         /// Final pair, sending "step_0"; eleven pairs exist in total, declared out of numeric
         /// order.
         /// </summary>
         public void Modes_step_0()
         {
            Log.Info("Sending event Modes step_0");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
         }
         
         
         public void Modes_step_0_Sync(bool marshal = true)
         {
            if(marshal)
            {
               Log.Info("Sending event Modes step_0");
               ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0")));
            }
            else
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("step_0"));
            }
         }


        /// <summary>
        /// Uses a fixed string as the logger name, which does not follow the class if it is
        /// renamed.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FarmHLCropsCrop_garlicViewBase");
    }
}
