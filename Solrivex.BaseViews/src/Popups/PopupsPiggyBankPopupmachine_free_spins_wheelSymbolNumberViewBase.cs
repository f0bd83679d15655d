/*
 * Adopts a scene subtree and exposes one BitmapTextNode named value, found during construction. If
 * value is missing, the constructor throws ViewVerificationException after root has already been
 * attached. The lifecycle overrides only log and defer to Node.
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
    public class PopupsPiggyBankPopupmachine_free_spins_wheelSymbolNumberViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PopupsPiggyBankPopupmachine_free_spins_wheelSymbolNumberViewBase));

        protected Node _root;
        protected BitmapTextNode _value;


        public Node SceneRoot => _root;
        public BitmapTextNode Value => _value;

        public PopupsPiggyBankPopupmachine_free_spins_wheelSymbolNumberViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// BfSearch looks under the whole root here, and the ?? throw turns a missing node into a
        /// construction failure instead of a null field.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _value = _root.BfSearch<BitmapTextNode>("value") ?? throw new ViewVerificationException("Can not find field _value");
        }

    }
}
