/*
 * Wraps a given scene node as this view's child, taking on its bounding rectangle, and during
 * construction looks up a node named "AvatarFB" inside it, throwing if that node is absent.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Contests
{
    public class avatarViewBase : Node
    {
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("avatarViewBase");

        protected Node _root;
        protected Node _avatarFB;

        public avatarViewBase(Node root)
            :
            base(root.Game, root.ContentManager)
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
        /// Runs from the constructor, so a constructed view always has both fields set and
        /// subclasses can use them without null checks.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _avatarFB = _root.BfSearch<Node>("AvatarFB");
            if (_avatarFB == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException(@"Can not find field _avatarFB");
            }
        }
    }
}
