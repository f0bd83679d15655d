/*
 * Defines three album exception types. Each wraps a ServerException by passing it to
 * BaseCrmException, so callers can tell the album failures apart by type.
 */
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Network.Api;

namespace Solrivex.FeaturePlugins.AlbumHlV6.Services
{
    public class CantUnpackException : BaseCrmException
    {
        public CantUnpackException(ServerException ex) : base(ex)
        {
        }
    }

    public class NotEnoughDuplicatePointsException : BaseCrmException
    {
        public NotEnoughDuplicatePointsException(ServerException ex) : base(ex)
        {
        }
    }

    public class UseJokerCardException : BaseCrmException
    {
        public UseJokerCardException(ServerException ex) : base(ex)
        {
        }
    }
}
