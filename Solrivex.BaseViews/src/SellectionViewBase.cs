namespace Solrivex.BaseViews
{
    using MetroLog;

    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    /// <summary>
    /// View for 'Sellection' screen.
    /// </summary>
    public class SellectionViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance of this view, tagged with the class name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SellectionViewBase");

        /// <summary>
        /// Root node.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// 'WinStates' node.
        /// </summary>
        protected Node _winStates;

        /// <summary>
        /// 'TierBonusText' node.
        /// </summary>
        protected BitmapTextNode _tierBonusText;

        /// <summary>
        /// 'CoinsWinText' node.
        /// </summary>
        protected BitmapTextNode _coinsWinText;

        /// <summary>
        /// 'UsdWinText' node.
        /// </summary>
        protected BitmapTextNode _usdWinText;

        /// <summary>
        /// 'UsdRateText' node.
        /// </summary>
        protected BitmapTextNode _usdRateText;

        /// <summary>
        /// 'LoyaltyPointsText' node.
        /// </summary>
        protected BitmapTextNode _loyaltyPointsText;

        /// <summary>
        /// 'BonusPrisText' node.
        /// </summary>
        protected BitmapTextNode _bonusPrisText;

        /// <summary>
        /// 'CollectBtn' node.
        /// </summary>
        protected ButtonNode _collectBtn;

        /// <summary>
        /// Occurs when button 'CollectBtn' clicked.
        /// </summary>
        public event System.Action CollectBtnClicked;

        /// <summary>
        /// Initializes a new instance of the <see cref="SellectionViewBase" /> class.
        /// </summary>
        /// <param name="root">The root node.</param>
        public SellectionViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookups inside InitializeComponent depend on order: the win texts are searched under
            // WinStates, so WinStates must be found first.
            this.InitializeComponent(root);
        }

        /// <summary>
        /// Called when the node is initialized.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Called when the node is deinitialized.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        /// <param name="root">The root.</param>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._winStates = this._root.BfSearch<Node>("WinStates");
            if (this._winStates == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winStates");
            }

            this._tierBonusText = this._winStates.BfSearch<BitmapTextNode>("TierBonusText");
            if (this._tierBonusText == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tierBonusText");
            }

            this._coinsWinText = this._winStates.BfSearch<BitmapTextNode>("CoinsWinText");
            if (this._coinsWinText == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coinsWinText");
            }

            this._usdWinText = this._winStates.BfSearch<BitmapTextNode>("UsdWinText");
            if (this._usdWinText == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _usdWinText");
            }

            this._usdRateText = this._root.BfSearch<BitmapTextNode>("UsdRateText");
            if (this._usdRateText == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _usdRateText");
            }

            this._loyaltyPointsText = this._root.BfSearch<BitmapTextNode>("LoyaltyPointsText");
            if (this._loyaltyPointsText == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _loyaltyPointsText");
            }

            this._bonusPrisText = this._root.BfSearch<BitmapTextNode>("BonusPrisText");
            if (this._bonusPrisText == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _bonusPrisText");
            }

            this._collectBtn = this._root.BfSearch<ButtonNode>("CollectBtn");
            if (this._collectBtn == null)
            {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collectBtn");
            }

            this._collectBtn.Clicked += this.OnCollectBtnClicked;
        }

        /// <summary>
        /// Send event 'win_no_mult' to node 'WinStates'.
        /// </summary>
        /// <param name="marshal">
        /// If marshal is true then execute event on main thread. Use marshal==false for preview purposes only.
        /// </param>
        public void WinStates_win_no_mult_Sync(bool marshal = true)
        {
            // With marshal true the event is queued to the game's main thread; false sends it
            // immediately on the calling thread, so that path must already run on the main thread.
            if (marshal)
            {
                // Only the marshalled path logs; direct sends are silent.
                Log.Info("Sending event WinStates win_no_mult");

                // Marshal execution to main thread
                ContextMarshaller.Marshal(this.Game, () => this._winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult")));
            }
            else
            {
                // Sent on the caller's thread with no marshalling.
                this._winStates.StateMachine.SendEvent(new ParamEvent<string>("win_no_mult"));
            }
        }

        /// <summary>
        /// Called when button 'CollectBtn' clicked.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");

            // Forward event to parent
            if (this.CollectBtnClicked != null)
            {
                // Runs on whatever thread raised the click; with no subscribers the click is only
                // logged.
                this.CollectBtnClicked();
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Null when construction failed before the button was found.
            if (this._collectBtn != null)
            {
                this._collectBtn.Clicked -= this.OnCollectBtnClicked;
            }

            // Base disposal runs after detaching the handler, so a late click cannot reach a
            // disposed view.
            base.Dispose(disposing);
        }
    }
}
