/*
 * Wraps a loaded scene node as a view that exposes its OkBtn button and forwards that button's
 * clicks as the OkBtnClicked event. The constructor copies the root's bounding rectangle, adds the
 * root as a child, then looks the button up by name with BfSearch. It throws
 * ViewVerificationException if the button is absent, and Dispose removes the click handler.
 */
using System;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarItemsInboxDailyViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarItemsInboxDailyViewBase");


            protected Node _root;
        protected ButtonNode _okBtn;

        public Node SceneRoot => _root;
        public ButtonNode OkBtn => _okBtn;

        public event Action OkBtnClicked;


        #region Constructor

        /// <summary>
        /// If "OkBtn" is not found under root, InitializeComponent throws and the constructor does
        /// not complete, so a constructed view always has a non-null _okBtn.
        /// </summary>
        public WarItemsInboxDailyViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        

        #endregion Constructor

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
            _root = root;
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new Common.View.ViewVerificationException("Can not find field _okBtn");
            _okBtn.Clicked += OnOkBtnClicked;
        }


        protected virtual void OnOkBtnClicked() {
        Log.Info("OkBtnClicked");
        if (OkBtnClicked != null) {
            OkBtnClicked();
        }
    }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked ;
            base.Dispose(disposing);
        }
    }
}
