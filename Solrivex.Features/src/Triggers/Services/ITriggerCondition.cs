using System.Threading.Tasks;

namespace Solrivex.Features.Triggers.Services
{
    /// <summary>
    /// Defines a single condition inside the user trigger
    /// </summary>
    public interface ITriggerCondition
    {
        /// <summary>
        /// Verifies if the user satisfies all the conditions in the trigger
        /// </summary>
        /// <param name="trigger">Trigger to verify.</param>
        /// <returns>True if the user satisfies all the conditions. Otherwise false</returns>
        Task<bool> Satisfies(Trigger trigger);
    }
}
