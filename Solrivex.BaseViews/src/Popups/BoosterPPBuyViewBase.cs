/*
 * Wraps a popup node tree that holds OkBtn, with a BtnName text inside it, and CloseBtn, and
 * republishes their clicks as the OkBtnClicked and CloseBtnClicked events. The constructor adds
 * the root as a child and resolves the three nodes, throwing ViewVerificationException if any is
 * missing, and only then subscribes to the clicks. Dispose detaches both click handlers before the
 * base disposal.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using MetroLog;
using Pulse.Utils;
using Solrivex.Common;
using Solrivex.BaseViews;
 

namespace Solrivex.BaseViews.Popups
{
    public class BoosterPPBuyViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<BoosterPPBuyViewBase>();

        // Fields
        protected Node _root;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;

        // Events
        public event Action OkBtnClicked;

        public event Action CloseBtnClicked;


        // Constructors
        public BoosterPPBuyViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }


        // Methods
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
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            
            _okBtn.Clicked += OnOkBtnClicked;

            _closeBtn.Clicked += OnCloseBtnClicked;

        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            // The local copy keeps the null test and the invocation on one delegate snapshot; if
            // nothing has subscribed, the click is only logged.
            var handler = OkBtnClicked;
            if (handler != null)
                handler();
           
        }
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            var handler = CloseBtnClicked;
            if (handler != null)
                handler();
           
        }
        

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            base.Dispose(disposing);
        }
    }
}
