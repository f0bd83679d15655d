namespace Solrivex.Features.Common.UI
{
	/// <summary>
	/// Provides methods to control features icons promotion state in top panel controller.
	/// </summary>
	public interface ITopPanelFeaturePromotionsControl
	{
		/// <summary>
		/// Sets top panel experience booster to promoted state.
		/// </summary>
		void SetExperienceBoosterPromotion(bool active);

		/// <summary>
		/// Notifies about experience booster popup is displayed, so now it should be opened manually.
		/// </summary>
		void DisplayXpBoosterTooltip();
	}
}
