/*
 * Holds a given root node as a child view, built on that root's Game and ContentManager with the
 * same BoundingRect. The root is kept in _root and exposed by SceneRoot. Apart from trace logging,
 * OnInitialize and OnDeinitialize leave all work to the base Node.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPiggyBankItemspiggy_bank_break_pp_tooltipViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankItemspiggy_bank_break_pp_tooltipViewBase", null);

        protected Node _root;
        
        public Node SceneRoot
        { 
            get { return _root; }
        }
        
        public PopupsPiggyBankItemspiggy_bank_break_pp_tooltipViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Only _root is assigned here, so no lookup can fail.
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

        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}
