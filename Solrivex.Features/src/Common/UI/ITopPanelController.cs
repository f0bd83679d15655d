using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Pulse.Scene;

namespace Solrivex.Features.Common.UI
{
	/// <summary>
	/// Top panel controller combining spin animation and feature promotion control.
	/// </summary>
	public interface ITopPanelController : IController, ISpinAnimation, ITopPanelFeaturePromotionsControl
	{
		/// <summary>
		/// Panel height, used for layout.
		/// </summary>
		int PanelHeight { get; }

		Node GetView();

		ButtonNode BuyBtn { get; }

		/// <summary>
		/// Toggles the panel. IsDisabled reports the current state.
		/// </summary>
		void DisableTopPanel(bool disable);

		/// <summary>
		/// Disables piggy tooltip messages (like "New balance" and etc.)
		/// </summary>
		/// <param name="disable"></param>
		void DisablePiggyTooltips(bool disable);

		bool IsDisabled { get; }

		bool IsHighRollerRoom { get; }

		/// <summary>
		/// StopRollingXpPercentage stops what this starts.
		/// </summary>
		void RollXpPercentage();
		void StopRollingXpPercentage();

		ButtonNode PaytableBtn { get; }
	}
}
