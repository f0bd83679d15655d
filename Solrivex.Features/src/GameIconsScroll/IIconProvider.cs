/*
 * Declares icon node lookup for a game icon model, as a precompiled node or a regular node. It
 * also offers a download check, machine icon equality and access to the underlying game icon
 * provider.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Game.Dto;
using Pulse.Scene;

namespace Solrivex.Features.GameIconsScroll
{
    public interface IIconProvider
    {
        Node TryGetPrecompiled(GameIconModel model);
        Node TryGetIconNode(GameIconModel model);
        bool DownloadFinished(GameIconModel model);
        bool IconEquals(Machine machine1, Machine machine2);
        IGameIconProvider IconProvider { get; }
    }
}
