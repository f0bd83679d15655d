/*
 * Shows a reached free-spins goal as a tooltip at the inbox button. Show reads the manager's
 * current model, asks the resource loader for a tooltip for that model's machine, writes the goal
 * level into it and awaits the top buttons while they show it. The panel controller awaits Show
 * before it refreshes the manager, so NextLevel here is still the goal that was just reached.
 */
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Slots.ShowingStrategy
{
    /// <summary>
    /// Presents the reached goal with a tooltip at the inbox, where the reward is delivered.
    /// </summary>
    public class FreeSpinsLevelUpEndTooltip : IFreeSpinsLevelUpShowing
    {
        private readonly IFreeSpinsLevelUpManager _featureManager;
        private readonly IFreeSpinsLevelUpResourceLoader _resourceLoader;
        private readonly ITopButtonsProvider _topButtonsProvider;

        public FreeSpinsLevelUpEndTooltip(IFreeSpinsLevelUpManager featureManager,
            IFreeSpinsLevelUpResourceLoader resourceLoader, ITopButtonsProvider topButtonsProvider)
        {
            _featureManager = featureManager;
            _resourceLoader = resourceLoader;
            _topButtonsProvider = topButtonsProvider;
        }

        public async Task Show()
        {
            // Nothing is shown when there is no model or the loader returns no tooltip for the
            // machine.
            var model = _featureManager.GetModel();
            if (model == null)
                return;

            var tooltip = _resourceLoader.CreateInboxTooltip(model.MachineId);
            if (tooltip == null)
                return;

            tooltip.Level_count.Text = model.NextLevel.ToString();
            // The three strings go to the top buttons unchanged, and the returned task is awaited
            // before Show completes.
            await _topButtonsProvider.TopButtons.ShowCustomInboxTooltip(tooltip, "Modes", "tooltip_show", "tooltip_hide").ConfigureAwait(false);
        }
    }
}
