/*
 * Declares one synchronous call that returns the inbox reward URL as a string.
 */
namespace Solrivex.Features.InboxReward
{
    public interface IInboxRewardUrlGetter
    {
        string GetInboxRewardUrl();
    }
}
