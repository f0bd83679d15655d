/*
 * Wraps a scene and caches its DaysCount and ContestBoostersCount text nodes for subclasses,
 * throwing ViewVerificationException from the constructor if either is missing; it subscribes to
 * no events and so needs no Dispose override.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse;
using Pulse.Events;
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.BaseViews.Popups
{
    public class ContestBoosterSubscribeViewBase : Node
    {
        
        #region Logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContestBoosterSubscribeViewBase");
        #endregion
        
        /// <summary>
        /// Root node.
        /// </summary>
        protected Node _root;
		
        /// <summary>
        /// _daysCount node - cached value.
        /// </summary>
        protected BitmapTextNode _daysCount;
		
        /// <summary>
        /// _contestBoostersCount node - cached value.
        /// </summary>
        protected BitmapTextNode _contestBoostersCount;
		
        public ContestBoosterSubscribeViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
			
			
            // Copies root's bounds before adopting it, so the wrapper covers the scene's
            // rectangle.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after root is a child; either lookup failing makes the constructor throw.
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
				
        

        private void InitializeComponent(Node root) {

            _root = root;
			
            _daysCount = _root.BfSearch<BitmapTextNode>("DaysCount");
            if(_daysCount == null) throw new ViewVerificationException("Can not find field _daysCount");
			
            _contestBoostersCount = _root.BfSearch<BitmapTextNode>("ContestBoostersCount");
            if(_contestBoostersCount == null) throw new ViewVerificationException("Can not find field _contestBoostersCount");
			
        }
		
    }
    
}
