/*
 * A single level on the map: it holds its step and its bounds, and can switch to a done, locked or
 * animating state.
 */
using Pulse;
using Solrivex.Network.Api.LevelMap.Dto;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public interface ILevelItem : IBoundsHolder
    {
        void SetDone();
        void SetLocked();
        void StartAnim();

        LevelMapStepDTO Step { get; set; }
    }
}
