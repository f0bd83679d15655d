/*
 * Contract that maps a goal state DTO from the network API to a model.
 */
using Solrivex.Network.Api.Levelupfs.Dto;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services
{
    public interface IFreeSpinsLevelUpConverter
    {
        FreeSpinsLevelUpModel ConvertStateToModel(LevelUpFreeSpinsGoalDTO state);
    }
}
