/*
 * Wraps a scene node tree with close and OK buttons and a duration text node. The constructor adds
 * the root as a child, copies its bounds and looks up all three by name, throwing
 * ViewVerificationException at the first one missing. It then forwards each button's Clicked
 * through a protected virtual handler to a public Action event, and Dispose removes both handlers
 * before disposing the base.
 */
using System;
using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_booster_compensationViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.BitmapTextNode _duration;
        protected Pulse.Scene.ButtonNode _okBtn;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        public Pulse.Scene.BitmapTextNode Duration { get { return _duration; } }
        public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }

        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;

        public readonly string SceneRootName = "Root";
        public readonly string CloseBtnName = "CloseBtn";
        public readonly string DurationName = "duration";
        public readonly string OkBtnName = "OkBtn";

        public DiceItemsice_dice_booster_compensationViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// Subscriptions come after every lookup succeeds, so a throw here leaves neither button
        /// wired to this view.
        /// </summary>
        void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
                if (_closeBtn == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _duration = _root.BfSearch<Pulse.Scene.BitmapTextNode>("duration");
                if (_duration == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _duration");
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
                if (_okBtn == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        
        /// <summary>
        /// An override that skips the base call suppresses CloseBtnClicked. With no subscriber, the
        /// click is only logged.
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
        
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null checks allow for a button field that was never assigned.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;

            base.Dispose(disposing);
        }
        
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_booster_compensationViewBase");
    }
}
