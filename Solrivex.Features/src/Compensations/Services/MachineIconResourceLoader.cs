/*
 * Builds a machine icon node from a gift's JSON currency parameters. It extracts the parameters,
 * finds the machine id under either of two accepted keys, looks the machine up in the lobby arena
 * holder and asks the icon provider for the icon at the "1x1" size. A missing parameter or an
 * unknown machine yields null instead of an icon.
 */
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Features.Common.BundleItems;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Compensations.Services
{
    public class MachineIconResourceLoader : IMachineIconResourceLoader
    {
        private const string MachineIdName = "machine_id";
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IGameIconProvider _gameIconProvider;

        public MachineIconResourceLoader(
            IBundleItemParameterHelper bundleItemParameterHelper,
            ILobbyArenaHolder lobbyArenaHolder,
            IGameIconProvider gameIconProvider)
        {
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _lobbyArenaHolder = lobbyArenaHolder;
            _gameIconProvider = gameIconProvider;
        }

        public async Task<Node> CreateMachineIcon(string currencyParams, bool noMask)
        {
            var pars = _bundleItemParameterHelper.TryExtractParamsFromJson(currencyParams, true);
            var machineIdParam = pars.FirstOrDefault(par => par.Key == "machineId" || par.Key == MachineIdName);
            if (machineIdParam == null) return null;
            // Only the text before the first '|' is used as the id: "42|x" gives "42", and a value
            // without '|' is used whole.
            var machineId = machineIdParam.Value.Split('|')[0];
            // A null arena holder is treated like an unknown machine, so the method returns null.
            var machineInfo = _lobbyArenaHolder?.GetMachineById(machineId);
            if (machineInfo == null) return null;
            var machineIcon = await _gameIconProvider.GetIconNodeBySize(machineInfo, "1x1", noMask).ConfigureAwait(false);
            return machineIcon;
        }
    }
}
