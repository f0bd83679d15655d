/*
 * Hosts a popup layout and locates its BonusCoinsPercent text node for subclasses to fill. It has
 * no buttons or events, so nothing needs detaching on dispose.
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
    public class FreeCoinsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FreeCoinsViewBase");

        protected Node _root;
        protected BitmapTextNode _bonusCoinsPercent;

        #region Node override

        public FreeCoinsViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the layout's bounds and then attaches it before the lookup runs.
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
        /// If BonusCoinsPercent is absent under root, ViewVerificationException is thrown and
        /// construction fails.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _bonusCoinsPercent = _root.BfSearch<BitmapTextNode>("BonusCoinsPercent");
            if (_bonusCoinsPercent == null)
            {
                throw new ViewVerificationException("Can not find field _bonusCoinsPercent");
            }
        }
        #endregion
    }
}
