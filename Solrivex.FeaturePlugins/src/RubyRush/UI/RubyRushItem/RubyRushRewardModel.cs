/*
 * Ties one step and its display number to the gold, free and progress views that render it; all of
 * these are settable.
 */
using Solrivex.Network.Api.RubyRush.Dto;

namespace Solrivex.FeaturePlugins.RubyRush.UI.RubyRushItem
{
    public class RubyRushRewardModel
    {
        public int RewardNumber { get; set; }
        public StepDTO Step { get; set; }
        
        public IRubyRushGoldRewardItem GoldNode { get; set;}
        public IRubyRushRewardItem FreeNode { get; set; }
        public IRubyRushProgressReward ProgressNode { get; set; }
    }
}
