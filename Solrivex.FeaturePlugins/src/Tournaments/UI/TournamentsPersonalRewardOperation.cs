/*
 * Popup operation for one personal round reward. It holds the reward DTO for its controller,
 * lowers game and lobby sounds to a quarter volume with a 300 fade, and handles animation and
 * fogging manually. While the operation is open, the back key triggers the controller's collect
 * action. The key is always reported as handled.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Network.Api.Tournament.Dto;
using MetroLog;


namespace Solrivex.FeaturePlugins.Tournaments.UI {

  [SuspendGameSounds(soundVolume: 0.25f, fadeDuration: 300)]
  [SuspendLobbySounds(lobbySoundVolume: 0.25f, fadeDuration: 300)]
  public class TournamentsPersonalRewardOperation : PopupOperation<TournamentsPersonalRewardController, TournamentsPersonalRewardView, VoidType> {

    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<TournamentsPersonalRewardOperation>();


    public TournamentsPersonalRewardOperation(TournamentPersonalRoundRewardDto personalRoundReward, IOperationContext context, IControllerFactory controllerFactory)
      : base(context, controllerFactory) {
      PersonalRoundReward = personalRoundReward;
    }


    protected override bool ManualAnimation => true;


    protected override bool ManualFogging => true;


    public TournamentPersonalRoundRewardDto PersonalRoundReward { get; }


    public override bool HandleBackKey() {
      if (!IsCompleted) {
        Controller?.CollectClicked().FireAndForget(Log);
      }
      return true;
    }

  }

}
