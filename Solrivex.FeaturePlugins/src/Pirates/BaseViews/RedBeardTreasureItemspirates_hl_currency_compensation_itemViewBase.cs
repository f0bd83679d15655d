using Solrivex.Common;
using Solrivex.Common.View;






using Pulse;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Storage;

using MetroLog;


using Pulse.Utils;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
    /// <summary>
    /// Class representing abstract view for RedBeardTreasureItemspirates_hl_currency_compensation_item.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_compensation_itemViewBase : Node {
        
		/// <summary>
		/// One logger shared by all instances of this view.
		/// </summary>
		private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_compensation_itemViewBase");
        
        #region Fields

        /// <summary>
        /// Group root
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// Amount
        /// </summary>
        protected BitmapTextNode _amount;

        #endregion

        /// <summary>
        /// Accessor for field _root
        /// </summary>
        public Node SceneRoot {
            get {
                return _root;
            }
        }

        /// <summary>
        /// Accessor for field _amount
        /// </summary>
        public BitmapTextNode Amount {
            get {
                return _amount;
            }
        }

        #region Events

        #endregion
        

        #region Construction and destruction

        /// <summary>
        /// Constructor.
        /// </summary>
        public RedBeardTreasureItemspirates_hl_currency_compensation_itemViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            // Bounds are copied once from the root, which is then attached as the only child.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Throws ViewVerificationException if the amount text is missing, after the root is
            // attached.
            InitializeComponent(root);
        }

        #endregion
        
        /// <summary>
        /// Invoked on the node when added to active nodes in flow (i.e. added under initialized parent).
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
			base.OnInitialize();
        }

        /// <summary>
        /// Invoked on the node when removed from active nodes in flow.
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Breadth-first search from the root; the first BitmapTextNode named "amount" is used. No
        /// buttons means no subscriptions to undo on dispose.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if ((_amount == null)) {
                throw (new ViewVerificationException("Can not find field _amount"));
            }
        }

        #region Sender actions
        #endregion


        #region Event handlers

        #endregion
    }
}
