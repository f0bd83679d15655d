/*
 * Wraps a node tree without looking up any named child. The constructor adopts the root's Game,
 * ContentManager and bounds and adds it as a child, and subclasses reach the tree only through
 * _root.
 */
#region

using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

#endregion

namespace Solrivex.BaseViews
{
    public class earlyAccessBenefitViewBase : Node
    {
        #region Private/Internal/Protected fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<earlyAccessBenefitViewBase>();

        protected Node _root;


        #endregion

        #region Constructors

        /// <summary>
        /// Root becomes this node's child and sets its size. No lookup can fail here, so
        /// construction does not throw ViewVerificationException.
        /// </summary>
        public earlyAccessBenefitViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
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

        #endregion

        #region Private/Internal/Protected methods

        /// <summary>
        /// Only stores root. There are no child lookups and no event subscriptions, so Dispose is
        /// not overridden.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }


        #endregion
    }
}
