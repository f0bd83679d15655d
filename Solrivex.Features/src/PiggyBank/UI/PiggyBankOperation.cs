/*
 * Opens the piggy bank popup. The controller class is chosen from the manager's state and its
 * active promotion. The flags given at construction are exposed so the controller can read them,
 * since it receives this operation. The back key closes the info page first. Otherwise it
 * completes the popup with false and tracks the close.
 */
using Solrivex.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using Solrivex.Features.PiggyBank.ClientEvents;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse.Scene;


namespace Solrivex.Features.PiggyBank.UI
{
    public class PiggyBankOperation : PopupOperation<PiggyBankController, Node, bool>
    {
        private readonly Node _piggyView;

        private readonly IControllerFactory _controllerFactory;
        private readonly IPiggyBankClientEvents _piggyBankClientEvents;
        private readonly IPiggyBankManager _piggyBankManager;
        private readonly ITopButtonsProvider _topButtonsProvider;

        /// <summary>
        /// These are set only in the constructor, and the controller can read them from the
        /// operation passed to CreateWithView.
        /// </summary>
        public bool PurchaseImmediately { get; private set; }
        public bool AlreadyPurchased { get; private set; }
        public bool RunFromInbox { get; private set; }

        public PiggyBankOperation(bool purchaseImmediately, bool alreadyPurchased, Node piggyView, bool runFromInbox,
            IOperationContext context, IControllerFactory controllerFactory, IPiggyBankClientEvents piggyBankClientEvents,
                IPiggyBankManager piggyBankManager, ITopButtonsProvider topButtonsProvider)
            : base(context,controllerFactory)
        {
            AlreadyPurchased = alreadyPurchased;
            PurchaseImmediately = purchaseImmediately;
            _piggyView = piggyView;
            RunFromInbox = runFromInbox;
            _controllerFactory = controllerFactory;
            _piggyBankClientEvents = piggyBankClientEvents;
            _piggyBankManager = piggyBankManager;
            _topButtonsProvider = topButtonsProvider;
        }

        /// <summary>
        /// Picks the controller in order of precedence. An ongoing continuous purchase wins over
        /// any promotion. No promotion, None, or an unknown type uses the plain controller. Each
        /// other promotion type maps to its own controller. For example, a continuous purchase plus
        /// a CollectMore promotion still gets PiggyBankPurchaseContinueController.
        /// </summary>
        protected override void InitControllerAndView(out PiggyBankController controller, out Node view)
        {
            view = _piggyView;

            // The promotion is fetched before the continuous-purchase check, even when that check
            // makes it unused.
            PiggyBankPromotionDTO promo = _piggyBankManager.GetActivePromotion();

            if (_piggyBankManager.PiggyBank.PiggyBankContinuousPurchase != null)
            {
                controller = _controllerFactory.CreateWithView<PiggyBankPurchaseContinueController>(view, this);
            }
            else if (promo == null)
            {
                controller = _controllerFactory.CreateWithView<PiggyBankController>(view, this);
            }
            else
            {
                switch (promo.PromotionTypeEnum())
                {
                    case PiggyPromotion.None:
                        controller = _controllerFactory.CreateWithView<PiggyBankController>(view, this);
                        break;
                    case PiggyPromotion.CollectMore:
                        controller = _controllerFactory.CreateWithView<PiggyBankCollectMoreController>(view, this);
                        break;
                    case PiggyPromotion.PriceDiscount:
                        controller = _controllerFactory.CreateWithView<PiggyBankSaleController>(view, this);
                        break;
                    case PiggyPromotion.SaveMore:
                        // A null HighRollerOnly counts as false. A high-roller-only SaveMore
                        // promotion outside the high roller room falls back to the plain
                        // controller. The same promotion inside the room, or one without that
                        // flag, gets the rush controller.
                        if (promo.HighRollerOnly.GetValueOrDefault() && !_topButtonsProvider.TopButtons.IsHighRollerRoom)
                            controller = _controllerFactory.CreateWithView<PiggyBankController>(view, this);
                        else controller = _controllerFactory.CreateWithView<PiggyBankRushController>(view, this);
                        break;
                    case PiggyPromotion.InitialBalanceMore:
                        controller = _controllerFactory.CreateWithView<PiggyBankInitialBalanceMoreController>(view, this);
                        break;
                    default:
                        controller = _controllerFactory.CreateWithView<PiggyBankController>(view, this);
                        break;

                }
            }
        }

        /// <summary>
        /// Returns true on every path, so the back key is always consumed. That includes when the
        /// operation has already completed and nothing else happens.
        /// </summary>
        public override bool HandleBackKey()
        {
            // While the info page is showing, the first press only returns to the default scene,
            // and the popup stays open.
            if (Controller.IsInfoShown())
            {
                Controller.PiggyView.scene_default();
                return true;
            }

            // The IsCompleted guard stops a repeated press from completing the operation and
            // tracking the close a second time.
            if (!IsCompleted)
            {
                Controller.CloseTrigger();
                Complete(false);
                _piggyBankClientEvents.TrackPiggyBankPopup(PiggyBankEventValue.Closed, _piggyBankManager.GetCoinsSafe());
            }

            return true;
        }
    }
}
