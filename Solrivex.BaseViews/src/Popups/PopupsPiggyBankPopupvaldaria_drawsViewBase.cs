/*
 * Adopts a scene subtree and exposes the BitmapTextNode named draws found in it. If draws is
 * missing, construction throws ViewVerificationException after root has been attached. The
 * lifecycle overrides add only trace logging.
 */
using Pulse;
using Pulse.Content;
using Pulse.Components;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Utils;
using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsPiggyBankPopupvaldaria_drawsViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsPiggyBankPopupvaldaria_drawsViewBase));

        protected Node _root;
        protected BitmapTextNode _draws;


        public Node SceneRoot => _root;
        public BitmapTextNode Draws => _draws;

        public PopupsPiggyBankPopupvaldaria_drawsViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// draws may sit anywhere below root. A lookup that returns null is turned into an
        /// exception, so a constructed instance never holds a null _draws.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _draws = _root.BfSearch<BitmapTextNode>("draws") ?? throw new ViewVerificationException("Can not find field _draws");
        }

    }
}
