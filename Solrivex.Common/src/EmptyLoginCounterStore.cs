/*
 * Stores nothing: any user's counter and the total both read 1, and Increment does nothing.
 */
namespace Solrivex.Common
{
    public class EmptyLoginCounterStore : ILoginCounterStore
    {
        public int GetCounter(string userId)
        {
            return 1;
        }

        public void Increment(string userId)
        {
        }

        public int GetTotal()
        {
            return 1;
        }
    }
}
