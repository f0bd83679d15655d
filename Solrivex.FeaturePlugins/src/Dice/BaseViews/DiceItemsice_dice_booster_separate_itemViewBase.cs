/*
 * Wraps a given scene node as a child of a new Pulse.Scene.Node and drives the StateMachine of its
 * descendant node hook_type. InitializeComponent finds that node with BfSearch or else throws
 * ViewVerificationException. Four method pairs send HOOK_1 to HOOK_4. Each plain method goes
 * through ContextMarshaller.MarshalAsync, and each Sync method goes through
 * ContextMarshaller.Marshal unless marshal is false, in which case the event is sent directly from
 * the caller without logging. The methods are declared in the order 4, 2, 3, 1, which does not
 * affect behaviour.
 */
using Pulse.Scene;
using Pulse;
using Solrivex.Common.Logging;
using Solrivex.Shared;
using Solrivex.Common.View;
using Autofac;
using MetroLog;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;

using Solrivex.Machines;
using Solrivex.BaseViews;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_booster_separate_itemViewBase : Pulse.Scene.Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_booster_separate_itemViewBase");

    	protected Pulse.Scene.Node _root;    	
    	protected Pulse.Scene.Node _hook_type;    	
    	public Pulse.Scene.Node SceneRoot { get { return _root; } } 
    	public Pulse.Scene.Node Hook_type { get { return _hook_type; } } 
    	
        public readonly string SceneRootName = "Root";
        public readonly string HookTypeName = "hook_type";
        /// <summary>
        /// Equals the number of HOOK state constants declared below. With HOOKFormat a caller can
        /// build a state name from an index, for example string.Format(HOOKFormat, 3) gives HOOK_3,
        /// and indices 1 to 4 produce exactly the four declared states.
        /// </summary>
        public readonly int HOOK0Count = 4;
        
        public readonly string HOOKFormat = "HOOK_{0}";
        
        /// <summary>
        /// The state constants hold the same strings the event methods send, but those methods use
        /// literals, so a name change must be made in both places.
        /// </summary>
        public readonly string HOOK4State = "HOOK_4";
        public readonly string HOOK2State = "HOOK_2";
        public readonly string HOOK3State = "HOOK_3";
        public readonly string HOOK1State = "HOOK_1";
        
        public DiceItemsice_dice_booster_separate_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {  			
            Log.Trace("Constructor");
            
            this.BoundingRect = root.BoundingRect;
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

        #region Component Init
        private void InitializeComponent(Pulse.Scene.Node root) {

            _root = root;
            
            _hook_type = _root.BfSearch<Pulse.Scene.Node>("hook_type");
            if (_hook_type == null)
            	throw new ViewVerificationException("Can not find field _hook_type");
        }
        #endregion ComponentInit

        /// <summary>
        /// Logs, then queues HOOK_4 on hook_type's state machine through MarshalAsync bound to this
        /// node's Game.
        /// </summary>
        public void hook_type_HOOK_4()
        {
            Log.Info("Sending event hook_type HOOK_4");

            ContextMarshaller.MarshalAsync(this.Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
        }

        /// <summary>
        /// marshal defaults to true and routes through ContextMarshaller.Marshal. False sends
        /// immediately from the caller and writes no log entry.
        /// </summary>
        public void hook_type_HOOK_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_4");

                ContextMarshaller.Marshal(this.Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_4"));
            }
        }
        /// <summary>
        /// Sends HOOK_2 the same way. Only the event string differs between the four pairs.
        /// </summary>
        public void hook_type_HOOK_2()
        {
            Log.Info("Sending event hook_type HOOK_2");

            ContextMarshaller.MarshalAsync(this.Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
        }

        public void hook_type_HOOK_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_2");

                ContextMarshaller.Marshal(this.Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_2"));
            }
        }
        public void hook_type_HOOK_3()
        {
            Log.Info("Sending event hook_type HOOK_3");

            ContextMarshaller.MarshalAsync(this.Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
        }

        public void hook_type_HOOK_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_3");

                ContextMarshaller.Marshal(this.Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_3"));
            }
        }
        public void hook_type_HOOK_1()
        {
            Log.Info("Sending event hook_type HOOK_1");

            ContextMarshaller.MarshalAsync(this.Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
        }

        public void hook_type_HOOK_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event hook_type HOOK_1");

                ContextMarshaller.Marshal(this.Game, () => _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1")));
            }
            else
            {
                _hook_type.StateMachine.SendEvent(new ParamEvent<string>("HOOK_1"));
            }
        }
    }
}
