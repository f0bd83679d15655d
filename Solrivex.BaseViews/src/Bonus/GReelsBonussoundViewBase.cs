/*
 * Hosts a given scene node as this node's child, taking its bounds, and at construction finds its
 * "MainSound" node via BfSearch, keeping both in protected fields for subclasses.
 */
using MetroLog;
using System.Diagnostics;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Bonus
{
    public class GReelsBonussoundViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GReelsBonussoundViewBase");

        protected Node _root;
        protected Node _mainSound;

        public GReelsBonussoundViewBase(Node root)
            : base (root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;

            AddChild(root);

            // Called from the constructor, so a missing MainSound node stops construction with
            // ViewVerificationException and leaves no half-built view.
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

        void InitializeComponent(Node root)
        {
            _root = root;

            _mainSound = _root.BfSearch<Node>("MainSound");

            if (_mainSound == null)
            {
                throw new ViewVerificationException("Can not find field _mainSound");
            }
        }
    }
}
