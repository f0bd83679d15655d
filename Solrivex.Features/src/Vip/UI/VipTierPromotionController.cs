/*
 * Controls the tier-promotion popup. On initialize it shows the tier the player would reach with
 * the tier-up promotion and starts the view's countdown to the end of that promotion. Seven close
 * buttons all complete the operation with no result value. Two benefits buttons open the profile
 * popup as a child operation in benefits-table mode. The close handlers are subscribed directly
 * and removed in OnStop, while the benefits handlers are registered through SetupEventHandler.
 */
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Features.Profile.UI;
using Solrivex.Features.Vip.Services;

namespace Solrivex.Features.Vip.UI
{
  public class VipTierPromotionController : OperationControllerBase<VipTierPromotionOperation, VipTierPromotionView>
  {

    private readonly IVipManager _vipManager;

    public VipTierPromotionController(
      VipTierPromotionView view, VipTierPromotionOperation operation,
      IVipManager vipManager)
      : base(view, operation)
    {
      _vipManager = vipManager;
    }

    protected override void OnInitialize()
    {
      base.OnInitialize();

      var curTierIndex = _vipManager.CurTierPoints.TierIndex();
      var promotion = _vipManager.GetPromotion(PromotionType.TierUp);
      // The tier shown is the current index plus the promotion's tier-up value; for example,
      // current index 2 with a tier-up value of 1 shows tier 3.
      curTierIndex += promotion.GetTierUpValue();

      View.SetCurrentTier(curTierIndex);

      // The end time is the manager's update time plus the promotion's remaining milliseconds. A
      // null TimeToEnd adds 0, so the timer ends at UpdateTime and then reads 00:00:00.
      View.SetTimer(_vipManager.UpdateTime.AddMilliseconds(promotion.TimeToEnd.GetValueOrDefault()));

      // Each of these seven subscriptions is undone by its own line in OnStop, so any new close
      // button needs a matching removal there.
      View.CloseBtn_1Clicked += CloseClicked;
      View.CloseBtn_2Clicked += CloseClicked;
      View.CloseBtn_3Clicked += CloseClicked;
      View.CloseBtn_4Clicked += CloseClicked;
      View.CloseBtn_5Clicked += CloseClicked;
      View.CloseBtn_6Clicked += CloseClicked;
      View.CloseBtn_7Clicked += CloseClicked;

      SetupEventHandler(act => View.ViewBenefitsBtn_1Clicked += act,
        act => View.ViewBenefitsBtn_1Clicked -= act,
        ViewBenefitsClicked);

      SetupEventHandler(act => View.ViewBenefitsBtn_2Clicked += act,
        act => View.ViewBenefitsBtn_2Clicked -= act,
        ViewBenefitsClicked);
    }

    /// <summary>
    /// Detaches only the close handlers that OnInitialize added directly; the benefits handlers
    /// were registered through SetupEventHandler instead.
    /// </summary>
    protected override void OnStop()
    {
      View.CloseBtn_1Clicked -= CloseClicked;
      View.CloseBtn_2Clicked -= CloseClicked;
      View.CloseBtn_3Clicked -= CloseClicked;
      View.CloseBtn_4Clicked -= CloseClicked;
      View.CloseBtn_5Clicked -= CloseClicked;
      View.CloseBtn_6Clicked -= CloseClicked;
      View.CloseBtn_7Clicked -= CloseClicked;
    }

    private async Task ViewBenefitsClicked()
    {
      // Waits for the child profile operation, opened in benefits-table mode; this operation is
      // not completed here.
      await Operation.Context.StartChildOperation<ProfilePopupOperation>(ProfileViewMode.BenefitsTable).ConfigureAwait(false);
    }

    private void CloseClicked()
    {
      Operation.Complete(VoidType.Value);
    }
  }
}
