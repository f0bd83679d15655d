/*
 * Ties the "open_puzzle" in-app message type to the puzzle popup action, opened above the inbox,
 * and lets the puzzle service decide whether such messages appear in campaigns and in the inbox.
 */
using Solrivex.FeaturePlugins.PuzzleHl.Actions;
using Solrivex.FeaturePlugins.PuzzleHl.Services;
using Solrivex.Features.Inapps.Services;
using Solrivex.Network.Api.Inapp.Dto;
using System;

namespace Solrivex.FeaturePlugins.PuzzleHl.InApps
{
  class OpenPuzzleActionConfiguration : IInAppActionConfiguration
  {
    readonly IPuzzleHlService _puzzleHlService;

    public OpenPuzzleActionConfiguration(IPuzzleHlService puzzleHlService)
    {
      _puzzleHlService = puzzleHlService;
    }

    public string InAppType => "open_puzzle";
    public Type HandlerType => typeof(PuzzleHlPopupAction);
    public bool OpenOnTopOfInbox => true;

    public bool NeedShowInCampaign(InAppMessageDTO inAppMessage)
    {
      // Shown only while the feature is on, state is loaded and the cycle has time left.
      return _puzzleHlService.Enabled && _puzzleHlService.State != null && _puzzleHlService.TimeToEnd.TotalMilliseconds > 0;
    }

    public bool NeedShowInInbox(InAppMessageDTO inAppMessage)
    {
      // The inbox uses the same rule as campaigns, so the message is either shown in both places
      // or in neither.
      return NeedShowInCampaign(inAppMessage);
    }
  }
}
