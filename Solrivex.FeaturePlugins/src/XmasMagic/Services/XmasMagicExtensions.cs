/*
 * Reads a map step's reward: the value of its first reward, or 0 when the step, its rewards or
 * that value are missing.
 */
using Solrivex.Network.Api.XmasMagic.Dto;

namespace Solrivex.FeaturePlugins.XmasMagic.Services
{
    public static class XmasMagicExtensions
    {
        public static double GetRewardValue(this XmasMagicStepDTO step)
        {
            if (step?.Rewards == null || step.Rewards.Count == 0)
                return 0;

            return step.Rewards[0].RewardValue ?? 0;
        }
    }
}
