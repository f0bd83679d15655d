/*
 * Wraps a ServerException in a BaseCrmException subtype, passing it to the base constructor
 * unchanged.
 */
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Network.Api;

namespace Solrivex.Features.AlbumHl.Services
{
    public class PreviousPrizeNotCollectedException : BaseCrmException
    {
        public PreviousPrizeNotCollectedException(ServerException ex)
            : base(ex) { }
    }
}
