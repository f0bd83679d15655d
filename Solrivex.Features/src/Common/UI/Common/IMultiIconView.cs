using Pulse.Scene;

namespace Solrivex.Features.Common.UI.Common
{
	/// <summary>
	/// Provides interface for view to switch inner icons by programmer demand.
	/// </summary>
	public interface IMultiIconView
	{
		/// <summary>
		/// CanSwitch should be checked before calling SwitchIcon. ResetOrder restores the starting
		/// order of icons.
		/// </summary>
		bool NeedInternalUpdateIcons { get; set; }
		bool CanSwitch { get; }

		bool SwitchIcon();

		void ResetOrder();
	}
}
