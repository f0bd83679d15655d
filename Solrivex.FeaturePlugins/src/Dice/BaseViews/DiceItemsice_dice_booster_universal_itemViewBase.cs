/*
 * Wraps a given scene node in a new Pulse.Scene.Node built with the root's Game and
 * ContentManager, copies the root's BoundingRect and attaches the root as a child.
 * InitializeComponent only stores the root for SceneRoot. With no named descendants to look up, no
 * ViewVerificationException can arise here.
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
    public class DiceItemsice_dice_booster_universal_itemViewBase : Pulse.Scene.Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_booster_universal_itemViewBase");

    	protected Pulse.Scene.Node _root;    	
    	public Pulse.Scene.Node SceneRoot { get { return _root; } } 
    	
        public readonly string SceneRootName = "Root";
        
        /// <summary>
        /// Reading root.Game comes first, so a null root throws NullReferenceException before the
        /// base node is built.
        /// </summary>
        public DiceItemsice_dice_booster_universal_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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

        /// <summary>
        /// Only logs before the base call, which must remain so the node's own teardown still runs.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");  
                        
            base.OnDeinitialize();
            
        }

        #region Component Init
        private void InitializeComponent(Pulse.Scene.Node root) {

            _root = root;
        }
        #endregion ComponentInit
    }
}
