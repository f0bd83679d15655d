/*
 * Wraps a ready-built scene node in a view: the constructor takes the Game and ContentManager from
 * that root, copies its BoundingRect and adds it as a child. It also stores it in _root, which
 * SceneRoot returns. No inner nodes are looked up here, and the two lifecycle overrides only log a
 * trace before calling the base.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPiggyBankItemspiggy_bank_break_level_popupViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankItemspiggy_bank_break_level_popupViewBase", null);

        protected Node _root;
        
        public Node SceneRoot
        { 
            get { return _root; }
        }
        
        public PopupsPiggyBankItemspiggy_bank_break_level_popupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Bounds are copied before AddChild, so the wrapper has the root's size as soon as it
            // holds it.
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

        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }
}
