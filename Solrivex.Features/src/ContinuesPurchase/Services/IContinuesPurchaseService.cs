/*
 * Declares three async server calls that fetch the card, collect it and raise its goal, returning
 * card or collect responses.
 */
using System.Threading.Tasks;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.ContinuesPurchase.Services
{
    public interface IContinuesPurchaseService
    {
        Task<ContinuesPurchaseCardResponse> GetContinuesPurchaseCard();
        Task<ContinuesPurchaseCollectResponse> CollectContinuesPurchase();
        Task<ContinuesPurchaseCardResponse> IncreaseContinuesPurchaseGoal();
    }
}
