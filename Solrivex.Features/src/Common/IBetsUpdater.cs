/*
 * A single call to update bets, taking and returning nothing.
 */
namespace Solrivex.Features.Common
{
    public interface IBetsUpdater
    {
        void UpdateBets();
    }
}
