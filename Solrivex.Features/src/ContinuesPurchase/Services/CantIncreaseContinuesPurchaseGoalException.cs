/*
 * Wraps a ServerException in a BaseApiException subtype named for a failed attempt to raise the
 * continuing-purchase goal.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

// ReSharper disable once CheckNamespace
namespace Solrivex.Features.ContinuesPurchase.Services
{
    public class CantIncreaseContinuesPurchaseGoalException : BaseApiException
    {
        public CantIncreaseContinuesPurchaseGoalException(ServerException e) : base(e)
        {
        }
    }
}
