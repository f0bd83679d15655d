/*
 * Binds a popup layout with four text lines, a close button, a support button and an OK button
 * carrying a BtnName label, all found by name, and forwards the three button clicks as public
 * events. The constructor takes the root's bounds and adds the root as a child before binding, so
 * a missing node throws ViewVerificationException out of the constructor. The text nodes are kept
 * protected for subclasses to fill; this class writes no text itself.
 */
using System;
using Solrivex.Common.UI;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common;

namespace Solrivex.BaseViews.Popups
{
    public class TransactionIssueViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TransactionIssueViewBase");

        protected Node _root;
        protected BitmapTextNode _line4;
        protected BitmapTextNode _line3;
        protected BitmapTextNode _line2;
        protected BitmapTextNode _line1;
        protected ButtonNode _closeBtn;
        protected ButtonNode _askSupportBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _btnName;

        public event Action CloseBtnClicked;

        public event Action AskSupportBtnClicked;

        public event Action OkBtnClicked;

        public TransactionIssueViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Lookups run from Line4 down to Line1 and then the buttons; the first missing name stops
        /// binding and leaves the later fields null, and no click handler is attached until every
        /// lookup has passed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _line4 = _root.BfSearch<BitmapTextNode>("Line4");
            if (_line4 == null)
            {
                throw new ViewVerificationException("Can not find field _line4");
            }

            _line3 = _root.BfSearch<BitmapTextNode>("Line3");
            if (_line3 == null)
            {
                throw new ViewVerificationException("Can not find field _line3");
            }

            _line2 = _root.BfSearch<BitmapTextNode>("Line2");
            if (_line2 == null)
            {
                throw new ViewVerificationException("Can not find field _line2");
            }

            _line1 = _root.BfSearch<BitmapTextNode>("Line1");
            if (_line1 == null)
            {
                throw new ViewVerificationException("Can not find field _line1");
            }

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

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if( CloseBtnClicked != null )
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");

            if( AskSupportBtnClicked != null )
            {
                AskSupportBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if( OkBtnClicked != null )
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// The null checks cover buttons whose fields were never assigned; handlers are detached
        /// before the base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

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

            base.Dispose(disposing);
        }
    }
}
