/*
 * Resolves icon nodes for game icon models, either precompiled or as an icon node, reports whether
 * a model's download finished, compares two machines' icons and exposes the underlying
 * IGameIconProvider.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Game.Dto;

using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.GameIconsScroll
{
	public interface IIconProvider
	{
		Node TryGetPrecompiled (GameIconModel model);

		Node TryGetIconNode (GameIconModel model);

		bool DownloadFinished (GameIconModel model);

		bool IconEquals (Machine machine1, Machine machine2);

		IGameIconProvider IconProvider { get; }
	}
}
