/*
 * Treats the wrapped node itself as the clickable element. The root passed in must be a
 * ButtonNode, and its clicks are logged and re-raised as RootClicked. Dispose detaches that
 * handler before Node's disposal.
 */
namespace Solrivex.BaseViews
{
    using MetroLog;

    using Pulse;
    using Pulse.Scene;

    public partial class TreasureBoxForMaskViewBase : Node
    {
        /// <summary>
        /// Typed as ButtonNode, unlike the plain Node _root of the sibling views, because the root
        /// itself is the button.
        /// </summary>
        protected ButtonNode _root;
        public event System.Action RootClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TreasureBoxForMaskViewBase");

        public TreasureBoxForMaskViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// The cast throws InvalidCastException if root is not a ButtonNode, and it runs after
        /// AddChild, so the node is already a child when that happens.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = (ButtonNode)root;
            _root.Clicked += OnRootClicked;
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

        protected virtual void OnRootClicked()
        {
            Log.Info("RootClicked");

            if (this.RootClicked != null)
            {
                this.RootClicked();
            }
        }

        /// <summary>
        /// _root is null if the cast failed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (this._root != null)
            {
                this._root.Clicked -= this.OnRootClicked;
            }

            base.Dispose(disposing);
        }
    }
}
