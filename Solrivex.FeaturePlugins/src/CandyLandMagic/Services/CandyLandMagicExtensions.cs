/*
 * Adds GetRewardValue, which returns the value of a step's first reward, or 0 for a null step, a
 * missing or empty reward list, or a null value.
 */
using Solrivex.Network.Api.CandyLandMagic.Dto;

namespace Solrivex.FeaturePlugins.CandyLandMagic.Services
{
    public static class CandyLandMagicExtensions
    {
        public static double GetRewardValue(this CandyLandMagicStepDTO step)
        {
            if (step?.Rewards == null || step.Rewards.Count == 0)
                return 0;

            CandyLandMagicRewardDTO firstReward = step.Rewards[0];
            return firstReward.RewardValue ?? 0;
        }
    }
}
