/*
 * Wraps a root button node as a popup view and forwards its clicks. The constructor copies the
 * root's game, content manager and bounds, adopts the root as a child and then subscribes
 * OnRootClicked to its Clicked event. Dispose unhooks that handler before base disposal.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;


namespace Solrivex.BaseViews.Popups
{
    public class PopupspageIndicatorViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupspageIndicatorViewBase");

        protected ButtonNode _root;

        #region Events
        
        private Action RootClicked;
        #endregion
        
        /// <summary>
        /// The root must be a ButtonNode, or the cast in InitializeComponent throws
        /// InvalidCastException. No named children are looked up, so this view never throws
        /// ViewVerificationException.
        /// </summary>
        public PopupspageIndicatorViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;
            
            AddChild(root);

            InitializeComponent(root);
        }

        #region Lifecycle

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
            _root = (ButtonNode)root;

            _root.Clicked += OnRootClicked;
        }

        #endregion

        #region Event Handlers
    
        /// <summary>
        /// Logs, then invokes RootClicked when it holds a handler. Overrides must call the base to
        /// keep raising it.
        /// </summary>
        protected virtual void OnRootClicked()
        {
            Log.Info("RootClicked");
            
            RootClicked?.Invoke();
        }
        #endregion
    
        #region IDisposable implementation
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
    
            // _root stays null when the cast in InitializeComponent fails, so in that case this
            // check skips the unsubscribe.
            if (_root != null)
            {
                // Removing the handler means later Clicked events on the button no longer reach
                // OnRootClicked.
                _root.Clicked -= OnRootClicked;
            }
    
            base.Dispose(disposing);
        }
        #endregion
    }
}
