/*
 * Refreshable manager contract holding the goal state DTO, an enabled flag and a popup auto-close
 * delay in milliseconds. It also builds the model and returns a showing approach type.
 */
using System;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Levelupfs.Dto;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services
{
    public interface IFreeSpinsLevelUpManager: IRefreshService
    {
        bool Enabled { get; }
        LevelUpFreeSpinsGoalDTO State { get; }
        int DurationAppearingPopupBeforeAutoCloseInMs { get; }
        event Action StateChanged;
        FreeSpinsLevelUpModel GetModel();
        Type GetShowingApproachType();
    }
}
