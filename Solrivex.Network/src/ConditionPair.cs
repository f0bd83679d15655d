/*
 * Holds two IServiceAddressCondition instances that are set once in the constructor and are
 * read-only afterwards.
 */
namespace Solrivex.Network.Api
{
    public class ConditionPair
    {
        public IServiceAddressCondition Condition1 { get; private set; }
        public IServiceAddressCondition Condition2 { get; private set; }

        public ConditionPair(IServiceAddressCondition condition1, IServiceAddressCondition condition2)
        {
            Condition1 = condition1;
            Condition2 = condition2;
        }
    }
}
