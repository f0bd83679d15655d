/*
 * Wraps a loaded scene subtree that must contain a close button, an OK button and a bitmap text
 * node named amount, and turns the two button clicks into plain Action events. The constructor
 * takes the root's game, content manager and bounds, attaches the root as a child, then looks up
 * the three named nodes and hooks their Clicked events. A missing node aborts construction with
 * ViewVerificationException. Clicks go from the button through the virtual OnCloseBtnClicked and
 * OnOkBtnClicked handlers to any subscribers, and Dispose unhooks both handlers before base
 * disposal.
 */
using Solrivex.Shared.Utils;
using Solrivex.BaseViews;
using Solrivex.Common;
using Solrivex.Common.View;
using System;
using Autofac;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Facebook;
using Newtonsoft.Json.Linq;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public class WarItemswar_spades_compensationViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WarItemswar_spades_compensationViewBase");
        #region Declarations & Properties

        protected Node _root = null;
        protected ButtonNode _closeBtn = null;
        protected ButtonNode _okBtn = null;
        protected BitmapTextNode _amount = null;

        public Node SceneRoot {
            get { return _root; }
        }

        public ButtonNode CloseBtn {
            get { return _closeBtn;}
        }

        public ButtonNode OkBtn {
            get { return _okBtn;}
        }

        public BitmapTextNode Amount {
            get { return _amount;}
        }

        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        #endregion
        #region Constructors & Disposer

        /// <summary>
        /// Reading root.Game for the base call means a null root fails with NullReferenceException
        /// before anything is attached.
        /// </summary>
        public WarItemswar_spades_compensationViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            this.InitializeComponent(root);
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

        #endregion
        #region Component Methods

        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        /// <summary>
        /// An override that skips the base call stops CloseBtnClicked from being raised; with no
        /// subscribers the click is only logged.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }
        }
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null) {
                OkBtnClicked();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing); //Must be last
        }
    }
}
