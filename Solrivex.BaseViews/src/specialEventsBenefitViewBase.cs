/*
 * Wraps a prebuilt scene subtree without adding behaviour. The constructor copies the root's
 * bounding rectangle, attaches the root as a child and keeps it in _root. The initialize and
 * deinitialize hooks only log before deferring to the base Node, and the class resolves no named
 * nodes and exposes no events or state-machine methods.
 */
using Solrivex.Common.View;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public class specialEventsBenefitViewBase : Node
    {
        protected Node _root;


        #region Commands
        #endregion

        #region Events
        #endregion

        public specialEventsBenefitViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace(@"Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(@"OnInitialize");

            base.OnInitialize();
        }



        protected override void OnDeinitialize()
        {
            Log.Trace(@"OnDeinitialize");

            base.OnDeinitialize();
        }


        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("specialEventsBenefitViewBase");
    }
}
