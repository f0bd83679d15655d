/*
 * Wraps a scene node as a view that exposes one bitmap text node, amount. The constructor copies
 * the root's bounds, adds the root as a child and finds the amount node with BfSearch, throwing
 * ViewVerificationException if it is absent. There are no events and no state-machine helpers.
 */
using System.Diagnostics;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Input;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_dice_compensation_itemViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _amount;

        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public BitmapTextNode Amount
        {
            get
            {
                return _amount;
            }
        }

        /// <summary>
        /// AmountName matches the string searched for, but the lookup uses its own copy, so
        /// changing this field does not change the lookup.
        /// </summary>
        public readonly string SceneRootName = "Root";
        public readonly string AmountName = "amount";

        public DiceItemsice_dice_dice_compensation_itemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");            
            
            // The root is added before the lookup, so if the lookup throws, the root is already a
            // child.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
            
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
        
        /// <summary>
        /// BfSearch runs from _root for a BitmapTextNode named "amount". A null result throws,
        /// leaving _amount unset.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
                        
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if(_amount == null)
            {
                throw new ViewVerificationException("Can not find field _amount");
            }
            
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_dice_compensation_itemViewBase");
    }
}
