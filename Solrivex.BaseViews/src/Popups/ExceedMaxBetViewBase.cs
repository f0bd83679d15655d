/*
 * Hosts a yes/no confirmation popup layout that also has a close button, and exposes each button's
 * click as a public event. Construction sizes this node from the layout, attaches it, and resolves
 * NoBtn, YesBtn, the caption inside YesBtn, and CloseBtn in that order. Handlers are subscribed
 * only after every lookup succeeds. A click passes through a virtual handler that logs before
 * raising the event, and Dispose unsubscribes all three buttons.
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
    public class ExceedMaxBetViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ExceedMaxBetViewBase");

        protected Node _root;
        protected ButtonNode _noBtn;
        protected ButtonNode _yesBtn;
        /// <summary>
        /// Caption text inside the Yes button. It is held but unused here, and stays available to
        /// subclasses.
        /// </summary>
        protected BitmapTextNode _btnName;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Occurs when NoBtn in component’s mockup was clicked.
        /// </summary>
        public event Action NoBtnClicked;   
        /// <summary>
        /// Occurs when YesBtn in component’s mockup was clicked.
        /// </summary>
        public event Action YesBtnClicked;   
        /// <summary>
        /// Occurs when CloseBtn in component’s mockup was clicked.
        /// </summary>
        public event Action CloseBtnClicked;   

        #region Node override

        public ExceedMaxBetViewBase(Node root)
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
        /// The first name that cannot be found throws ViewVerificationException, so later nodes are
        /// not searched. Because BtnName is looked up under _yesBtn, a BtnName elsewhere in the
        /// layout is not matched.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _noBtn = _root.BfSearch<ButtonNode>("NoBtn");
            if (_noBtn == null)
            {
                throw new ViewVerificationException("Can not find field _noBtn");
            }

            _yesBtn = _root.BfSearch<ButtonNode>("YesBtn");
            if (_yesBtn == null)
            {
                throw new ViewVerificationException("Can not find field _yesBtn");
            }

            _btnName = _yesBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null)
            {
                throw new ViewVerificationException("Can not find field _btnName");
            }

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }

            _noBtn.Clicked += OnNoBtnClicked;
            _yesBtn.Clicked += OnYesBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Occurs when NoBtn in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnNoBtnClicked()
        {
            // Overriding without calling base keeps NoBtnClicked from ever firing.
            Log.Info("NoBtnClicked");

            // Raise NoBtnClicked event
            if (NoBtnClicked != null)
            {
                NoBtnClicked();
            }
        }

        /// <summary>
        /// Occurs when YesBtn in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnYesBtnClicked()
        {
            // YesBtnClicked and NoBtnClicked are independent events. Nothing here prevents both
            // from firing if both buttons are clicked.
            Log.Info("YesBtnClicked");

            // Raise YesBtnClicked event
            if (YesBtnClicked != null)
            {
                YesBtnClicked();
            }
        }

        /// <summary>
        /// Occurs when CloseBtn in component’s mockup was clicked.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            // Close is a third path, separate from Yes and No. Subscribers must handle it on its
            // own.
            Log.Info("CloseBtnClicked");

            // Raise CloseBtnClicked event
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Each guard skips only a button that was never assigned, and lets the remaining ones
            // still be detached.
            if (_noBtn != null)
            {
                _noBtn.Clicked -= OnNoBtnClicked;
            }

            if (_yesBtn != null)
            {
                _yesBtn.Clicked -= OnYesBtnClicked;
            }

            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }

            // Node cleanup runs after the click handlers are gone.
            base.Dispose(disposing);
        }     
        
        #endregion
    }
}
