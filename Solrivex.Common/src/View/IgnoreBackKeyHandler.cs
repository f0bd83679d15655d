/*
 * Back-key handler that reports each back press as handled.
 */
namespace Solrivex.Common.View
{
    public class IgnoreBackKeyHandler : IBackHandler
    {
        public bool HandleBackKey()
        {
            return true;
        }
    }
}
