using Solrivex.Features.Common;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Compensations.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Scene;
namespace Solrivex.Features.Compensations.UI
{
	/// <summary>
	/// Enables/disables animation for inbox item active state transition depending on item's type (like freespins)
	/// </summary>
	public interface IInboxCompensationCoinsAnimationEnabler
	{
		/// <summary>
		/// Whether the inbox item animates on its active-state transition.
		/// </summary>
		bool IsAnimation { get; }
	}
}
