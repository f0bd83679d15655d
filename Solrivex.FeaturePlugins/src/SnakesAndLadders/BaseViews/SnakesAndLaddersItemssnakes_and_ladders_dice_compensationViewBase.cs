/*
 * Wraps a loaded scene subtree that has an OK button, a close button and an "amount" text node,
 * and turns the button clicks into public C# events. The constructor adds the root as a child and
 * resolves all three children breadth-first, throwing ViewVerificationException on the first one
 * that is missing. Only after all three are found does it subscribe to both buttons' Clicked
 * events. Each click logs and then raises OkBtnClicked or CloseBtnClicked if anyone has
 * subscribed. Dispose removes both subscriptions before calling the base dispose.
 */
using System;
using Pulse;
using Pulse.Utils;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    public class SnakesAndLaddersItemssnakes_and_ladders_dice_compensationViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.ButtonNode _okBtn;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.BitmapTextNode _amount;

        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.ButtonNode OkBtn => _okBtn;
        public Pulse.Scene.ButtonNode CloseBtn => _closeBtn;
        public Pulse.Scene.BitmapTextNode Amount => _amount;

        //Events

        /// <summary>
        /// Event which fired when <see cref="OkBtn"/> is clicked.
        /// </summary>
        public event Action OkBtnClicked;

        /// <summary>
        /// Event which fired when <see cref="CloseBtn"/> is clicked.
        /// </summary>
        public event Action CloseBtnClicked;

        #region Extensions

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersItemssnakes_and_ladders_dice_compensationViewBase");

        #endregion

        public SnakesAndLaddersItemssnakes_and_ladders_dice_compensationViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            //Set root bounding rect
            this.BoundingRect = root.BoundingRect;

            //Add root graph to graph
            AddChild(root);

            //Initialize components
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
        /// The lookup names are "OkBtn", "CloseBtn" and "amount". If one is missing, the throw
        /// happens before any Clicked handler is attached.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root         = root;

            //Search _okBtn
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

            //Search _closeBtn
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            //Search _amount
            _amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

            //Enumerate events

            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        //Events

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            // The null check means a click with no subscribers only logs.
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// The null checks cover a constructor that threw part way, where some buttons were never
        /// assigned. Handlers are detached before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            Log.Trace("Dispose");

            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
