/*
 * Popup operation for the tier-unlocked screen with an Ok/Cancel result; it holds client
 * properties only to decide whether pressing back shares before closing.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using static System.String;

namespace Solrivex.Features.Vip.UI
{
  public class VipTierUnlockedOperation : PopupOperation<VipTierUnlockedController, VipTierUnlockedPopup, OkCancelResult>
  {
    private readonly IClientProperties _clientProperties;

    public VipTierUnlockedOperation(IOperationContext context, IControllerFactory controllerFactory,
      IClientProperties clientProperties)
      : base(context, controllerFactory)
    {
      _clientProperties = clientProperties;
    }

    public override bool HandleBackKey()
    {
      // The IsCompleted check keeps a back press that comes after a button has completed the
      // operation from doing anything. It still reports the key as handled.
      if (!IsCompleted)
      {
        // Passes true as the default, so pressing back shares unless the sharing.shareOnClose
        // property turns it off.
        if (_clientProperties.Get("sharing.shareOnClose", true))
        {
          Controller.ShareIfNeeded();
        }

        Complete(OkCancelResult.Cancel);
      }

      return true;
    }
  }
}
