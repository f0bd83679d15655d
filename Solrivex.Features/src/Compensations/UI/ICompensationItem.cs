using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;
namespace Solrivex.Features.Compensations.UI
{
	/// <summary>
	/// Fills an item view from one gift.
	/// </summary>
	public interface ICompensationItem
	{
		/// <summary>
		/// Method to prepare itemView to be displayed
		/// </summary>
		/// <param name="gift">Defines values for view</param>
		void Setup(CompensationGiftDTO gift);
	}
}
