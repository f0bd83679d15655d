/*
 * Wraps a scene subtree that holds one text node. The constructor copies the root's bounds, adds
 * the root as a child and looks up the BitmapTextNode named "amount", throwing
 * ViewVerificationException if it is absent. Callers reach that node through Amount; the class
 * defines no events and no state-machine methods.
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
    public class ChristmasMagicItemxmas_magic_chips_compensation_itemViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_compensation_itemViewBase");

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
        /// root must be non-null, since its Game and ContentManager feed the base constructor; once
        /// the constructor returns, Amount is never null.
        /// </summary>
        public ChristmasMagicItemxmas_magic_chips_compensation_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
