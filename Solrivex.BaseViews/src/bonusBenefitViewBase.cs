/*
 * Wraps a given node in a new view node built from the same game and content manager, copies its
 * bounding rectangle and keeps it in _root for subclasses. It looks up no named descendants and
 * sends no events, and its initialize and deinitialize overrides only trace before deferring to
 * the base node.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public class bonusBenefitViewBase : Pulse.Scene.Node
    {
        #region Fields
        protected Node _root;
        #endregion
        #region Events

        #endregion
        #region Logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("bonusBenefitViewBase");
        #endregion
        #region Ruid methods
        public bonusBenefitViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        } /* Base constructor */

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
            
        } /* OnInitialize */

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
            
        } /* OnDeinitialize */

        #endregion
        #region Ruid functions
        /// <summary>
        /// Only stores root, with no lookup, so this step cannot throw.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
        #endregion
    }
}
