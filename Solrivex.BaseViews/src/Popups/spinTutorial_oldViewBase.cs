/*
 * Adopts a prepared root node as a child of a new Node with the same bounding rectangle and keeps
 * it in _root; lifecycle overrides trace the call and pass it to the base class, and no child
 * controls are wired.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Graphics;
    using Pulse.Scene;
    
    public partial class spinTutorial_oldViewBase : Node
    {
        private static readonly ILogger Log;

        protected Node _root;

        public spinTutorial_oldViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Stores the root reference only; there are no named children to verify.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        static spinTutorial_oldViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("spinTutorial_oldViewBase");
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
    }
}
