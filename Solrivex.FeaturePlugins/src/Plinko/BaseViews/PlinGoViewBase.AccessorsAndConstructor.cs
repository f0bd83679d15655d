/*
 * Wraps a supplied root scene node in a view that copies the root's bounding rectangle, adds the
 * root as its child and then passes it to InitializeComponent. The view exposes read-only
 * accessors for grand prize, timer and button nodes, and declares parameterless click events.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Sce = Pulse.Scene;
namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    public partial class PlinGoViewBase : Sce.Node
    {
        /// <summary>
        /// System.Action carries no sender or arguments, so each button has its own event.
        /// </summary>
        public event System.Action buyBtnClicked;
        public event System.Action tooltipsBtnClicked;
        public event System.Action dropBtnClicked;
        public event System.Action infoBtnClicked;
        public event System.Action roundsBtnClicked;
        public event System.Action closeBtnClicked;

        /// <summary>
        /// The accessors are getter-only, so callers can read these nodes but not replace them.
        /// </summary>
        public Sce.Node GrandPrize
        {
            get => _grandPrize;
        }

        public Sce.BitmapTextNode GrandPrizeamount
        {
            get => _grandPrizeamount;
        }

        public Sce.Node GrandPrizeboosterHolder
        {
            get => _grandPrizeboosterHolder;
        }

        public Sce.BitmapTextNode GrandPrizeTxt
        {
            get => _grandPrizeTxt;
        }

        public Sce.Node TimerStates
        {
            get => _timerStates;
        }

        public Sce.BitmapTextNode TimerTxt
        {
            get => _timerTxt;
        }

        public Sce.ButtonNode InfoBtn
        {
            get => _infoBtn;
        }

        public Sce.ButtonNode RoundsBtn
        {
            get => _roundsBtn;
        }

        public Sce.ButtonNode CloseBtn
        {
            get => _closeBtn;
        }

        /// <summary>
        /// The root must not be null, because its Game and ContentManager are read for the base
        /// constructor before the body runs.
        /// </summary>
        public PlinGoViewBase(Sce.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Adds only tracing; the base lifecycle runs unchanged.
        /// </summary>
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
    }
}
