/*
 * Wraps a popup tree with Ask Support, OK and Close buttons plus the OK button's label. The
 * constructor copies the tree's bounds, adds it as a child, and resolves each node by name,
 * throwing ViewVerificationException if one is absent. Each button click is logged and raised as a
 * public event that callers subscribe to, and Dispose detaches all three handlers.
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
    public class PackageUnavailableViewBase : Node
    {
        protected Node                _root;
        /// <summary>
        /// Resolved from the root, like OkBtn and CloseBtn. Only the label is searched beneath
        /// another button.
        /// </summary>
        protected ButtonNode          _askSupportBtn;
        protected ButtonNode          _okBtn;
        protected BitmapTextNode      _btnName;
        protected ButtonNode          _closeBtn;

        public event Action AskSupportBtnClicked;
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        public PackageUnavailableViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The lookups run in this order, and the first missing name throws. If that happens,
        /// _btnName and _closeBtn can stay null, and no Clicked handler is attached.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            
            _askSupportBtn = _root.BfSearch<ButtonNode>( "AskSupportBtn" );

            if(_askSupportBtn == null)
            {
                throw new ViewVerificationException("Can not find field _askSupportBtn");
            }
        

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
        
            
            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Logs the click first, so it is recorded even with no subscribers. The same
        /// log-then-raise pattern applies to the OK and Close handlers.
        /// </summary>
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");

            if (AskSupportBtnClicked != null)
            {
                AskSupportBtnClicked();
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

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// The checks guard against button fields left null when lookup stopped early.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_askSupportBtn != null)
            {
                _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            }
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

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PackageUnavailableViewBase");
    }
}
