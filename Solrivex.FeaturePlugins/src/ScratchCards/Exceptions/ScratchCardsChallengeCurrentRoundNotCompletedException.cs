/*
 * Defines the scratch-card error types that API calls can raise. Each one derives from
 * BaseApiException and offers two constructors: one passes a ServerException straight to the base,
 * and one takes only a message. None adds fields or behavior, so callers can tell these failures
 * apart only by their type.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

namespace Solrivex.FeaturePlugins.ScratchCards.Exceptions
{
    public class ScratchCardsChallengeCurrentRoundNotCompletedException : BaseApiException
    {
        /// <summary>
        /// Hands the server error to the base class, so its details stay available on the
        /// exception.
        /// </summary>
        public ScratchCardsChallengeCurrentRoundNotCompletedException(ServerException e) : base(e)
        {
        }

        /// <summary>
        /// Builds the same error type from a message alone, with no server error behind it.
        /// </summary>
        public ScratchCardsChallengeCurrentRoundNotCompletedException(string message) : base(message)
        {
        }
    }

    public class ScratchCardsChallengeNotStartedException : BaseApiException
    {
        public ScratchCardsChallengeNotStartedException(ServerException e) : base(e)
        {
        }

        public ScratchCardsChallengeNotStartedException(string message) : base(message)
        {
        }
    }

    public class ScratchCardsChallengeRequiredRewardCollectException : BaseApiException
    {
        public ScratchCardsChallengeRequiredRewardCollectException(ServerException e) : base(e)
        {
        }

        public ScratchCardsChallengeRequiredRewardCollectException(string message) : base(message)
        {
        }
    }

    public class ScratchCardsChallengeRoundAlreadyRewardedException : BaseApiException
    {
        public ScratchCardsChallengeRoundAlreadyRewardedException(ServerException e) : base(e)
        {
        }

        public ScratchCardsChallengeRoundAlreadyRewardedException(string message) : base(message)
        {
        }
    }

    public class ScratchCardsNotEnoughPicksAreAvailableException : BaseApiException
    {
        public ScratchCardsNotEnoughPicksAreAvailableException(ServerException e) : base(e)
        {
        }

        public ScratchCardsNotEnoughPicksAreAvailableException(string message) : base(message)
        {
        }
    }
}
