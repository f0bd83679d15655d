/*
 * Declares an enabled flag and three async calls that each return a CardConfig.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.ContinuesPurchase.Services
{
    public interface IContinuesPurchaseManager
    {
        bool Enabled { get; }
        Task<CardConfig> GetConfig();
        Task<CardConfig> CollectReward();
        Task<CardConfig> RejectReward();
    }
}
