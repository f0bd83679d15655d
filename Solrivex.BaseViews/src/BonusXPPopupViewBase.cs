/*
 * Builds a bonus XP popup around a loaded scene node, with one more level of nesting than a flat
 * lookup. The texts, share checkbox and collect button sit under PopupWinStates, which sits under
 * PopupStates, and an XPDurationStates node holds the XPDuration text. Public methods drive the
 * display by sending named string events to the state machines of these nodes. The duration
 * methods either go through ContextMarshaller.Marshal or send directly, chosen by their marshal
 * flag, and collect clicks are passed on through CollectBtnClicked.
 */
namespace Solrivex.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using System;
    public class BonusXPPopupViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusXPPopupViewBase");
        protected Node _root;
        protected Node _popupStates;
        protected Node _popupWinStates;
        protected BitmapTextNode _returnBonusText;
        protected BitmapTextNode _friendsBonusText;
        protected BitmapTextNode _tierBonusText;
        protected BitmapTextNode _wheelBonusText_1;
        protected BitmapTextNode _winText;
        protected CheckBoxNode _shareCheckbox;
        protected Node _sound;
        protected ButtonNode _collectBtn;
        /// <summary>
        /// Parent of _xPDuration; its state machine receives the hours, hours_1, minutes and
        /// minutes_1 events from the duration methods below.
        /// </summary>
        protected Node _xPDurationStates;
        protected BitmapTextNode _xPDuration;
        private Action shareCheckboxClicked;
        /// <summary>
        /// Raised through OnCollectBtnClicked on each collect button click; null until a handler is
        /// attached.
        /// </summary>
        public event Action CollectBtnClicked;
        /// <summary>
        /// Returns the node found under PopupWinStates; it is non-null once the constructor has
        /// returned.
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
        /// Bounds are copied from root and the root is added as a child before InitializeComponent
        /// resolves the fields, so a missing node makes construction throw
        /// ViewVerificationException.
        /// </summary>
        public BonusXPPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            BonusXPPopupViewBase.Log.Trace("Constructor", null);
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            BonusXPPopupViewBase.Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            BonusXPPopupViewBase.Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run parent-first: PopupWinStates inside PopupStates, most controls inside
        /// PopupWinStates, sound inside shareCheckbox and XPDuration inside XPDurationStates. The
        /// first missing node stops initialization with an exception naming the field. Click
        /// handlers are attached only after all lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._popupStates = this._root.BfSearch<Node>("PopupStates");
            if (this._popupStates == null)
            {
                throw new ViewVerificationException("Can not find field _popupStates");
            }

            this._popupWinStates = this._popupStates.BfSearch<Node>("PopupWinStates");
            if (this._popupWinStates == null)
            {
                throw new ViewVerificationException("Can not find field _popupWinStates");
            }

            this._returnBonusText = this._popupWinStates.BfSearch<BitmapTextNode>("ReturnBonusText");
            if (this._returnBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _returnBonusText");
            }

            this._friendsBonusText = this._popupWinStates.BfSearch<BitmapTextNode>("FriendsBonusText");
            if (this._friendsBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _friendsBonusText");
            }

            this._tierBonusText = this._popupWinStates.BfSearch<BitmapTextNode>("TierBonusText");
            if (this._tierBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _tierBonusText");
            }

            this._wheelBonusText_1 = this._popupWinStates.BfSearch<BitmapTextNode>("WheelBonusText_1");
            if (this._wheelBonusText_1 == null)
            {
                throw new ViewVerificationException("Can not find field _wheelBonusText_1");
            }

            this._winText = this._popupWinStates.BfSearch<BitmapTextNode>("WinText");
            if (this._winText == null)
            {
                throw new ViewVerificationException("Can not find field _winText");
            }

            this._shareCheckbox = this._popupWinStates.BfSearch<CheckBoxNode>("shareCheckbox");
            if (this._shareCheckbox == null)
            {
                throw new ViewVerificationException("Can not find field _shareCheckbox");
            }

            this._sound = this._shareCheckbox.BfSearch<Node>("sound");
            if (this._sound == null)
            {
                throw new ViewVerificationException("Can not find field _sound");
            }

            this._collectBtn = this._popupWinStates.BfSearch<ButtonNode>("CollectBtn");
            if (this._collectBtn == null)
            {
                throw new ViewVerificationException("Can not find field _collectBtn");
            }

            this._xPDurationStates = this._popupWinStates.BfSearch<Node>("XPDurationStates");
            if (this._xPDurationStates == null)
            {
                throw new ViewVerificationException("Can not find field _xPDurationStates");
            }

            this._xPDuration = this._xPDurationStates.BfSearch<BitmapTextNode>("XPDuration");
            if (this._xPDuration == null)
            {
                throw new ViewVerificationException("Can not find field _xPDuration");
            }

            this._shareCheckbox.Clicked += this.OnshareCheckboxClicked;
            this._collectBtn.Clicked += this.OnCollectBtnClicked;
        }

        public void PopupStates_show()
        {
            BonusXPPopupViewBase.Log.Info("Sending event PopupStates show", null);
            // show targets the outer PopupStates machine, while win and win_coins below target the
            // nested PopupWinStates machine.
            ContextMarshaller.MarshalAsync(this.Game, () => this._popupStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void PopupWinStates_win_coins()
        {
            BonusXPPopupViewBase.Log.Info("Sending event PopupWinStates win_coins", null);
            // Queues win_coins through ContextMarshaller.MarshalAsync, in the same way as show.
            ContextMarshaller.MarshalAsync(this.Game, () => this._popupWinStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins")));
        }

        public void PopupWinStates_win()
        {
            BonusXPPopupViewBase.Log.Info("Sending event PopupWinStates win", null);
            ContextMarshaller.MarshalAsync(this.Game, () => this._popupWinStates.StateMachine.SendEvent(new ParamEvent<string>("win")));
        }

        public void shareCheckbox_hide()
        {
            BonusXPPopupViewBase.Log.Info("Sending event shareCheckbox hide", null);
            ContextMarshaller.MarshalAsync(this.Game, () => this._shareCheckbox.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Unlike the methods above, this uses ContextMarshaller.Marshal rather than MarshalAsync.
        /// With marshal at its default of true, it logs and sends hours through the marshaller; a
        /// call of XPDurationStates_hours_Sync(false) sends hours straight to the state machine
        /// with no log line.
        /// </summary>
        public void XPDurationStates_hours_Sync(bool marshal = true)
        {
            if (marshal)
            {
                BonusXPPopupViewBase.Log.Info("Sending event XPDurationStates hours", null);
                ContextMarshaller.Marshal(this.Game, () => this._xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                this._xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// Same branching as XPDurationStates_hours_Sync, sending minutes_1.
        /// </summary>
        public void XPDurationStates_minutes_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                BonusXPPopupViewBase.Log.Info("Sending event XPDurationStates minutes_1", null);
                ContextMarshaller.Marshal(this.Game, () => this._xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes_1")));
            }
            else
            {
                this._xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes_1"));
            }
        }

        /// <summary>
        /// Same branching as XPDurationStates_hours_Sync, sending hours_1.
        /// </summary>
        public void XPDurationStates_hours_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                BonusXPPopupViewBase.Log.Info("Sending event XPDurationStates hours_1", null);
                ContextMarshaller.Marshal(this.Game, () => this._xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours_1")));
            }
            else
            {
                this._xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("hours_1"));
            }
        }

        /// <summary>
        /// Same branching as XPDurationStates_hours_Sync, sending minutes.
        /// </summary>
        public void XPDurationStates_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                BonusXPPopupViewBase.Log.Info("Sending event XPDurationStates minutes", null);
                ContextMarshaller.Marshal(this.Game, () => this._xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                this._xPDurationStates.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        protected virtual void OnshareCheckboxClicked()
        {
            BonusXPPopupViewBase.Log.Info("shareCheckboxClicked", null);
            if (this.shareCheckboxClicked != null)
            {
                this.shareCheckboxClicked();
            }
        }

        protected virtual void OnCollectBtnClicked()
        {
            BonusXPPopupViewBase.Log.Info("CollectBtnClicked", null);
            if (this.CollectBtnClicked != null)
            {
                this.CollectBtnClicked();
            }
        }

        /// <summary>
        /// The null checks cover buttons not yet assigned when InitializeComponent threw; handlers
        /// are detached before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            BonusXPPopupViewBase.Log.Trace("Dispose", null);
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
