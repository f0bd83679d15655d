/*
 * Declares one synchronous call that returns an item count as an int.
 */
namespace Solrivex.Features.Inbox.UI.Services
{
    public interface IInboxCounter
    {
        int GetItemCount();
    }
}
