/*
 * Drives the popup that announces the next scratch-card round. On initialize it reports the popup
 * as displayed, wires the close button, the OK button and the manager's feature-end event to
 * completion, mutes both background sound layers of the main view, shows the popup and prints the
 * next round number. Stopping reports the close, resumes only the plain background sound, then
 * plays the hide event and waits for it.
 */
using Solrivex.Common.Controllers;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.ScratchCards.ClientEvents;
using Solrivex.FeaturePlugins.ScratchCards.Services;
using Pulse.Scene;
using System;
using System.Threading.Tasks;

namespace Solrivex.FeaturePlugins.ScratchCards.UI
{
  public class ScratchCardsNewRoundController : OperationControllerBase<ScratchCardsNewRoundOperation, ScratchCardsNewRoundView>
  {
    readonly IScratchCardsManager _featureManager;
    readonly IScratchCardsClientEvents _featureClientEvents;

    public ScratchCardsNewRoundController(ScratchCardsNewRoundView view, ScratchCardsNewRoundOperation operation, 
    IScratchCardsManager featureManager, IScratchCardsClientEvents featureClientEvents)
      : base(view, operation)
    {
      _featureManager = featureManager;
      _featureClientEvents = featureClientEvents;
    }

    protected override void OnInitialize()
    {
      base.OnInitialize();
      _featureClientEvents.PopupEvent(ScratchCardsPopupName.NewRound, ScratchCardsPopupEventValue.Displayed);
      SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
      SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
      SetupActionEventHandler(act => _featureManager.EndFeature += act, act => _featureManager.EndFeature -= act, EndFeature);

      Operation.MainView.soundStates_bgCard_sound_stop_Sync(true);
      Operation.MainView.soundStates_bg_sound_stop_Sync(true);

      View.Modes_show();
      View.NewRoundText.Text = Operation.NextRound.ToString();
    }

    void EndFeature()
    {
      Operation.Complete(VoidType.Value);
    }

    public void CloseClicked()
    {
      // Events are blocked before the completion check, so later taps during the hide are ignored.
      // The check makes a second close a no-op instead of a repeated Complete, for example OK
      // after the back key.
      View.Modes.BlockEvents = true;
      if (Operation.IsCompleted)return;
      Operation.Complete(VoidType.Value);
    }

    protected override void OnStop()
    {
      _featureClientEvents.PopupEvent(ScratchCardsPopupName.NewRound, ScratchCardsPopupEventValue.Closed);
      base.OnStop();
      // Only the plain background sound is restarted here. The card sound stopped at
      // initialization stays off.
      Operation.MainView.soundStates_bg_sound_play_Sync(true);
    }

    protected override async Task OnStopAsync()
    {
      await base.OnStopAsync().ConfigureAwait(false);
      await View.Modes.SendEventAndWait("hide", true).ConfigureAwait(false);
    }
  }
}
