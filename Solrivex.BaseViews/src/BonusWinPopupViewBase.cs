/*
 * Wraps a loaded scene node as a bonus win popup. The constructor adopts the root node's game,
 * content manager and bounds, makes the root a child and then resolves the named nodes the popup
 * needs. Text nodes are exposed through read-only properties. State changes are triggered by
 * sending named string events to node state machines, and collect button clicks are passed on
 * through the CollectBtnClicked event. Dispose detaches the click handlers that initialization
 * attached.
 */
namespace Solrivex.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using System;
    public class BonusWinPopupViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusWinPopupViewBase");
        protected Node _root;
        protected Node _popupStates;
        protected CheckBoxNode _shareCheckbox;
        protected Node _sound;
        protected ButtonNode _collectBtn;
        protected BitmapTextNode _returnBonusText;
        protected BitmapTextNode _friendsBonusText;
        protected BitmapTextNode _tierBonusText;
        protected BitmapTextNode _wheelBonusText_1;
        protected BitmapTextNode _winText;
        private Action shareCheckboxClicked;
        /// <summary>
        /// Raised through OnCollectBtnClicked after a click on the collect button; it stays null
        /// until a handler is attached.
        /// </summary>
        public event Action CollectBtnClicked;
        /// <summary>
        /// The text properties return the nodes resolved during construction; since construction
        /// throws when any of them is missing, they are non-null on a constructed instance.
        /// </summary>
        public BitmapTextNode ReturnBonusText
        {
            get
            {
                return this._returnBonusText;
            }
        }

        public BitmapTextNode FriendsBonusText
        {
            get
            {
                return this._friendsBonusText;
            }
        }

        public BitmapTextNode TierBonusText
        {
            get
            {
                return this._tierBonusText;
            }
        }

        public BitmapTextNode WheelBonusText_1
        {
            get
            {
                return this._wheelBonusText_1;
            }
        }

        public BitmapTextNode WinText
        {
            get
            {
                return this._winText;
            }
        }

        /// <summary>
        /// Bounds are copied from root so this wrapper covers the same rectangle, and
        /// InitializeComponent runs last, so a missing node makes construction fail with
        /// ViewVerificationException rather than leaving a field null.
        /// </summary>
        public BonusWinPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            BonusWinPopupViewBase.Log.Trace("Constructor", null);
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            BonusWinPopupViewBase.Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            BonusWinPopupViewBase.Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup searches below a node resolved before it: PopupStates below root, the
        /// controls and texts below PopupStates, and sound below shareCheckbox, so reordering the
        /// steps could search from a null parent. Handlers are attached only after every lookup has
        /// succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._popupStates = this._root.BfSearch<Node>("PopupStates");
            if (this._popupStates == null)
            {
                throw new ViewVerificationException("Can not find field _popupStates");
            }

            this._shareCheckbox = this._popupStates.BfSearch<CheckBoxNode>("shareCheckbox");
            if (this._shareCheckbox == null)
            {
                throw new ViewVerificationException("Can not find field _shareCheckbox");
            }

            this._sound = this._shareCheckbox.BfSearch<Node>("sound");
            if (this._sound == null)
            {
                throw new ViewVerificationException("Can not find field _sound");
            }

            this._collectBtn = this._popupStates.BfSearch<ButtonNode>("CollectBtn");
            if (this._collectBtn == null)
            {
                throw new ViewVerificationException("Can not find field _collectBtn");
            }

            this._returnBonusText = this._popupStates.BfSearch<BitmapTextNode>("ReturnBonusText");
            if (this._returnBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _returnBonusText");
            }

            this._friendsBonusText = this._popupStates.BfSearch<BitmapTextNode>("FriendsBonusText");
            if (this._friendsBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _friendsBonusText");
            }

            this._tierBonusText = this._popupStates.BfSearch<BitmapTextNode>("TierBonusText");
            if (this._tierBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _tierBonusText");
            }

            this._wheelBonusText_1 = this._popupStates.BfSearch<BitmapTextNode>("WheelBonusText_1");
            if (this._wheelBonusText_1 == null)
            {
                throw new ViewVerificationException("Can not find field _wheelBonusText_1");
            }

            this._winText = this._popupStates.BfSearch<BitmapTextNode>("WinText");
            if (this._winText == null)
            {
                throw new ViewVerificationException("Can not find field _winText");
            }

            this._shareCheckbox.Clicked += this.OnshareCheckboxClicked;
            this._collectBtn.Clicked += this.OnCollectBtnClicked;
        }

        public void PopupStates_show()
        {
            BonusWinPopupViewBase.Log.Info("Sending event PopupStates show", null);
            // The show event is queued through ContextMarshaller.MarshalAsync with the game
            // instead of being sent to the state machine directly.
            ContextMarshaller.MarshalAsync(this.Game, () => this._popupStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void shareCheckbox_hide()
        {
            BonusWinPopupViewBase.Log.Info("Sending event shareCheckbox hide", null);
            // hide goes to the checkbox's own state machine, not to PopupStates.
            ContextMarshaller.MarshalAsync(this.Game, () => this._shareCheckbox.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        protected virtual void OnshareCheckboxClicked()
        {
            BonusWinPopupViewBase.Log.Info("shareCheckboxClicked", null);
            if (this.shareCheckboxClicked != null)
            {
                this.shareCheckboxClicked();
            }
        }

        protected virtual void OnCollectBtnClicked()
        {
            BonusWinPopupViewBase.Log.Info("CollectBtnClicked", null);
            if (this.CollectBtnClicked != null)
            {
                this.CollectBtnClicked();
            }
        }

        /// <summary>
        /// The null checks cover fields InitializeComponent had not assigned when it threw;
        /// handlers are removed before base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BonusWinPopupViewBase.Log.Trace("Dispose", null);
            if (this._shareCheckbox != null)
            {
                this._shareCheckbox.Clicked -= this.OnshareCheckboxClicked;
            }

            if (this._collectBtn != null)
            {
                this._collectBtn.Clicked -= this.OnCollectBtnClicked;
            }

            base.Dispose(disposing);
        }
    }
}
