/*
 * Wraps a loaded scene node as the level-up map welcome view. The constructor adopts the root,
 * finds "itemBtn" and "Modes" under it, and forwards the button's clicks to itemBtnClicked.
 * Dispose removes the click handler before base disposal.
 */
using System;
using Solrivex.Features;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
using Pulse;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
    public class LevelUpMapWelcomeViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapWelcomeViewBase");
        
        protected Node _root;
        protected ButtonNode _itemBtn;
        protected Node _modes;

        public Node SceneRoot { get { return _root; } }
        public ButtonNode ItemBtn { get { return _itemBtn; } }
        public Node Modes { get { return _modes; } }
        
        public LevelUpMapWelcomeViewBase( Node root ) : base( root.Game, root.ContentManager )
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
            AddChild( root );
            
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
        /// Both lookups start from the root and each throws ViewVerificationException when its name
        /// is missing; Clicked is hooked only after both succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _itemBtn = _root.BfSearch<ButtonNode>( "itemBtn" );
            if (_itemBtn == null) throw new ViewVerificationException("Can not find field _itemBtn");
            _modes = _root.BfSearch<Node>( "Modes" );
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _itemBtn.Clicked += new Action(OnitemBtnClicked);
        }

        public event Action itemBtnClicked;
        /// <summary>
        /// Skips raising itemBtnClicked when it has no subscribers; an override that does not call
        /// base suppresses the event.
        /// </summary>
        protected virtual void OnitemBtnClicked()
        {
            Log.Info("itemBtnClicked");
            if (itemBtnClicked != null)
            {
                itemBtnClicked();
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // This removes the handler added in InitializeComponent, because a new Action with the
            // same target and method compares equal to it.
            if(_itemBtn != null) _itemBtn.Clicked -= new Action(OnitemBtnClicked);
            base.Dispose(disposing);
        }
    }
}
