/*
 * Defines wallet and session error types. Most wrap a ServerException through BaseApiException.
 * NoInternetException derives from System.Exception instead, so a BaseApiException handler does
 * not catch it. NotEnoughBalanceException can also be raised with a plain message.
 */
using Solrivex.Network.Api;

namespace Solrivex.Common.Network.Exceptions
{
    public class AlreadyPlayedDailyBonusException : BaseApiException
    {
        public AlreadyPlayedDailyBonusException(ServerException ex) : base(ex)
        {
        }
    }

    public class AuthorizationKeyNotFoundException : BaseApiException
    {
        public AuthorizationKeyNotFoundException(ServerException ex) : base(ex)
        {
        }
    }

    public class NoInternetException : System.Exception
    {
        public NoInternetException(string message) : base(message)
        {
            
        }
        
        /// <summary>
        /// Copies the wrapped exception's message and keeps it as the inner exception, so logs show
        /// the original text and stack trace.
        /// </summary>
        public NoInternetException(System.Exception ex) : base(ex.Message, ex)
        {
        }
    }
    
    public class NotEnoughBalanceException : BaseApiException
    {
        public NotEnoughBalanceException(string message) : base(message)
        {
        }
        
        public NotEnoughBalanceException(ServerException ex) : base(ex)
        {
        }
    }

    public class ProgressiveBonusPeriodNotEndedException : BaseApiException
    {
        public ProgressiveBonusPeriodNotEndedException(ServerException ex) : base(ex)
        {
        }
    }

    public class SendGiftPerFriendLimitException : BaseApiException
    {
        public SendGiftPerFriendLimitException(ServerException ex) : base(ex)
        {
        }
    }
    
    public class SessionExpiredException : BaseApiException
    {
        public SessionExpiredException(ServerException ex) : base(ex)
        {
        }
    }
    
    public class SocialAuthenticationException : BaseApiException
    {
        public SocialAuthenticationException(ServerException ex) : base(ex)
        {

        }
    }
}
