/*
 * Reports whether the share sheet is supported, and shares asynchronously, tagged with the screen
 * that started it, returning a bool.
 */
using System.Threading.Tasks;
using Solrivex.Features.ShareSheet.ClientEvents;

namespace Solrivex.Features.ShareSheet.Services
{
    public interface IShareSheetService
    {
        bool ShareSheetSupported { get; }
        Task<bool> Share( SharingInitiator initiator );
    }
}
