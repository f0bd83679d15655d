/*
 * Wraps a loaded scene subtree as an information popup. The constructor adopts the root, finds a
 * feature-name node and close and OK buttons by name, and forwards each button's click to a public
 * event. Dispose removes both handlers.
 */
using System;

using Solrivex.Common.View;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.BaseViews
{
    public class infoPopupViewBase : Node
    {
        protected Node _root;
        protected Node _featureName;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
    
        /// <summary>
        /// Copies root's bounds and adds it as a child before the lookups. A missing FeatureName,
        /// CloseBtn or OkBtn throws ViewVerificationException, and then no handler is attached.
        /// </summary>
        public infoPopupViewBase(Node root) :
            base(root.Game, root.ContentManager)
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
            _featureName = _root.BfSearch<Node>("FeatureName");
            if (_featureName == null)
            {
                throw new ViewVerificationException("Can not find field _featureName");
            }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
    
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }
    
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // Skips the call when there is no subscriber. A subclass can override this handler to
            // change the forwarding.
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
    
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
    
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks skip any button whose field was never set.
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }
            base.Dispose(disposing);
        }
        private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("infoPopupViewBase");
    }
}
