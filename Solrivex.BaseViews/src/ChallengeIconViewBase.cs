/*
 * Wraps a loaded scene node as a challenge icon view, taking the root's game, content manager and
 * bounds and adding the root as a child. No named nodes are looked up, so no lookup can fail
 * during construction.
 */
namespace Solrivex.BaseViews
{
    using MetroLog;
    using Pulse;
    using Pulse.Scene;
    public class ChallengeIconViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChallengeIconViewBase");
        protected Node _root;
        public ChallengeIconViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            ChallengeIconViewBase.Log.Trace("Constructor", null);
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            ChallengeIconViewBase.Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            ChallengeIconViewBase.Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Stores the root only; there are no named children to resolve.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
        }
    }
}
