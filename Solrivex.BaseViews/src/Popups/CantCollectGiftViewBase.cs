/*
 * Wraps a popup node tree with OkBtn, its BtnName label and CloseBtn, and forwards the two button
 * clicks as OkBtnClicked and CloseBtnClicked. The constructor throws ViewVerificationException
 * when a node is missing, and it attaches the handlers only after all three nodes are found.
 * Dispose removes the handlers again before the base disposal.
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
    public class CantCollectGiftViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<CantCollectGiftViewBase>();

        // Fields
        protected Node _root;
        protected ButtonNode _okBtn;
        /// <summary>
        /// This label is kept only as a protected field and is found under _okBtn rather than under
        /// the root.
        /// </summary>
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;

        // Events
        public event Action OkBtnClicked;

        public event Action CloseBtnClicked;


        // Constructors
        public CantCollectGiftViewBase(Node root)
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

            // Reading the event into a local before the null check means a subscriber that is
            // removed in between cannot cause a null call; with no subscribers, nothing beyond the
            // log happens.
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
