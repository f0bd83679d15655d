/*
 * Wraps a scene node as a view with a close button, an OK button and an amount text node. The
 * constructor copies the root's bounds, adds the root as a child and finds the three nodes,
 * throwing ViewVerificationException if one is missing. The two button Clicked events are passed
 * on as Action events through protected virtual forwarders, and Dispose removes those handlers.
 */
using System;
using System.Diagnostics;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Input;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_dice_compensationViewBase : Node
    {
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _amount;
        protected ButtonNode _okBtn;

        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }
        public BitmapTextNode Amount
        {
            get
            {
                return _amount;
            }
        }
        public ButtonNode OkBtn
        {
            get
            {
                return _okBtn;
            }
        }

        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;

        /// <summary>
        /// These name fields repeat the search strings, but InitializeComponent uses its own
        /// copies, so editing a field does not change the lookup.
        /// </summary>
        public readonly string SceneRootName = "Root";
        public readonly string CloseBtnName = "CloseBtn";
        public readonly string AmountName = "amount";
        public readonly string OkBtnName = "OkBtn";

        public DiceItemsice_dice_dice_compensationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");            
            
            // The root is added before the lookups, so if a lookup throws, the root is already
            // attached.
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
        /// The lookups run in order and the first missing node throws. Click handlers are attached
        /// only after all three nodes are found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
                        
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if(_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if(_amount == null)
            {
                throw new ViewVerificationException("Can not find field _amount");
            }
            
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if(_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }
                        
            _closeBtn.Clicked += OnCloseBtnClicked;
                        _okBtn.Clicked += OnOkBtnClicked;
                    }
        
        /// <summary>
        /// The event is raised only when a handler is attached. An override that skips base stops
        /// the event; OnOkBtnClicked works the same way.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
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
        
        /// <summary>
        /// The null checks cover buttons that were never assigned. The handlers are removed before
        /// base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");            

            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;

            base.Dispose(disposing);
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_dice_compensationViewBase");
    }
}
