/*
 * Hosts a popup layout with close, ask-support and OK buttons, and raises a separate public event
 * for each button's click. The constructor copies the layout's bounds, attaches it, and resolves
 * all four named nodes before wiring any handler. A missing node therefore aborts construction
 * with ViewVerificationException and leaves no handler attached. Each click goes through a virtual
 * method that logs and then raises its event. Dispose removes the three handlers.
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
    public class EnablePurchaseViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EnablePurchaseViewBase");

        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _askSupportBtn;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Caption node found inside the OK button. It is not read or written in this class, but
        /// its protected access lets subclasses reach it.
        /// </summary>
        protected BitmapTextNode _btnName;
        /// <summary>
        /// Occurs when close_btn in component’s mockup was clicked.
        /// </summary>
        public event Action CloseBtnClicked;   
        /// <summary>
        /// Occurs when ask_support_btn in component’s mockup was clicked.
        /// </summary>
        public event Action AskSupportBtnClicked;   
        /// <summary>
        /// Occurs when ok_btn in component’s mockup was clicked.
        /// </summary>
        public event Action OkBtnClicked;   

        #region Node override

        public EnablePurchaseViewBase(Node root)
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
        /// Lookups run in field order and stop at the first miss, so the exception names only the
        /// first absent node. BtnName is searched under _okBtn rather than the root, so it must sit
        /// inside the OK button in the layout.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
            if (_askSupportBtn == null)
            {
                throw new ViewVerificationException("Can not find field _askSupportBtn");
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
            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        /// <summary>
        /// Occurs when close_btn in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            // An override that does not call base suppresses AskSupportBtnClicked's sibling event
            // CloseBtnClicked. The same holds for each handler below.
            Log.Info("CloseBtnClicked");

            // Raise CloseBtnClicked event
            if (CloseBtnClicked != null)
            {
                // The null check avoids a NullReferenceException when nobody has subscribed.
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Occurs when ask_support_btn in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");

            // Raise AskSupportBtnClicked event
            if (AskSupportBtnClicked != null)
            {
                AskSupportBtnClicked();
            }
        }

        /// <summary>
        /// Occurs when ok_btn in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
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

            // Each button is detached under its own guard, so a field left unassigned does not
            // stop the others from being detached.
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            if (_askSupportBtn != null)
            {
                _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            }

            if (_okBtn != null)
            {
                _okBtn.Clicked -= OnOkBtnClicked;
            }

            // The base cleanup runs only after all three click handlers are removed.
            base.Dispose(disposing);
        }     
        
        #endregion
    }
}
