/*
 * Wraps a scene subtree around a single BitmapTextNode named "amount", which is exposed as Amount.
 * Construction adopts the root as a child with the same bounds and fails with
 * ViewVerificationException if that text node cannot be found.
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
    public class ChristmasMagicItemxmas_magic_chips_gWheels_itemViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_gWheels_itemViewBase");

        #region Fields
        protected Node _root;
        protected BitmapTextNode _amount;
        #endregion

        #region Accessors
        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Amount { get { return _amount; } }
        #endregion

        #region Constructors
        /// <summary>
        /// A null root fails on root.Game before anything else runs; a root without an "amount"
        /// text node fails inside InitializeComponent.
        /// </summary>
        public ChristmasMagicItemxmas_magic_chips_gWheels_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Node root)
        {
            _root = root;

            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
        }
        #region Scene control methods

        #endregion
        #endregion
    }
}
