/*
 * Shows or removes the side bet badge on lobby game icons. An icon gets the badge when the service
 * state holds an uncollected challenge for that icon's machine. Each badged icon model is recorded
 * in the service's GameIconsModels under its machine id. When a later call finds no active
 * challenge for that machine, the badge is stripped from every recorded model, not only the one
 * passed in.
 */
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.SideBet.BaseViews;
using Solrivex.FeaturePlugins.SideBet.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.GameIconsScroll;
using MetroLog;
using System.Linq;

namespace Solrivex.FeaturePlugins.SideBet.UI
{
    internal class SideBetLobbyIconBadgeConfiguration : ILobbyIconBadgeConfiguration
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("SideBetLobbyIconBadgeConfiguration");

        private readonly ISideBetService _sideBetService;
        private readonly IViewFactory _viewFactory;

        public SideBetLobbyIconBadgeConfiguration(ISideBetService sideBetService, IViewFactory viewFactory)
        {
            _sideBetService = sideBetService;
            _viewFactory = viewFactory;
        }

        public void ApplyBadgeIfNeeded(IGameIconView view, GameIconModel model)
        {
            // Missing state, a missing list or an empty machine id all give false. For example,
            // states [{MachineId "m1", Collected true}] with an icon for "m1" also give false and
            // take the removal path.
            bool sideBetACtive = _sideBetService.State?.SideBetsChallengeStates?.States != null &&
                !string.IsNullOrEmpty(model.MachineInfo?.Id) && 
                _sideBetService.State.SideBetsChallengeStates.States.Any(s => s.MachineId == model.MachineInfo.Id && s.Collected == false);

            if (sideBetACtive)
            {
                // The key check keeps repeated calls for the same icon from stacking a second
                // badge view.
                if (!model.FeatureBadgeNodes.ContainsKey("SideBet"))
                {
                    var badgeView = _viewFactory.CreateView<SideBetItemsside_bets_currency_lobby_badgeViewBase>();
                    badgeView.Initialize();
                    // The highest possible draw order keeps the badge ordered after every other
                    // child of the icon root.
                    badgeView.DrawOrder = int.MaxValue;
                    view.RootNode.AddChild(badgeView);
                    model.FeatureBadgeNodes["SideBet"] = badgeView;
                    Log.Info("Add Side Bet badge for machine icon " + model.MachineInfo.Id);
                }

                // The Contains check keeps a model from being listed twice when the icon is
                // refreshed repeatedly.
                if (_sideBetService.GameIconsModels.TryGetValue(model.MachineInfo.Id, out var toast))
                {
                    if (!toast.Contains(model))
                    {
                        toast.Add(model);
                        Log.Info("Add game icon model to existing collection " + model.MachineInfo.Id);
                    }
                }
                else
                {
                    _sideBetService.GameIconsModels[model.MachineInfo.Id] = new() { model };
                    Log.Info("Add game icon model to new collection " + model.MachineInfo.Id);
                }
            }
            else
            {
                // Recorded models stay in GameIconsModels after their badges are removed, so a
                // machine that becomes active again gets new badges through the key check above.
                if (!string.IsNullOrEmpty(model.MachineInfo?.Id) &&
                    _sideBetService.GameIconsModels.TryGetValue(model.MachineInfo.Id, out var toasts))
                {
                    foreach (var toast in toasts)
                    {
                        if (toast.FeatureBadgeNodes.TryGetValue("SideBet", out var badgeNode))
                        {
                            // Disposing the node and dropping the key together lets the next
                            // active call create a fresh badge.
                            badgeNode.Parent.RemoveChild(badgeNode, Pulse.ComponentRemoveMode.Dispose);
                            toast.FeatureBadgeNodes.Remove("SideBet");
                            Log.Info("Remove Side Bet Live badge for machine icon " + model.MachineInfo?.Id);
                        }
                    }
                }
            }
        }
    }
}
