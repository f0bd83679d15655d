/*
 * Wraps a node tree and requires a BitmapTextNode named BenefitText under its root, throwing
 * ViewVerificationException if it is absent. The found node is kept in a protected field for
 * subclasses, and no events are wired.
 */
#region

using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

#endregion

namespace Solrivex.BaseViews
{
    public class extraCoinsBenefitViewBase : Node
    {
        #region Private/Internal/Protected fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<extraCoinsBenefitViewBase>();

        protected Node _root;
        protected BitmapTextNode _benefitText;

        #endregion

        #region Constructors

        /// <summary>
        /// Adopts root's Game, ContentManager and BoundingRect, then adds root as a child before
        /// searching it.
        /// </summary>
        public extraCoinsBenefitViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// BenefitText is searched from root. A node with that name but another type also counts as
        /// missing here.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _benefitText = _root.BfSearch<BitmapTextNode>("BenefitText");
            if (_benefitText == null)
            {
                throw new ViewVerificationException("Can not find field _benefitText");
            }
        }

        #endregion
    }
}
