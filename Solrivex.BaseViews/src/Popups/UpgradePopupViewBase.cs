/*
 * Wraps a loaded layout node as a popup with a close button and an update button with its label.
 * Both buttons are found by name during construction and their clicks are routed to public events.
 * Two methods switch the root node's own state machine, by event names "newGame" and "newVersion",
 * through ContextMarshaller. Dispose detaches both click handlers before the base node is
 * disposed.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
    // ReSharper disable once CheckNamespace
    // ReSharper disable once InconsistentNaming
    public class UpgradePopupViewBase : Node
    {
        #region Log

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("UpgradePopupViewBase");

        #endregion

        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _updateBtn;
        protected BitmapTextNode _btnName;

        /// <summary>
        /// The bounds are copied from root before it becomes this node's only added child, so the
        /// wrapper and the layout share one rectangle.
        /// </summary>
        public UpgradePopupViewBase(Node root)
            : base(root.Game, root.ContentManager)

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
        /// BtnName is searched under _updateBtn, so a label elsewhere in the layout does not count.
        /// Any missing name throws before either handler is attached.
        /// </summary>
        private void InitializeComponent(Node root) 
        {
            _root = root;

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _updateBtn = _root.BfSearch<ButtonNode>("UpdateBtn");
            if (_updateBtn == null) throw new ViewVerificationException("Can not find field _updateBtn");
            _btnName = _updateBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null) throw new ViewVerificationException("Can not find field _btnName");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _updateBtn.Clicked += OnUpdateBtnClicked;
        }

        /// <summary>
        /// The event goes to _root's state machine, not to a child's, so it switches the whole
        /// layout. The send runs inside the lambda given to MarshalAsync with this view's Game.
        /// </summary>
        public void Root_newGame()
        {
            Log.Info("Sending event Root newGame");

            ContextMarshaller.MarshalAsync(Game, () =>
                    {
                        _root.StateMachine.SendEvent(new ParamEvent<string>("newGame"));
                    });
        }

        /// <summary>
        /// This matches Root_newGame except for the event string. Calling both makes two separate
        /// marshalled sends, one per call.
        /// </summary>
        public void Root_newVersion()
        {
            Log.Info("Sending event Root newVersion");

            ContextMarshaller.MarshalAsync(Game, () =>
                    {
                        _root.StateMachine.SendEvent(new ParamEvent<string>("newVersion"));
                    });
        }

        public event Action CloseBtnClicked;

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            var handler = CloseBtnClicked;
            if (handler != null) handler();
        }

        public event Action UpdateBtnClicked;

        protected virtual void OnUpdateBtnClicked()
        {
            Log.Info("UpdateBtnClicked");

            // The local copy means the null check and the call see the same delegate even if a
            // subscriber leaves in between.
            var handler = UpdateBtnClicked;
            if (handler != null) handler();
        }


        #region Dispose
        
        /// <summary>
        /// The guards let Dispose run without throwing for any button field that was never
        /// assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_updateBtn != null) _updateBtn.Clicked -= OnUpdateBtnClicked;

            base.Dispose(disposing);
        }

        #endregion
    }
}
