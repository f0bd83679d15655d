/*
 * A single asynchronous call that refreshes the balance.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Services
{
    public interface IBalanceRefreshService
    {
        Task RefreshBalance();
    }
}
