using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    /// <summary>
    /// Abstraction to wrap HelpShift
    /// </summary>
    public interface ICustomerSupport
    {
        /// <summary>
        /// Opens the customer support screen.
        /// </summary>
        Task Open();
    }
}
