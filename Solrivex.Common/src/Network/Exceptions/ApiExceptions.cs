/*
 * Defines server-error exception types, each a thin subclass of BaseApiException that only
 * forwards its constructor arguments. Callers can catch one server condition by its type, or catch
 * all of them through BaseApiException, which takes its message from the server error. The
 * bonus-unavailable type and the two endless personal offer types also accept a plain message, so
 * they can be raised without a ServerException.
 */
using Solrivex.Network.Api;

namespace Solrivex.Common.Network.Exceptions
{
    /// <summary>
    /// Like every type in this file, this adds no members. Catching it identifies the condition
    /// without inspecting the message text.
    /// </summary>
    public class AlreadyHaveBoosterException : BaseApiException
    {
        public AlreadyHaveBoosterException(ServerException ex) : base(ex)
        {
        }
    }

    public class AnotherFeatureIsActiveException : BaseApiException
    {
        public AnotherFeatureIsActiveException(ServerException ex) : base(ex)
        {
        }
    }

    /// <summary>
    /// The string constructor lets client code raise this without a server response; the given text
    /// then becomes the message.
    /// </summary>
    public class BonusUnavailableException : BaseApiException
    {
        public BonusUnavailableException(ServerException e) : base(e)
        {
        }

        public BonusUnavailableException(string message) : base(message)
        {
        }
    }

    public class EndlessPersonalOfferNotCollectedPaidItemException : BaseApiException
    {
        public EndlessPersonalOfferNotCollectedPaidItemException(ServerException e) : base(e)
        {
        }

        public EndlessPersonalOfferNotCollectedPaidItemException(string message) : base(message)
        {
        }
    }

    public class EndlessPersonalOfferNotFoundItemException : BaseApiException
    {
        public EndlessPersonalOfferNotFoundItemException(ServerException e) : base(e)
        {
        }

        public EndlessPersonalOfferNotFoundItemException(string message) : base(message)
        {
        }
    }

    public class GiftIsExpiredException : BaseApiException
    {
        public GiftIsExpiredException(ServerException ex) : base(ex)
        {
        }
    }

    public class NeedToRereadException : BaseApiException
    {
        public NeedToRereadException(ServerException ex) : base(ex)
        {
        }
    }

    public class ParlayNotExistException : BaseApiException
    {
        public ParlayNotExistException(ServerException ex) : base(ex)
        {
        }
    }

    public class ProfileIncorrectEmailException : BaseApiException
    {
        public ProfileIncorrectEmailException(ServerException ex) : base(ex)
        {
        }
    }

    public class ProfileProhibitedWordsException : BaseApiException
    {
        public ProfileProhibitedWordsException(ServerException ex) : base(ex)
        {
        }
    }

    public class ProfileIncorrectFormatException : BaseApiException
    {
        public ProfileIncorrectFormatException(ServerException ex) : base(ex)
        {
        }
    }

    public class ProfileEmptyFullnameException : BaseApiException
    {
        public ProfileEmptyFullnameException(ServerException ex) : base(ex)
        {
        }
    }

    public class ProfileNameTooLongException : BaseApiException
    {
        public ProfileNameTooLongException(ServerException ex) : base(ex)
        {
        }
    }

    public class RaceToAceRaceAlreadyStartedException : BaseApiException
    {
        public RaceToAceRaceAlreadyStartedException(ServerException ex) : base(ex)
        {
        }
    }

    public class RaceToAceRaceNotEndedYetException : BaseApiException
    {
        public RaceToAceRaceNotEndedYetException(ServerException ex) : base(ex)
        {
        }
    }

    public class RaceToAceRaceUnfinishedFsOnMachineException : BaseApiException
    {
        public RaceToAceRaceUnfinishedFsOnMachineException(ServerException ex) : base(ex)
        {
        }
    }

    public class SecondAlbumNoActiveAlbumException : BaseApiException
    {
        public SecondAlbumNoActiveAlbumException(ServerException ex) : base(ex)
        {
        }
    }

    public class SpinPerMinuteLimitExceededException : BaseApiException
    {
        public SpinPerMinuteLimitExceededException(ServerException ex) : base(ex)
        {
        }
    }

    public class DifferentSocialIdException : BaseApiException
    {
        public DifferentSocialIdException(ServerException ex) : base(ex)
        {
        }
    }
}
