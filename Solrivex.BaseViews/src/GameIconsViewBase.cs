/*
 * Wraps an already-built node tree as a view. It copies the tree's bounds, adds it as a child,
 * then finds eleven game icon nodes by name and stores them in protected fields for subclasses.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System.Runtime.CompilerServices;

namespace Solrivex.BaseViews
{
    public class GameIconsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GameIconsViewBase", null);
        protected Node _root;
		protected Node _game37;
		protected Node _game902;
		protected Node _game34;
		protected Node _game51;
		protected Node _game17;
		protected Node _game41;
		protected Node _game58_1x2;
		protected Node _game58;
		protected Node _game30;
		protected Node _game13;
		protected Node _game9;

        public GameIconsViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

            AddChild(root);

            // Runs in the constructor, so a missing icon node makes construction throw.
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
        /// Searches breadth-first by node name; the first name not found throws, and later fields
        /// stay unset.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _game37 = _root.BfSearch<Node>("Game37");
            if (_game37 == null)
            {
                throw new ViewVerificationException("Can not find field _game37");
            }
            _game902 = _root.BfSearch<Node>("Game902");
            if (_game902 == null)
            {
                throw new ViewVerificationException("Can not find field _game902");
            }
            _game34 = _root.BfSearch<Node>("Game34");
            if (_game34 == null)
            {
                throw new ViewVerificationException("Can not find field _game34");
            }
            _game51 = _root.BfSearch<Node>("Game51");
            if (_game51 == null)
            {
                throw new ViewVerificationException("Can not find field _game51");
            }
            _game17 = _root.BfSearch<Node>("Game17");
            if (_game17 == null)
            {
                throw new ViewVerificationException("Can not find field _game17");
            }
            _game41 = _root.BfSearch<Node>("Game41");
            if (_game41 == null)
            {
                throw new ViewVerificationException("Can not find field _game41");
            }
            _game58_1x2 = _root.BfSearch<Node>("Game58_1x2");
            if (_game58_1x2 == null)
            {
                throw new ViewVerificationException("Can not find field _game58_1x2");
            }
            _game58 = _root.BfSearch<Node>("Game58");
            if (_game58 == null)
            {
                throw new ViewVerificationException("Can not find field _game58");
            }
            _game30 = _root.BfSearch<Node>("Game30");
            if (_game30 == null)
            {
                throw new ViewVerificationException("Can not find field _game30");
            }
            _game13 = _root.BfSearch<Node>("Game13");
            if (_game13 == null)
            {
                throw new ViewVerificationException("Can not find field _game13");
            }
            _game9 = _root.BfSearch<Node>("Game9");
            if (_game9 == null)
            {
                throw new ViewVerificationException("Can not find field _game9");
            }
        }
    }
}
