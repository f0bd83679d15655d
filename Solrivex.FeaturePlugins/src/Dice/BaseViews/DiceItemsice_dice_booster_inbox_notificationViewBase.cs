/*
 * Wraps a given scene node as a child of a new Pulse.Scene.Node and drives a state machine found
 * beneath it. The constructor copies the root's bounds and attaches it. InitializeComponent then
 * finds a node named Modes under the root and a second node named Modes under that one; either
 * miss throws ViewVerificationException. Each method pair sends hide, show or empty to the first
 * node's StateMachine, either through ContextMarshaller or, for a Sync call with marshal false,
 * directly.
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
    public class DiceItemsice_dice_booster_inbox_notificationViewBase : Pulse.Scene.Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_booster_inbox_notificationViewBase");

    	protected Pulse.Scene.Node _root;    	
    	protected Pulse.Scene.Node _rootModes;    	
    	protected Pulse.Scene.Node _modesModes;    	
    	public Pulse.Scene.Node SceneRoot { get { return _root; } } 
    	public Pulse.Scene.Node RootModes { get { return _rootModes; } } 
    	public Pulse.Scene.Node ModesModes { get { return _modesModes; } } 
    	
        public readonly string SceneRootName = "Root";
        public readonly string ModesName = "Modes";
        /// <summary>
        /// These three names equal the event strings the methods below send to RootModes. The
        /// methods do not read these fields, so changing one does not change what is sent.
        /// </summary>
        public readonly string HideState = "hide";
        public readonly string ShowState = "show";
        public readonly string EmptyState = "empty";
        
        public DiceItemsice_dice_booster_inbox_notificationViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
            
            _rootModes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_rootModes == null)
            	throw new ViewVerificationException("Can not find field _rootModes");
            
            _modesModes = _rootModes.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modesModes == null)
            	throw new ViewVerificationException("Can not find field _modesModes");
        }
        #endregion ComponentInit

        /// <summary>
        /// Logs, then hands the hide send to ContextMarshaller.MarshalAsync together with this
        /// node's Game.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");

            ContextMarshaller.MarshalAsync(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true, the default, the send goes through ContextMarshaller.Marshal. With
        /// false it runs directly in the caller and skips the log line.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");

                ContextMarshaller.Marshal(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");

            ContextMarshaller.MarshalAsync(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Same two paths as the hide variant. Only the event string show differs.
        /// </summary>
        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");

                ContextMarshaller.Marshal(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");

            ContextMarshaller.MarshalAsync(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");

                ContextMarshaller.Marshal(this.Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
    }
}
