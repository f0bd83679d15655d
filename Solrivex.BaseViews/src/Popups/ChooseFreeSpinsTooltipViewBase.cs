namespace Solrivex.BaseViews.Popups
{
    using Solrivex.Common.View;
    using Pulse.Scene;

    /// <summary>
    /// Wraps a tooltip scene without looking up any named nodes, so this constructor never throws
    /// ViewVerificationException.
    /// </summary>
    public class ChooseFreeSpinsTooltipViewBase : Node
    {
       
        private readonly static global::MetroLog.ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChooseFreeSpinsTooltipViewBase");

        /// <summary>
        /// Initializes a new instance of the <see cref="ChooseFreeSpinsTooltipViewBase" /> class.
        /// </summary>
        /// <param name="root">The root scene node.</param>
        public ChooseFreeSpinsTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            // The root is kept as a child and also exposed through SceneRoot, so callers can reach
            // its nodes directly.
            this.AddChild(root);
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Deinitializes this instance.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        /// <param name="root">The root.</param>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        /// <summary>Gets scene node root. </summary>
        public Node SceneRoot 
        { 
            // Returns the same node that was added as this view's child, not a copy.
            get { return _root; } 
        }

        /// <summary>Field  root </summary>
        protected Node _root;
    }
}
