#region Using Directives


using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

#endregion // Using

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    /// <summary>
    /// View base for the new-round pop-up. It needs only an "okBtn" button somewhere under the
    /// layout root.
    /// </summary>
    public class WarPopupsPopupNewRoundViewBase : Node
    {
        /// <summary>
        /// Logger instance used for logging the view events
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarPopupsPopupNewRoundViewBase");

        /// <summary>
        /// Named node accessors for the view
        /// </summary>
        protected Node _root;
        protected ButtonNode _okBtn;

        /// <summary>
        /// Named node accessors for the view
        /// </summary>
        public Node SceneRoot { get { return _root; }}
        public ButtonNode OkBtn { get { return _okBtn; }}

        /// <summary>
        /// Event handlers for widget and other named nodes
        /// </summary>
        public event Action okBtnClicked;

        /// <summary>
        /// This method initializes the view and binds event handlers to the view/model events based on the names (auto-binding)
        /// </summary>
        /// <param name="root">The root node for this view parsed from its layout file</param>
        public WarPopupsPopupNewRoundViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied from the layout root so this wrapper has the layout's size.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // This runs after AddChild. If "okBtn" is missing, the constructor throws
            // ViewVerificationException.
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
        /// Nodes and events setup
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            _okBtn = _root.BfSearch<ButtonNode>("okBtn");
            if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            _okBtn.Clicked += OnokBtnClicked;
        }

        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            // Nothing but a log entry happens when no one subscribes.
            if(okBtnClicked != null)
                okBtnClicked();
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null check covers disposal after construction failed before the button was
            // found.
            if(_okBtn != null)_okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }
    }
}
