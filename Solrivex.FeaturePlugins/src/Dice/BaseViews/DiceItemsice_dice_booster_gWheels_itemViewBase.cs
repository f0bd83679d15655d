/*
 * Wraps a given scene node in a new Pulse.Scene.Node built with the root's Game and
 * ContentManager, takes the root's bounds and keeps the root as a child. The constructor attaches
 * the root and then runs InitializeComponent, which stores the root and looks up the descendant
 * text node named duration with BfSearch. If that node is absent, construction ends with
 * ViewVerificationException.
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
    public class DiceItemsice_dice_booster_gWheels_itemViewBase : Pulse.Scene.Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_booster_gWheels_itemViewBase");

    	protected Pulse.Scene.Node _root;    	
        protected Pulse.Scene.BitmapTextNode _duration;
    	public Pulse.Scene.Node SceneRoot { get { return _root; } } 
        public Pulse.Scene.BitmapTextNode Duration { get { return _duration; } } 
    	
        public readonly string SceneRootName = "Root";
        /// <summary>
        /// Holds the same text that InitializeComponent searches for, but the search uses its own
        /// literal, so editing this field does not change the lookup.
        /// </summary>
        public readonly string DurationName = "duration";
        
        public DiceItemsice_dice_booster_gWheels_itemViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
            
            _duration = _root.BfSearch<Pulse.Scene.BitmapTextNode>("duration");
            if (_duration == null)
            	throw new ViewVerificationException("Can not find field _duration");
        }
        #endregion ComponentInit
    }
}
