/*
 * Runs the shop popup on a view node that is passed in rather than created here, building the
 * ShopController over that node and giving it the payment page and the requested page. It is
 * marked SuspendGame(false). Its result is a Task, which TryShowShopOperation awaits once the
 * operation completes, and the back key is offered to the page view before the shop closes.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Flows;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Features.Login.Initialization;
using Solrivex.Network.Api.Payment.Dto;
using MetroLog;
using Pulse.Scene;
using static MetroLog.LogManagerFactory;

namespace Solrivex.Features.Shop.UI
{
    [SuspendGame(false)]
    public class ShopOperation : PopupOperation<ShopController, Node, Task>
    {
        private static readonly ILogger Log = DefaultLogManager.GetLogger(nameof(ShopOperation));
        private readonly PaymentPageResponse _paymentPage;
        private readonly ShopPage _page;
        private readonly Node _shopView;
        private readonly IControllerFactory _controllerFactory;
        private readonly IBonusHolder _bonusHolder;
        private readonly IFlowCoordinator _flowCoordinator;

        public ShopOperation(PaymentPageResponse paymentPage, ShopPage page, Node shopView, IOperationContext context,
            IControllerFactory controllerFactory, IBonusHolder bonusHolder, IFlowCoordinator flowCoordinator) : base(context,
            controllerFactory)
        {
            _paymentPage = paymentPage;
            _page = page;
            _shopView = shopView;
            _controllerFactory = controllerFactory;
            _bonusHolder = bonusHolder;
            _flowCoordinator = flowCoordinator;
        }

        /// <summary>
        /// The view is the node given to the constructor; the controller is created for this
        /// operation and receives the page data before it is returned.
        /// </summary>
        protected override void InitControllerAndView(out ShopController controller, out Node view)
        {
            view = _shopView;
            controller = _controllerFactory.CreateWithView<ShopController>(view, this);
            controller.InitPaymentPage(_paymentPage, _page);
        }

        /// <summary>
        /// Only when the page view declines the key does the shop complete with null, which
        /// TryShowShopOperation treats as cancelled; a view that is not an IPaymentPageView
        /// swallows the key without closing.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (View is IPaymentPageView pageView)
            {
                if (!pageView.HandleBackKey())
                {
                    Complete(null);
                }
            }
            return true;
        }
    }
}
