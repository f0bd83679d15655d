/*
 * Wraps a popup node tree that has five text lines, Line1 through Line5, and three buttons, and
 * forwards the CloseBtn, AskSupportBtn and OkBtn clicks as public events. The constructor attaches
 * the root and looks up all nine nodes, throwing ViewVerificationException on the first one that
 * is missing, before it subscribes any handler. The text lines are kept only as protected fields,
 * so only subclasses can reach them. Dispose detaches the three click handlers before the base
 * disposal.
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
    public class BoosterTransactionInProcessViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<BoosterTransactionInProcessViewBase>();

        // Fields
        protected Node _root;
        /// <summary>
        /// The lines are looked up from Line5 down to Line1, so if several are missing, the
        /// exception names _line5 first.
        /// </summary>
        protected BitmapTextNode _line5;
        protected BitmapTextNode _line4;
        protected BitmapTextNode _line3;
        protected BitmapTextNode _line2;
        protected BitmapTextNode _line1;
        protected ButtonNode _closeBtn;
        protected ButtonNode _askSupportBtn;
        protected ButtonNode _okBtn;
        /// <summary>
        /// Found beneath _okBtn, so the label must be inside the OK button's subtree.
        /// </summary>
        protected BitmapTextNode _btnName;

        // Events
        public event Action CloseBtnClicked;

        public event Action AskSupportBtnClicked;

        public event Action OkBtnClicked;


        // Constructors
        public BoosterTransactionInProcessViewBase(Node root)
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
            _line5 = _root.BfSearch<BitmapTextNode>("Line5");
            if (_line5 == null) throw new ViewVerificationException("Can not find field _line5");
            _line4 = _root.BfSearch<BitmapTextNode>("Line4");
            if (_line4 == null) throw new ViewVerificationException("Can not find field _line4");
            _line3 = _root.BfSearch<BitmapTextNode>("Line3");
            if (_line3 == null) throw new ViewVerificationException("Can not find field _line3");
            _line2 = _root.BfSearch<BitmapTextNode>("Line2");
            if (_line2 == null) throw new ViewVerificationException("Can not find field _line2");
            _line1 = _root.BfSearch<BitmapTextNode>("Line1");
            if (_line1 == null) throw new ViewVerificationException("Can not find field _line1");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
            if (_askSupportBtn == null) throw new ViewVerificationException("Can not find field _askSupportBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");
            
            _closeBtn.Clicked += OnCloseBtnClicked;

            _askSupportBtn.Clicked += OnAskSupportBtnClicked;

            _okBtn.Clicked += OnOkBtnClicked;

        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            var handler = CloseBtnClicked;
            if (handler != null)
                handler();
           
        }
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");

            // Copying the event to a local keeps the null test and the call on the same delegate;
            // with no subscribers, the click only produces the log entry.
            var handler = AskSupportBtnClicked;
            if (handler != null)
                handler();
           
        }
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            var handler = OkBtnClicked;
            if (handler != null)
                handler();
           
        }
        

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Each null check lets disposal skip a button field that was never assigned.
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
