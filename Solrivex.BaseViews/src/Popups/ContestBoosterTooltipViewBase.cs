/*
 * Wraps a scene and caches its ContestBoostersCount text node for subclasses, exposing the root
 * read-only through SceneRoot; if the node is missing, the constructor throws
 * ViewVerificationException.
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
    public class ContestBoosterTooltipViewBase : Node
    {
        
        #region Logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContestBoosterTooltipViewBase");
        #endregion
        
        /// <summary>
        /// Root node.
        /// </summary>
        protected Node _root;
		
        /// <summary>
        /// _contestBoostersCount node - cached value.
        /// </summary>
        protected BitmapTextNode _contestBoostersCount;
		/// <summary>
		/// Returns the root stored by InitializeComponent during construction.
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}
		
		
        public ContestBoosterTooltipViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
			
			
            // Bounds are copied from root so the wrapper and its scene share one rectangle.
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
				
        

        private void InitializeComponent(Node root) {

            _root = root;
			
            _contestBoostersCount = _root.BfSearch<BitmapTextNode>("ContestBoostersCount");
            if(_contestBoostersCount == null) throw new ViewVerificationException("Can not find field _contestBoostersCount");
			
        }
		
    }
    
}
