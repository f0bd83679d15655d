/*
 * Turns a prebuilt scene subtree into a clickable view. The root itself must be a ButtonNode: its
 * Clicked event is routed through OnRootClicked to the public RootClicked event, and Dispose
 * detaches that handler.
 */
using Solrivex.Common.View;
using System;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    public class TreasureBoxViewBase : Node
    {
        protected ButtonNode _root;

        #region Commands
        #endregion

        #region Events
        public event Action RootClicked;
        #endregion

        public TreasureBoxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace(@"Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace(@"OnInitialize");

            base.OnInitialize();
        }



        protected override void OnDeinitialize()
        {
            Log.Trace(@"OnDeinitialize");

            base.OnDeinitialize();
        }


        /// <summary>
        /// The cast throws InvalidCastException when root is not a ButtonNode. By then, the
        /// constructor has already added root as a child.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = (ButtonNode)root;
            _root.Clicked += OnRootClicked;
        }

        /// <summary>
        /// Logs each click, then raises RootClicked only if it has a subscriber; an override that
        /// skips this base call stops the event.
        /// </summary>
        protected virtual void OnRootClicked()
        {
            Log.Info(@"RootClicked");
            if (RootClicked != null)
            {
                RootClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace(@"Dispose");
            if (_root != null)
            {
                _root.Clicked -= OnRootClicked;
            }

            base.Dispose(disposing);
        }

        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("TreasureBoxViewBase");
    }
}
