/*
 * Wraps a loaded scene subtree as a node, finds its OkBtn button and passes that button's Clicked
 * on to the public OkBtnClicked event. The lookup runs in the constructor, so a scene without a
 * ButtonNode named OkBtn makes construction throw ViewVerificationException. Dispose detaches the
 * handler again.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlItemsInboxDailyViewBase : Node
	{
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlItemsInboxDailyViewBase");
		protected Node _root;
		protected ButtonNode _okBtn;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public ButtonNode OkBtn
		{
			get { return _okBtn; }
		}


        public event Action OkBtnClicked;
        /// <summary>
        /// Takes the game and content manager from root and copies its BoundingRect, so the wrapper
        /// covers the same area as the scene it adopts.
        /// </summary>
        public HalloweenHlItemsInboxDailyViewBase(Node root) : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Node root)
		{
			_root = root;
			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _okBtn.Clicked += OnOkBtnClicked;

		}
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            // With no subscribers the click is only logged.
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }		

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

			if(_okBtn != null ) _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing);
        }		
	}
}
