/*
 * Hosts a popup layout with a close button and an OK button, and turns each click into its own
 * public event. The constructor copies the layout's bounds and attaches it. It then finds
 * CloseBtn, OkBtn and the BtnName caption inside OkBtn, and subscribes to both buttons only after
 * all three are found. Clicks pass through virtual handlers that log and then raise the event, and
 * Dispose detaches both handlers.
 */
using System;
using MetroLog;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
    public class FacebookBonusCollectedViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FacebookBonusCollectedViewBase");

        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Caption node located inside the OK button. It is not used in this class beyond the
        /// lookup.
        /// </summary>
        protected BitmapTextNode _btnName;
        /// <summary>
        /// Occurs when close_btn in component’s mockup was clicked.
        /// </summary>
        public event Action CloseBtnClicked;   
        /// <summary>
        /// Occurs when ok_btn in component’s mockup was clicked.
        /// </summary>
        public event Action OkBtnClicked;   

        #region Node override

        public FacebookBonusCollectedViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        #endregion

        #region Node override
        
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
        /// A missing node throws ViewVerificationException before any handler is attached. BtnName
        /// must be a descendant of OkBtn because the search is scoped to it.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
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

            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null)
            {
                throw new ViewVerificationException("Can not find field _btnName");
            }

            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        /// <summary>
        /// Occurs when close_btn in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            // If an override does not call base, CloseBtnClicked is never raised.
            Log.Info("CloseBtnClicked");

            // Raise CloseBtnClicked event
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Occurs when ok_btn in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            // CloseBtnClicked and OkBtnClicked are separate events. A subscriber wanting both must
            // attach to each.
            Log.Info("OkBtnClicked");

            // Raise OkBtnClicked event
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Guards let disposal proceed when a button field was never assigned.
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
        
        #endregion
    }
}
