/*
 * Presents a loaded scene subtree as an inbox popup with close, info and OK buttons, and forwards
 * each button's Clicked to a public parameterless event. The constructor copies the root's bounds,
 * adds the root as a child and calls InitializeComponent. That method finds all three buttons from
 * the root, throws ViewVerificationException at the first missing one, and then subscribes the
 * handlers. The OK button node is also exposed directly, and Dispose removes the three
 * subscriptions.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class InAppInboxViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("InAppInboxViewBase");

        /// <summary>
        /// _root field of type Pulse.Scene.Node
        /// </summary>

        protected Node _root;

        /// <summary>
        /// _closeBtn field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _closeBtn;
        
        /// <summary>
        /// _infoButton field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _infoButton;
        
        /// <summary>
        /// _okButton field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _okButton;
        
        /// <summary>
        /// Gives callers the OK button node itself, not just its click event. It is non-null on any
        /// constructed instance, because construction throws if the node is missing.
        /// </summary>
        public ButtonNode OkButton
        {
            get { return _okButton; }
        }

        public event Action CloseBtnClicked;
        public event Action InfoButtonClicked;
        public event Action OkButtonClicked;

        /// <summary>
        /// root must be non-null, because its Game and ContentManager are passed to the base
        /// constructor.
        /// </summary>
        public InAppInboxViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// All three buttons are searched for from the root, so none depends on another being found
        /// first. If any lookup fails, no handler is attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _infoButton = _root.BfSearch<ButtonNode>("InfoButton");
            if (_infoButton == null)
            {
                throw new ViewVerificationException("Can not find field _infoButton");
            }
            _okButton = _root.BfSearch<ButtonNode>("OkButton");
            if (_okButton == null)
            {
                throw new ViewVerificationException("Can not find field _okButton");
            }
            _closeBtn.Clicked += OnCloseBtnClicked;
            _infoButton.Clicked += OnInfoButtonClicked;
            _okButton.Clicked += OnOkButtonClicked;
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnInfoButtonClicked()
        {
            Log.Info("InfoButtonClicked");
            
            if (InfoButtonClicked != null)
            {
                InfoButtonClicked();
            }
        }

        /// <summary>
        /// The event is raised only when it has a subscriber; otherwise the click is just logged.
        /// </summary>
        protected virtual void OnOkButtonClicked()
        {
            Log.Info("OkButtonClicked");
            
            if (OkButtonClicked != null)
            {
                OkButtonClicked();
            }
        }
        
        /// <summary>
        /// Guarded unsubscribes skip buttons that were never assigned, and this happens before
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (_infoButton != null)
            {
                _infoButton.Clicked -= OnInfoButtonClicked;
            }
            if (_okButton != null)
            {
                _okButton.Clicked -= OnOkButtonClicked;
            }
            
            base.Dispose(disposing);
        }
    }
}
