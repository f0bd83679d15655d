/*
 * Adopts a ready-made root node: the new Node copies the root's bounding rectangle, adds the root
 * as its child and keeps a reference in _root for subclasses; lifecycle overrides only trace and
 * defer to the base.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Graphics;
    using Pulse.Scene;
    
    public partial class SliderComponent2ViewBase : Node
    {
        private static readonly ILogger Log;

        protected Node _root;

        public SliderComponent2ViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        static SliderComponent2ViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("SliderComponent2ViewBase");
        }

        /// <summary>
        /// Only traces, then leaves initialization to the base Node.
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
    }
}
