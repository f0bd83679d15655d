/*
 * Wraps a popup scene subtree in a node and finds one text node named "count", which is exposed
 * read-only as Count. The constructor copies the root's bounds and attaches the root as a child
 * before the lookup. If "count" is missing, the constructor throws ViewVerificationException.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Renderers;
using Pulse.Scene;
namespace Solrivex.BaseViews.Popups
{
    public class PopupsCompensationcontest_boosterViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsCompensationcontest_boosterViewBase>();
        /// <summary>
        /// Корневой элемент сцены
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Корневой элемент сцены
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        protected BitmapTextNode       _count;
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        public    BitmapTextNode       Count
        {
            get { return _count; }
        }

        public PopupsCompensationcontest_boosterViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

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

        /// <summary>
        /// Searches from the root for the lowercase name "count", while the field and property use
        /// Count. The scene must use that exact spelling.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _count = _root.BfSearch<BitmapTextNode>("count");
            if (_count == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count");

        }
    }
}
