/*
 * Wraps a scene root node as a view with no named children to look up. The constructor copies the
 * root's bounds, adds the root as a child and stores it as SceneRoot. It sends no state machine
 * events.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsToastsFontsViewBase : Node
    {
    
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsToastsFontsViewBase));
    
        protected Node _root;
    
        public Node SceneRoot { get { return _root; } }
    
        public PopupsToastsFontsViewBase(Node root): base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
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
        /// Nothing is searched or validated here, so SceneRoot is whatever root was passed in.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    
    
    }
}
