/*
 * Shows the spins-per-minute limit error popup and returns a bool when it completes.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.Toasts
{
    public interface ISpinsPerMinuteLimitExceededErrorPopup
    {
        Task<bool> Show();
    }
}
