/*
 * Drives the popup that offers another scratch-card game. Initialization reports the popup, wires
 * the OK button and the feature-end event to completion, mutes both background sound layers and
 * shows the popup. Closing completes the operation first. Then, if the celebrate-with-friends
 * service allows sending notifications, it forces a gift refresh. Stopping reports the close,
 * restarts the background sound and waits for the hide event.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.Features.CelebrateWithFriends;
using Pulse.Scene;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
  public class ScratchCardsPlayAgainController : OperationControllerBase<ScratchCardsPlayAgainOperation, ScratchCardsPlayAgainView>
  {
    readonly IScratchCardsManager _featureManager;
    readonly IScratchCardsClientEvents _featureClientEvents;
    readonly ICelebrateWithFriendsService _celebrateWithFriendsService;

    public ScratchCardsPlayAgainController(ScratchCardsPlayAgainView view, ScratchCardsPlayAgainOperation operation, 
    IScratchCardsManager featureManager, IScratchCardsClientEvents featureClientEvents, ICelebrateWithFriendsService celebrateWithFriendsService)
      : base(view, operation)
    {
      _featureManager = featureManager;
      _featureClientEvents = featureClientEvents;
      _celebrateWithFriendsService = celebrateWithFriendsService;
    }

    protected override void OnInitialize()
    {
      base.OnInitialize();
      _featureClientEvents.PopupEvent(ScratchCardsPopupName.PlayAgain, ScratchCardsPopupEventValue.Displayed);
      SetupEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
      SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);

      Operation.MainView.soundStates_bgCard_sound_stop_Sync(true);
      Operation.MainView.soundStates_bg_sound_stop_Sync(true);

      View.Modes_show();
    }

    void EndFeature()
    {
      Operation.Complete(VoidType.Value);
    }

    public async Task CloseClicked()
    {
      // Events are blocked first, so further taps are ignored. The completion check stops a second
      // close, such as the back key after OK, from completing again or refreshing gifts twice.
      View.Modes.BlockEvents = true;
      if (Operation.IsCompleted)return;
      Operation.Complete(VoidType.Value);

      await CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
    }

    public async Task CelebrateWithFriendsIfNeeded()
    {
      if (_celebrateWithFriendsService.SentNotificationsPossible())
      {
        // The refresh is forced, but the check for new gifts is skipped.
        await _celebrateWithFriendsService.RefreshGifts(force: true, checkForNewGifts: false)
.ConfigureAwait(false);
      }
    }

    protected override void OnStop()
    {
      _featureClientEvents.PopupEvent(ScratchCardsPopupName.PlayAgain, ScratchCardsPopupEventValue.Closed);
      base.OnStop();
      // Only the plain background sound is restarted, and the card sound stopped at initialization
      // stays off.
      Operation.MainView.soundStates_bg_sound_play_Sync(true);
    }

    protected override async Task OnStopAsync()
    {
      await base.OnStopAsync().ConfigureAwait(false);
      await View.Modes.SendEventAndWait("hide", true).ConfigureAwait(false);
    }
  }
}
