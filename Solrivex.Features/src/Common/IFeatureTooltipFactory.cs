using Pulse.Scene;
using System.Threading.Tasks;

namespace Solrivex.Features.Common
{
	/// <summary>
	/// Creates the tooltip that is shown on item's the click
	/// </summary>
	public interface IFeatureTooltipFactory
	{
		/// <summary>
		/// Produces the feature panel with free games explanations and Start button
		/// </summary>
		/// <param name="giftType">The gift type (from dailyBonus/machine_free_spins, /rush_to_ace, etc)</param>
		/// <returns>The view that needs to be placed into current scene hierarchy to get visible. Returns null on error.</returns>
		Node CreateTooltipPanelForFeature(string giftType);

		/// <summary>
		/// Processes the click from the gift panel headline item
		/// </summary>
		/// <param name="tooltipPlaceholder">The placeholder node that has attribute "tooltip_type"</param>
		/// <param name="tooltipType">The Headline contents type we are instructed to show</param>
		/// <param name="currencyType">The panel is currency-type panel - which currency name to use in it</param>
		Task ShowHeadlineOpenTooltip(Node tooltipPlaceholder, string tooltipType, string currencyType);
	}
}
