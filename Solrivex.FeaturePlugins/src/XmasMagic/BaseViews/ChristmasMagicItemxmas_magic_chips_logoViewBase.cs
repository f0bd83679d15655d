/*
 * Wraps a scene subtree that has no named children. The constructor builds the base Node from the
 * root's Game and ContentManager, copies the root's bounds and adds the root as a child, which
 * SceneRoot then returns.
 */
using System;
using Solrivex.Common.View;
using Solrivex.Shared;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Text;
using Array = System.Array;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagicItemxmas_magic_chips_logoViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_logoViewBase");

        #region Fields
        protected Node _root;
        #endregion

        #region Accessors
        public Node SceneRoot { get { return _root; } }
        #endregion

        #region Constructors
        public ChristmasMagicItemxmas_magic_chips_logoViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion

        #region Methods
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
        /// Only records the root; with no lookups here, construction cannot fail with
        /// ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

        }
        #region Scene control methods

        #endregion
        #endregion
    }
}
