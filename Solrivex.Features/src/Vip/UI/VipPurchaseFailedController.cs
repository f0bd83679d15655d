/*
 * Runs the purchase-failed popup. The OK and close buttons both complete the operation with no
 * result value. The support button opens customer support and leaves the operation running. Each
 * handler is registered with a pair of add and remove lambdas, which gives the base class a way to
 * detach it.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Features.Vip.UI
{
  public class VipPurchaseFailedController : OperationControllerBase<VipPurchaseFailedOperation, VipPurchaseFailedPopup>
  {
    private readonly ICustomerSupport _customerSupport;

    public VipPurchaseFailedController(VipPurchaseFailedPopup view, VipPurchaseFailedOperation operation, ICustomerSupport customerSupport) : base(view, operation)
    {
      _customerSupport = customerSupport;
    }

    protected override void OnInitialize()
    {
      base.OnInitialize();

      SetupActionEventHandler(act => View.OkBtnClicked += act,
        act => View.OkBtnClicked -= act,
        ButtonClicked);

      SetupActionEventHandler(act => View.CloseBtnClicked += act,
        act => View.CloseBtnClicked -= act,
        ButtonClicked);

      // Unlike the two registrations above, SetupEventHandler is given a handler that returns a
      // Task, which is what SupportClicked returns.
      SetupEventHandler(act => View.AskSupportBtnClicked += act,
        act => View.AskSupportBtnClicked -= act,
        SupportClicked);
    }

    private Task SupportClicked()
    {
      // Opening support does not complete the operation, so the popup waits until OK or close is
      // pressed.
      return _customerSupport.Open();
    }

    private void ButtonClicked()
    {
      Operation.Complete(VoidType.Value);
    }
  }
}
