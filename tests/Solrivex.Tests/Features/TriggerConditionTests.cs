using Solrivex.Features.Triggers.Services;
using Xunit;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// The rule that decides on which count of a trigger (the 3rd login, every 5th big win...) a
    /// personal offer, compensation or in-app fires: a listed count, or min, min+each, min+2*each...
    /// </summary>
    public class TriggerConditionTests
    {
        [Fact]
        public void A_trigger_fires_on_a_listed_count_and_on_each_step_from_min()
        {
            Assert.True(TriggerHelper.CheckCondition(4, "1,4,9", 0, 0));
            Assert.True(TriggerHelper.CheckCondition(3, null, 3, 5));
            Assert.True(TriggerHelper.CheckCondition(13, null, 3, 5));
            Assert.False(TriggerHelper.CheckCondition(10, "1,4,9", 3, 5));
        }

        [Fact]
        public void Counts_below_min_never_fire()
        {
            Assert.False(TriggerHelper.CheckCondition(-2, "", 3, 5));
        }

        [Fact]
        public void A_list_that_does_not_parse_leaves_the_periodic_rule_in_force()
        {
            Assert.True(TriggerHelper.CheckCondition(8, "2,x", 3, 5));
            Assert.False(TriggerHelper.CheckCondition(2, "2,x", 3, 5));
        }

        [Fact]
        public void Each_of_zero_turns_the_periodic_rule_off()
        {
            Assert.False(TriggerHelper.CheckCondition(3, "", 3, 0));
        }
    }
}
