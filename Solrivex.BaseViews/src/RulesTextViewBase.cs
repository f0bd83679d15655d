namespace Solrivex.BaseViews
{
    using MetroLog;

    using Pulse.Scene;

    /// <summary>
    /// View for 'RulesText' screen.
    /// </summary>
    public class RulesTextViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance of this view; only construction and lifecycle steps
        /// are traced.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RulesTextViewBase");

        /// <summary>
        /// Root node.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// 'TopText_4' node.
        /// </summary>
        protected MultilineBitmapTextNode _topText_4;

        /// <summary>
        /// 'TopText_0' node.
        /// </summary>
        protected MultilineBitmapTextNode _topText_0;

        /// <summary>
        /// 'TopText_3' node.
        /// </summary>
        protected MultilineBitmapTextNode _topText_3;

        /// <summary>
        /// 'TopText_2' node.
        /// </summary>
        protected MultilineBitmapTextNode _topText_2;

        /// <summary>
        /// 'TopText_1' node.
        /// </summary>
        protected MultilineBitmapTextNode _topText_1;

        /// <summary>
        /// Initializes a new instance of the <see cref="RulesTextViewBase" /> class.
        /// </summary>
        /// <param name="root">The root node.</param>
        public RulesTextViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // The root becomes a child of this view, so the lookups below search a tree this view
            // owns.
            AddChild(root);
            // All five text nodes must exist; the first one missing throws, and this view hooks no
            // events.
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Called when the node is initialized.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Called when the node is deinitialized.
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
            this._root = root;
            this._topText_4 = this._root.BfSearch<MultilineBitmapTextNode>("TopText_4");
            if (this._topText_4 == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _topText_4");
            }

            this._topText_0 = this._root.BfSearch<MultilineBitmapTextNode>("TopText_0");
            if (this._topText_0 == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _topText_0");
            }

            this._topText_3 = this._root.BfSearch<MultilineBitmapTextNode>("TopText_3");
            if (this._topText_3 == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _topText_3");
            }

            this._topText_2 = this._root.BfSearch<MultilineBitmapTextNode>("TopText_2");
            if (this._topText_2 == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _topText_2");
            }

            this._topText_1 = this._root.BfSearch<MultilineBitmapTextNode>("TopText_1");
            if (this._topText_1 == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _topText_1");
            }
        }
    }
}
