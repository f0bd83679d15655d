/*
 * Declares a factory that places a favorite icon onto a tile page.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Features.Common.UI.Common;
using Solrivex.Common.Controllers;
using Solrivex.Common;
using Solrivex.Common.Logging;

using Solrivex.Network;
using Solrivex.Network.Api.Game.Dto;

using Solrivex.Shared.Utils;
using Solrivex.Features.Common.Services;

namespace Solrivex.Features.Common.GameIconsScroll
{
	public interface IFavoriteIconFactory
	{
		/// <summary>
		/// Returns whether an icon was added to the given page.
		/// </summary>
		bool AddFavoriteIcon( TilePage page );
	}
}
