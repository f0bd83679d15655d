/*
 * Wraps a popup tree that has an OK button with a label and a close button. The constructor adds
 * the tree as a child, finds those nodes by name, and throws ViewVerificationException if any is
 * missing. Both clicks are logged and raised as public events, and Dispose unsubscribes from them.
 */
using Solrivex.Common.View;

using MetroLog;
using MetroLog.Targets;

using Pulse;
using Pulse.Actions;
using Pulse.Components;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Particles;
using Pulse.Scene;

using System;

namespace Solrivex.BaseViews.Popups
{
    public class NoSubscriptionRestoreViewBase : Node
    {
        protected Node                _root;
        protected ButtonNode          _okBtn;
        /// <summary>
        /// Found inside the OK button's subtree, not under the root directly.
        /// </summary>
        protected BitmapTextNode      _btnName;
        protected ButtonNode          _closeBtn;

        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        public NoSubscriptionRestoreViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The lookups must run in this order, because the label search starts from _okBtn.
        /// Handlers are attached only after every lookup has passed.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            
            _okBtn = _root.BfSearch<ButtonNode>( "OkBtn" );

            if(_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
        

            _btnName = _okBtn.BfSearch<BitmapTextNode>( "BtnName" );

            if(_btnName == null)
            {
                throw new ViewVerificationException("Can not find field _btnName");
            }
        

            _closeBtn = _root.BfSearch<ButtonNode>( "CloseBtn" );

            if(_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
        
            
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (OkBtnClicked != null)
            {
                OkBtnClicked();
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

        /// <summary>
        /// If construction stopped at an earlier lookup, some buttons are null here, and the checks
        /// skip them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }
            if(_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            base.Dispose(disposing);
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("NoSubscriptionRestoreViewBase");
    }
}
