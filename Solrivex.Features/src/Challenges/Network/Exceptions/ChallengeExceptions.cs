/*
 * Defines typed exceptions for challenge API failures. Each one takes a ServerException and passes
 * it unchanged through ChallengeExceptionBase to BaseApiException. None of them adds fields or
 * behaviour, so the concrete type is the only thing that tells them apart. Handlers can catch
 * ChallengeExceptionBase to cover every case at once, or catch a single subclass to react to one
 * case.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

namespace Solrivex.Features.Challenges.Network.Exceptions
{
    /// <summary>
    /// Carries no extra data: code that needs server details must read them from what
    /// BaseApiException keeps of the wrapped ServerException.
    /// </summary>
    public class ChallengeHasUncompletedTasksException : ChallengeExceptionBase
    {
        public ChallengeHasUncompletedTasksException(ServerException ex) 
          : base(ex)
        {
        }
    }

    public class ChallengeSkipUnavailableException : ChallengeExceptionBase
    {
        public ChallengeSkipUnavailableException(ServerException ex) 
            : base(ex)
        {
        }
    }

    public class ChallengeTaskAlreadyRewardedException : ChallengeExceptionBase
    {
        public ChallengeTaskAlreadyRewardedException(ServerException ex) 
            : base(ex)
        {
        }
    }

    public class ChallengeTaskNotCompletedException : ChallengeExceptionBase
    {
        public ChallengeTaskNotCompletedException(ServerException ex) 
          : base(ex)
        {
        }
    }

    public class ChallengeNotRewardedYetException : ChallengeExceptionBase
    {
        public ChallengeNotRewardedYetException(ServerException ex) 
            : base(ex)
        {
        }
    }

    public class ChallengeAlreadyRewardedException : ChallengeExceptionBase
    {
        public ChallengeAlreadyRewardedException(ServerException ex) 
            : base(ex)
        {
        }
    }

    public class ChallengeConfigProblemException : ChallengeExceptionBase
    {
        public ChallengeConfigProblemException(ServerException ex) 
            : base(ex)
        {
        }
    }

    /// <summary>
    /// Common parent of every exception in this file. It sits below the subclasses in the source,
    /// which C# allows. Catching it does not catch other BaseApiException types.
    /// </summary>
    public class ChallengeExceptionBase : BaseApiException
    {
        /// <summary>
        /// Forwards the server exception as-is; this constructor does no filtering or translation.
        /// </summary>
        public ChallengeExceptionBase(ServerException ex) 
            : base(ex)
        {
        }
    }

    public class ChallengeStepHasUncompletedTasksException : ChallengeExceptionBase
    {
        public ChallengeStepHasUncompletedTasksException(ServerException ex) 
            : base(ex)
        {
        }
    }

    public class ChallengeWrongDataException : ChallengeExceptionBase
    {
        public ChallengeWrongDataException(ServerException ex) 
            : base(ex)
        {
        }
    }

    public class NoChallengeException : ChallengeExceptionBase
    {
        public NoChallengeException(ServerException ex) 
            : base(ex)
        {
        }
    }
}
