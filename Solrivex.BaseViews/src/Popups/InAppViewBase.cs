/*
 * Turns a loaded scene subtree into a popup with a don't-show button, a close button, a generic
 * button and a container node. Each button's Clicked is re-raised as a public parameterless event.
 * The constructor copies the root's bounds, adds the root as a child and runs InitializeComponent.
 * That method resolves all four nodes from the root and throws ViewVerificationException at the
 * first missing one. Only then are the three click handlers attached, and Dispose removes them.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class InAppViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("InAppViewBase");

        /// <summary>
        /// _root field of type Pulse.Scene.Node
        /// </summary>
        protected Node _root;

        /// <summary>
        /// _dontShowInAppBtn field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _dontShowInAppBtn;
        
        /// <summary>
        /// _closeBtn field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _closeBtn;
        
        /// <summary>
        /// _button field of type Pulse.Scene.ButtonNode
        /// </summary>
        protected ButtonNode _button;
        
        /// <summary>
        /// _container field of type Pulse.Scene.Node
        /// </summary>
        protected Node _container;
        
        public event Action DontShowInAppBtnClicked;
        public event Action CloseBtnClicked;
        public event Action ButtonClicked;

        /// <summary>
        /// A null root fails at once, because its Game and ContentManager are read for the base
        /// call.
        /// </summary>
        public InAppViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Container is required like the buttons but gets no handler; it is only kept in the
        /// protected _container field. Handlers are attached after the last check, so a failed
        /// lookup leaves none subscribed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _dontShowInAppBtn = _root.BfSearch<ButtonNode>("DontShowInAppBtn");
            if (_dontShowInAppBtn == null)
            {
                throw new ViewVerificationException("Can not find field _dontShowInAppBtn");
            }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _button = _root.BfSearch<ButtonNode>("Button");
            if (_button == null)
            {
                throw new ViewVerificationException("Can not find field _button");
            }
            _container = _root.BfSearch<Node>("Container");
            if (_container == null)
            {
                throw new ViewVerificationException("Can not find field _container");
            }
            _dontShowInAppBtn.Clicked += OnDontShowInAppBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _button.Clicked += OnButtonClicked;
        }

        /// <summary>
        /// An override that skips this base method also skips the log entry and
        /// DontShowInAppBtnClicked.
        /// </summary>
        protected virtual void OnDontShowInAppBtnClicked()
        {
            Log.Info("DontShowInAppBtnClicked");
            
            if (DontShowInAppBtnClicked != null)
            {
                DontShowInAppBtnClicked();
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnButtonClicked()
        {
            Log.Info("ButtonClicked");
            
            if (ButtonClicked != null)
            {
                ButtonClicked();
            }
        }
        
        /// <summary>
        /// Each of the three handlers is removed only if its field was assigned, before
        /// base.Dispose. _container holds no subscription and needs no step here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            
            if (_dontShowInAppBtn != null)
            {
                _dontShowInAppBtn.Clicked -= OnDontShowInAppBtnClicked;
            }
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (_button != null)
            {
                _button.Clicked -= OnButtonClicked;
            }
            
            base.Dispose(disposing);
        }
    }
}
