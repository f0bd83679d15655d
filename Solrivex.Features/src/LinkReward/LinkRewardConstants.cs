/*
 * Declares an empty class in the link reward namespace.
 */
namespace Solrivex.Features.LinkReward
{
    public class LinkRewardConstants
    {
    }

}
