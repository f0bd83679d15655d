/*
 * Wraps a popup tree with Later, OK and Close buttons. The constructor adds the tree as a child
 * and finds the buttons by name, breadth-first, throwing ViewVerificationException if one is
 * missing. Each click is logged and raised as a public event, and Dispose detaches the handlers.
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
    public class NetworkDownloadViewBase : Node
    {
        protected Node                _root;
        protected ButtonNode          _laterBtn;
        protected ButtonNode          _okBtn;
        /// <summary>
        /// The label is looked up inside the OK button's subtree, so its OK button must be found
        /// first.
        /// </summary>
        protected BitmapTextNode      _btnName;
        protected ButtonNode          _closeBtn;

        public event Action LaterBtnClicked;
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        public NetworkDownloadViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// A throw here leaves every later field null and attaches no handlers, because
        /// subscription happens only after all four lookups succeed.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            
            _laterBtn = _root.BfSearch<ButtonNode>( "LaterBtn" );

            if(_laterBtn == null)
            {
                throw new ViewVerificationException("Can not find field _laterBtn");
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
        
            
            _laterBtn.Clicked += OnLaterBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// If no one has subscribed, the click is only logged.
        /// </summary>
        protected virtual void OnLaterBtnClicked()
        {
            Log.Info("LaterBtnClicked");

            if (LaterBtnClicked != null)
            {
                LaterBtnClicked();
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
        /// The null checks cover buttons whose lookup never ran because an earlier one failed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if(_laterBtn != null)
            {
                _laterBtn.Clicked -= OnLaterBtnClicked;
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

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("NetworkDownloadViewBase");
    }
}
