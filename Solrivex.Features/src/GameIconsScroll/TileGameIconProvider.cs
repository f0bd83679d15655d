/*
 * Adapts the game icon provider to the tile scroll's icon provider interface. Each method takes
 * the machine info and size from the tile model, or takes the given machines, and forwards them to
 * the wrapped provider with the flag argument set to false.
 */
namespace Solrivex.Features.GameIconsScroll
{
    using Solrivex.Common.Services;
    using Solrivex.Features.Common.GameIconsScroll;
    using Solrivex.Network.Api.Game.Dto;

    using Pulse.Scene;

    public class TileGameIconProvider : IIconProvider
    {
        public TileGameIconProvider(IGameIconProvider gameIconProvider)
        {
            IconProvider = gameIconProvider;
        }

        /// <summary>
        /// Set only in the constructor and exposed so callers can reach the wrapped provider
        /// directly.
        /// </summary>
        public IGameIconProvider IconProvider { get; private set; }

        public Node TryGetPrecompiled(GameIconModel model)
        {
            return IconProvider.TryGetPrecompiled(model.MachineInfo, false);
        }

        public Node TryGetIconNode(GameIconModel model)
        {
            return IconProvider.TryGetIconNodeBySize(model.MachineInfo, model.SizeType, false);
        }

        public bool DownloadFinished(GameIconModel model)
        {
            return IconProvider.DownloadFinished(model.MachineInfo, false);
        }

        public bool IconEquals(Machine machine1, Machine machine2)
        {
            return IconProvider.IconEquals(machine1, machine2, false);
        }
    }
}
