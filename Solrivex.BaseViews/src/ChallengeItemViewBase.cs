/*
 * Wraps a loaded scene node as a challenge list item. The constructor resolves the prize texts,
 * contest text, icon holder, progress bar, percent text and two buttons under a ButtonModes node,
 * and fails with ViewVerificationException if any of them is missing. Clicks on the go and collect
 * buttons are routed to overridable handlers, and Dispose detaches them.
 */
namespace Solrivex.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Scene;
    using System;
    public class ChallengeItemViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChallengeItemViewBase");
        protected Node _root;
        protected BitmapTextNode _stepPrize;
        protected BitmapTextNode _stepPrize1;
        protected MultilineBitmapTextNode _contestText;
        protected Node _iconHolder;
        /// <summary>
        /// Parent of both the go and collect buttons, which are searched within it rather than from
        /// the root.
        /// </summary>
        protected Node _buttonModes;
        protected ButtonNode _goBtn;
        protected ButtonNode _collectBtn;
        protected ProgressBarNode _contestProgress;
        protected BitmapTextNode _percentText;
        private Action GoBtnClicked;
        private Action CollectBtnClicked;
        public ChallengeItemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            ChallengeItemViewBase.Log.Trace("Constructor", null);
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            ChallengeItemViewBase.Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            ChallengeItemViewBase.Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Most nodes are searched from the root, but GoBtn and CollectBtn are searched below
        /// ButtonModes, so ButtonModes must be resolved before them. Handlers are attached only
        /// after every lookup succeeds.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._stepPrize = this._root.BfSearch<BitmapTextNode>("stepPrize");
            if (this._stepPrize == null)
            {
                throw new ViewVerificationException("Can not find field _stepPrize");
            }

            this._stepPrize1 = this._root.BfSearch<BitmapTextNode>("stepPrize1");
            if (this._stepPrize1 == null)
            {
                throw new ViewVerificationException("Can not find field _stepPrize1");
            }

            this._contestText = this._root.BfSearch<MultilineBitmapTextNode>("ContestText");
            if (this._contestText == null)
            {
                throw new ViewVerificationException("Can not find field _contestText");
            }

            this._iconHolder = this._root.BfSearch<Node>("IconHolder");
            if (this._iconHolder == null)
            {
                throw new ViewVerificationException("Can not find field _iconHolder");
            }

            this._buttonModes = this._root.BfSearch<Node>("ButtonModes");
            if (this._buttonModes == null)
            {
                throw new ViewVerificationException("Can not find field _buttonModes");
            }

            this._goBtn = this._buttonModes.BfSearch<ButtonNode>("GoBtn");
            if (this._goBtn == null)
            {
                throw new ViewVerificationException("Can not find field _goBtn");
            }

            this._collectBtn = this._buttonModes.BfSearch<ButtonNode>("CollectBtn");
            if (this._collectBtn == null)
            {
                throw new ViewVerificationException("Can not find field _collectBtn");
            }

            this._contestProgress = this._root.BfSearch<ProgressBarNode>("ContestProgress");
            if (this._contestProgress == null)
            {
                throw new ViewVerificationException("Can not find field _contestProgress");
            }

            this._percentText = this._root.BfSearch<BitmapTextNode>("PercentText");
            if (this._percentText == null)
            {
                throw new ViewVerificationException("Can not find field _percentText");
            }

            this._goBtn.Clicked += this.OnGoBtnClicked;
            this._collectBtn.Clicked += this.OnCollectBtnClicked;
        }

        /// <summary>
        /// Virtual, so a subclass can replace the response to a go click; the base version logs,
        /// then invokes the delegate field if it is set.
        /// </summary>
        protected virtual void OnGoBtnClicked()
        {
            ChallengeItemViewBase.Log.Info("GoBtnClicked", null);
            if (this.GoBtnClicked != null)
            {
                this.GoBtnClicked();
            }
        }

        protected virtual void OnCollectBtnClicked()
        {
            ChallengeItemViewBase.Log.Info("CollectBtnClicked", null);
            if (this.CollectBtnClicked != null)
            {
                this.CollectBtnClicked();
            }
        }

        /// <summary>
        /// The null checks cover buttons InitializeComponent had not reached when it threw.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ChallengeItemViewBase.Log.Trace("Dispose", null);
            if (this._goBtn != null)
            {
                this._goBtn.Clicked -= this.OnGoBtnClicked;
            }

            if (this._collectBtn != null)
            {
                this._collectBtn.Clicked -= this.OnCollectBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
