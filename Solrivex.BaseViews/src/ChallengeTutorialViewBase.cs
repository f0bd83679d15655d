/*
 * Wraps a loaded scene node as a challenge tutorial popup with a PopupBounds node and a NextBtn
 * button, both looked up from the root. Clicks on the button are passed on through the public
 * NextBtnClicked event, and Dispose removes the click handler attached during initialization.
 */
namespace Solrivex.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Scene;
    using System;
    public class ChallengeTutorialViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChallengeTutorialViewBase");
        protected Node _root;
        protected Node _popupBounds;
        protected ButtonNode _nextBtn;
        /// <summary>
        /// Raised through OnNextBtnClicked after a next button click; it stays null until a handler
        /// is attached, which the null check there guards.
        /// </summary>
        public event Action NextBtnClicked;
        public ChallengeTutorialViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            ChallengeTutorialViewBase.Log.Trace("Constructor", null);
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            ChallengeTutorialViewBase.Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            ChallengeTutorialViewBase.Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// A missing PopupBounds or NextBtn throws ViewVerificationException before the click
        /// handler is attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._popupBounds = this._root.BfSearch<Node>("PopupBounds");
            if (this._popupBounds == null)
            {
                throw new ViewVerificationException("Can not find field _popupBounds");
            }

            this._nextBtn = this._root.BfSearch<ButtonNode>("NextBtn");
            if (this._nextBtn == null)
            {
                throw new ViewVerificationException("Can not find field _nextBtn");
            }

            this._nextBtn.Clicked += this.OnNextBtnClicked;
        }

        protected virtual void OnNextBtnClicked()
        {
            ChallengeTutorialViewBase.Log.Info("NextBtnClicked", null);
            if (this.NextBtnClicked != null)
            {
                this.NextBtnClicked();
            }
        }

        /// <summary>
        /// The handler is detached only if _nextBtn was assigned, since InitializeComponent may
        /// have thrown before that lookup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ChallengeTutorialViewBase.Log.Trace("Dispose", null);
            if (this._nextBtn != null)
            {
                this._nextBtn.Clicked -= this.OnNextBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
