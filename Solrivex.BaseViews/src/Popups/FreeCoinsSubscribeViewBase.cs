/*
 * Hosts a popup layout and locates two text nodes, DaysCount and BonusCoinsPercent, for subclasses
 * to fill. It has no buttons, events or Dispose override, because it subscribes to nothing.
 */
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class FreeCoinsSubscribeViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FreeCoinsSubscribeViewBase");

        protected Node _root;
        protected BitmapTextNode _daysCount;
        protected BitmapTextNode _bonusCoinsPercent;

        #region Node override

        public FreeCoinsSubscribeViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the layout's bounds, attaches the layout, then runs the lookups.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        #endregion

        #region Node override
        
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
        /// Either name missing under root throws ViewVerificationException from the constructor.
        /// DaysCount is checked first.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _daysCount = _root.BfSearch<BitmapTextNode>("DaysCount");
            if (_daysCount == null)
            {
                throw new ViewVerificationException("Can not find field _daysCount");
            }

            _bonusCoinsPercent = _root.BfSearch<BitmapTextNode>("BonusCoinsPercent");
            if (_bonusCoinsPercent == null)
            {
                throw new ViewVerificationException("Can not find field _bonusCoinsPercent");
            }
        }
        #endregion
    }
}
