using System.Linq;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Network.Api.Levelupfs.Dto;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services
{
    /// <summary>
    /// Reads the goal's free spins gift: its value is the spin count and its currency params name
    /// the machine. Without such a gift there is nothing to show, so the model is null.
    /// </summary>
    public class FreeSpinsLevelUpConverter : IFreeSpinsLevelUpConverter
    {
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;

        public FreeSpinsLevelUpConverter(IBundleItemParameterHelper bundleItemParameterHelper)
        {
            _bundleItemParameterHelper = bundleItemParameterHelper;
        }

        public FreeSpinsLevelUpModel ConvertStateToModel(LevelUpFreeSpinsGoalDTO state)
        {
            var gift = state?.Compensations?.Where(c => c?.Gifts != null).SelectMany(c => c.Gifts).FirstOrDefault(g => g != null);
            if (gift == null)
                return null;

            var machineId = _bundleItemParameterHelper.TryExtractParamsFromJson(gift.CurrencyParams, false)
                .FirstOrDefault(p => p.Key == "machine_id")?.Value;
            if (machineId == null)
                return null;

            return new FreeSpinsLevelUpModel
            {
                MachineId = machineId,
                FreeSpinsCount = gift.Value.GetValueOrDefault(),
                NextLevel = state.Level.GetValueOrDefault(),
                LevelDelta = state.LevelDelta.GetValueOrDefault()
            };
        }
    }
}
