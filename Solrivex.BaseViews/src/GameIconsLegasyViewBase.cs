/*
 * Wraps a node tree and checks that it contains nodes named Game13Masked and Game13, throwing
 * ViewVerificationException if either is missing. It holds both as protected fields for subclasses
 * and attaches no event handlers.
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
    public class GameIconsLegasyViewBase : Node
    {
        #region Private/Internal/Protected fields

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<GameIconsLegasyViewBase>();

        protected Node _root;
        protected Node _game13Masked;
        protected Node _game13;

        #endregion

        #region Constructors

        /// <summary>
        /// Copies Game, ContentManager and BoundingRect from root and adds root as a child before
        /// the lookups.
        /// </summary>
        public GameIconsLegasyViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Both searches start at root. A failure on the first one leaves _game13 unset.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _game13Masked = _root.BfSearch<Node>("Game13Masked");
            if (_game13Masked == null)
            {
                throw new ViewVerificationException("Can not find field _game13Masked");
            }


            _game13 = _root.BfSearch<Node>("Game13");
            if (_game13 == null)
            {
                throw new ViewVerificationException("Can not find field _game13");
            }
        }

        #endregion
    }
}
