/*
 * Takes a screenshot asynchronously and yields a string for it.
 */
using System.Threading.Tasks;

namespace SlotTestEngine.SlotProcessors
{
    public interface IScreenShotProvider
    {
        Task<string> DoScreenShot();
    }
}
