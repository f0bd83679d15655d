/*
 * Wraps a scene and caches its BoosterDuration text node, which is exposed read-only along with
 * the root through SceneRoot; construction throws ViewVerificationException if the node is not
 * found.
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
    public class ContestBoosterTooltipSubscribeViewBase : Node
    {
        
        #region Logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ContestBoosterTooltipSubscribeViewBase");
        #endregion
        
        /// <summary>
        /// Root node.
        /// </summary>
        protected Node _root;
		
        /// <summary>
        /// _boosterDuration node - cached value.
        /// </summary>
        protected BitmapTextNode _boosterDuration;
		/// <summary>
		/// Returns the adopted root, which InitializeComponent sets during construction.
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}
		/// <summary>
		/// Non-null once the constructor returns, since a missing node makes it throw.
		/// </summary>
		public BitmapTextNode BoosterDuration 
		{
			get { return _boosterDuration; }
		}
		
		
        public ContestBoosterTooltipSubscribeViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
			
			
            // The wrapper takes root's bounds so it matches the scene's area.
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
			
            _boosterDuration = _root.BfSearch<BitmapTextNode>("BoosterDuration");
            if(_boosterDuration == null) throw new ViewVerificationException("Can not find field _boosterDuration");
			
        }
		
    }
    
}
