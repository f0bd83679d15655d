using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Hook run between the normal level-up and extra level-up steps.
    /// </summary>
    public interface ILevelUpEventsListener
    {
        /// <summary>
        /// Call it after level was up as usual and before perform some additional operations.
        /// </summary>
        Task OnAfterLevelUp();
    }
}
