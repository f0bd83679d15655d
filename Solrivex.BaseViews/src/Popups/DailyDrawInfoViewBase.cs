/*
 * Wraps a prebuilt popup layout node and turns a click on its CloseBtn node into the public
 * CloseBtnClicked event. The constructor gives this node the layout's bounds, attaches the layout
 * as a child, then finds and subscribes to the button. A click passes through the virtual
 * OnCloseBtnClicked before reaching subscribers, and Dispose detaches that handler.
 */
using System;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class DailyDrawInfoViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DailyDrawInfoViewBase");

        protected Node _root;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Occurs when close_btn in component’s mockup was clicked.
        /// </summary>
        public event Action CloseBtnClicked;   

        #region Node override

        public DailyDrawInfoViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the same bounds as the layout it hosts.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last, after the layout is attached. If CloseBtn is missing, the constructor
            // throws ViewVerificationException and no view is produced.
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
        /// BfSearch returns null when it finds no node of that name and type under root, so the
        /// result is checked and turned into an exception naming the field.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Occurs when close_btn in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            // A subclass that overrides this and skips base never raises CloseBtnClicked.
            Log.Info("CloseBtnClicked");

            // Raise CloseBtnClicked event
            if (CloseBtnClicked != null)
            {
                // Reached only with at least one subscriber, since invoking an event with none
                // would throw NullReferenceException.
                CloseBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null)
            {
                // Detaching stops the button from calling back into this view. The guard skips a
                // field that was never assigned.
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }     
        
        #endregion
    }
}
