/*
 * Raised by PuzzleHlService.Progress when the server reports the puzzle as already opened; it
 * wraps the server error or a plain message.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

namespace Solrivex.FeaturePlugins.PuzzleHl.Services
{
  class PuzzleAlreadyOpenedException : BaseApiException
  {
    public PuzzleAlreadyOpenedException(ServerException e) : base(e)
    {
    }

    public PuzzleAlreadyOpenedException(string message) : base(message: message)
    {
    }
  }
}
