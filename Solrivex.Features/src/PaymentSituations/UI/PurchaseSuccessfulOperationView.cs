/*
 * A purchase-success popup view whose coin text and high mode can be set before it is initialized.
 * Both values are kept in fields and applied in OnInitialize. The view also registers a
 * treasure-box place for the PurchaseSuccessfull location on initialize and unregisters that same
 * place instance on deinitialize.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;
using Solrivex.Features.Challenges.TreasureBox;

namespace Solrivex.Features.PaymentSituations.UI
{
    public class PurchaseSuccessfulOperationView: PurchaseSuccessfulViewBase
    {
        private readonly ITreasureBox _treasureBox;
        private string _coins;
        private bool _highMode;
        private TreasurePlace _treasurePlace;

        public PurchaseSuccessfulOperationView(Node root, ITreasureBox treasureBox)
            : base(root)
        {
            _treasureBox = treasureBox;
            // Built once in the constructor, so the instance registered in OnInitialize is the one
            // unregistered in OnDeinitialize.
            _treasurePlace = new TreasurePlace(this, _treasureBoxPlacePopups1,
                new TreasurePlaceDescription(Places.PurchaseSuccessfull));
        }

        public void SetCoinsText(string txt)
        {
            // Only stored here. A call after OnInitialize does not change the text already on
            // screen.
            _coins = txt;
        }

        public void SetHighMode()
        {
            _highMode = true;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            _coinsText.Text = _coins;
            if (_highMode)
            {
                // High mode can only be switched on. No member of this class turns it off.
                Root_high();
            }

            _treasureBox.RegisterPlace(_treasurePlace);
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();

            _treasureBox.UnregisterPlace(_treasurePlace);
        }
    }
}
