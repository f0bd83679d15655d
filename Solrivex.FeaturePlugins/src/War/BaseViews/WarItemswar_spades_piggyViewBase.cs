/*
 * Wraps a scene subtree that must contain a bitmap text node named amount, exposed through Amount.
 * During construction the root's game, content manager and bounds are adopted and the root is
 * added as a child. amount is then looked up, and ViewVerificationException is thrown if it cannot
 * be found. No events, state-machine helpers or disposal overrides are present.
 */
using Solrivex.Shared.Utils;
using Solrivex.BaseViews;
using Solrivex.Common;
using Solrivex.Common.View;
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Facebook;
using Newtonsoft.Json.Linq;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarItemswar_spades_piggyViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarItemswar_spades_piggyViewBase");
        #region Declarations & Properties

        protected Node _root = null;
        /// <summary>
        /// Set only by InitializeComponent; a failed lookup throws, so it is not left null after a
        /// completed construction.
        /// </summary>
        protected BitmapTextNode _amount = null;

        public Node SceneRoot {
            get { return _root; }
        }

        public BitmapTextNode Amount {
            get { return _amount;}
        }

        #endregion
        #region Constructors & Disposer

        public WarItemswar_spades_piggyViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            AddChild(root);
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
        #region Component Methods

        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
        }

        #endregion
    }
}
