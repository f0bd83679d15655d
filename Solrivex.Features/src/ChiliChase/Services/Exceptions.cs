/*
 * Declares API exception types for the challenge campaign, each built either around a
 * ServerException or from a message. The campaign-not-found case derives from BaseCrmException, so
 * a handler catching that base also catches it.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

namespace Solrivex.Features.ChiliChase.Services
{
    public class ChallengeAlreadyInProgressException : BaseApiException
    {
        public ChallengeAlreadyInProgressException(ServerException e)
            : base(e)
        {
        }

        public ChallengeAlreadyInProgressException(string message) 
            : base(message)
        {
        }
    }

    public class BaseCrmException : BaseApiException
    {
        public BaseCrmException(ServerException e)
            : base(e)
        {
        }

        public BaseCrmException(string message)
            : base(message)
        {
            
        }
    }

    public class ChallengeCampaignNotFoundException : BaseCrmException
    {
        public ChallengeCampaignNotFoundException(ServerException e)
            : base(e)
        {
        }

        public ChallengeCampaignNotFoundException(string message)
            : base(message)
        {

        }
    }
}
