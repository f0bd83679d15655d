/*
 * Adapts an IGameIconProvider to the IIconProvider interface. Each call unwraps the GameIconModel
 * to its MachineInfo, or passes the two Machine values straight through, and forwards it with a
 * fixed true flag. TryGetIconNode also passes false as its third argument. The class keeps no
 * state besides the wrapped provider.
 */
using Solrivex.Common.Services;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.GameIconsScroll;
using Solrivex.Network.Api.Game.Dto;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.GameIconsScroll
{
    public class DefaultGameIconProvider : IIconProvider
    {
        public IGameIconProvider IconProvider { get; private set; }
        public DefaultGameIconProvider(IGameIconProvider gameIconProvider)
        {
            IconProvider = gameIconProvider;
        }

        /// <summary>
        /// Returns whatever the wrapped provider returns for the model's MachineInfo, so a null
        /// result there is passed on as is.
        /// </summary>
        public Node TryGetPrecompiled(GameIconModel model)
        {
            return IconProvider.TryGetPrecompiled(model.MachineInfo, true);
        }

        public Node TryGetIconNode(GameIconModel model)
        {
            return IconProvider.TryGetIconNode(model.MachineInfo, true, false);
        }

        public bool DownloadFinished(GameIconModel model)
        {
            return IconProvider.DownloadFinished(model.MachineInfo, true);
        }

        public bool IconEquals(Machine machine1, Machine machine2)
        {
            return IconProvider.IconEquals(machine1, machine2, true);
        }
    }
}
