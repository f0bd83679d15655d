/*
 * Tier-unlocked popup view that exposes the share checkbox and tier switching; its scene changes
 * go through ContextMarshaller onto the game context.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Vip.UI
{
  public class VipTierUnlockedPopup : PopupsVIPpopupVIPCongratsViewBase
  {
    public VipTierUnlockedPopup(Node root) : base(root)
    {
    }

    public bool SharingChecked => _shareChb.Down;

    public void ShowSharingCheckbox(bool defaultCheckState)
    {
      // Marshalled asynchronously, so the checkbox may appear and take its default state after
      // this call returns.
      ContextMarshaller.MarshalAsync(Game, () =>
      {
        _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
        _shareChb.Down = defaultCheckState;
      });
    }

    public void SetTier(int tierIndex)
    {
      // Uses SendEventIfNeeded, whereas VipTierPromotionView.SetCurrentTier sends its event
      // unconditionally.
      ContextMarshaller.Marshal(Game, () => _root.SendEventIfNeeded($"tier_{tierIndex}"));
    }
  }
}
