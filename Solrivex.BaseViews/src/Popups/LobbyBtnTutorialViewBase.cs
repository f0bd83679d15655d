/*
 * Holds a loaded node tree as a popup with no buttons or events. Construction copies the root's
 * bounding rectangle, attaches the root as a child and stores it in _root. The lifecycle overrides
 * only trace before deferring to the base class.
 */
using MetroLog;
using Pulse.Graphics;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.BaseViews.Popups
{
    public class LobbyBtnTutorialViewBase : Node
    {
        #region Static Fields

        protected static readonly ILogger Log;

        #endregion

        protected Node _root;

        public LobbyBtnTutorialViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// This only records root; unlike the button views, it looks up no named node, so any tree
        /// is accepted.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }

        #region Protected Methods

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

        #endregion

        #region Static Constructors

        static LobbyBtnTutorialViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyBtnTutorialViewBase");
        }

        #endregion

    }
}
