/*
 * Groups gift-collection errors under SocialGiftBaseException, which derives from
 * BaseApiException. Catching SocialGiftBaseException handles all five specific gift errors in this
 * file at once, while catching a subclass singles out one condition.
 */
using Solrivex.Network.Api;

namespace Solrivex.Common.Network.Exceptions
{
    public class SocialGiftAlreadyCollectedException : SocialGiftBaseException
    {
        public SocialGiftAlreadyCollectedException(ServerException ex) : base(ex)
        {
        }
    }

    /// <summary>
    /// Middle layer of the hierarchy. It is not abstract, so it can be thrown directly as well as
    /// caught as a group.
    /// </summary>
    public class SocialGiftBaseException : BaseApiException
    {
        public SocialGiftBaseException(ServerException ex) : base(ex)
        {
        }
    }

    public class SocialGiftCantBeCollectedByOwnerException : SocialGiftBaseException
    {
        public SocialGiftCantBeCollectedByOwnerException(ServerException ex) : base(ex)
        {
        }
    }

    public class SocialGiftNotAuthorizedException : SocialGiftBaseException
    {
        public SocialGiftNotAuthorizedException(ServerException ex) : base(ex)
        {
        }
    }

    public class SocialGiftExpiredException : SocialGiftBaseException
    {
        public SocialGiftExpiredException(ServerException ex) : base(ex)
        {
        }
    }

    public class SocialGiftNotFoundException : SocialGiftBaseException
    {
        public SocialGiftNotFoundException(ServerException ex) : base(ex)
        {
        }
    }
}
