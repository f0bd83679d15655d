/*
 * Adapts a game icon provider to the tile icon interface by unwrapping each GameIconModel to its
 * MachineInfo and forwarding the call. Every forwarded call that takes a flag passes false.
 */
using Pulse;
using Pulse.Scene;
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Lobby.Lobby.GameIconsScroll
{
    public class TileGameIconProvider : IIconProvider
    {
        public IGameIconProvider IconProvider { get; private set; }

        public TileGameIconProvider(IGameIconProvider gameIconProvider)
        {
            IconProvider = gameIconProvider;
        }

        public Node TryGetPrecompiled(GameIconModel model)
        {
            return IconProvider.TryGetPrecompiled(model.MachineInfo, false);
        }

        public Node TryGetIconNode(GameIconModel model)
        {
            // Only this lookup also uses the model's SizeType; the other calls go by machine info
            // alone.
            return IconProvider.TryGetIconNodeBySize(model.MachineInfo, model.SizeType);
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
