/*
 * Creates a Node around a prepared root node: the wrapper takes the root's bounding rectangle,
 * holds the root as its child and in _root, and traces each step of construction, initialization
 * and deinitialization.
 */
namespace Solrivex.BaseViews.Popups
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Graphics;
    using Pulse.Scene;
    
    public partial class ToastsFontsViewBase : Node
    {
        private static readonly ILogger Log;

        protected Node _root;

        /// <summary>
        /// A null root fails here with a NullReferenceException, since the base call reads its Game
        /// and ContentManager.
        /// </summary>
        public ToastsFontsViewBase(Node root) : base(root.Game, root.ContentManager)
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

        static ToastsFontsViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("ToastsFontsViewBase");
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
