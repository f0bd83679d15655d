/*
 * Declares a settable HighestWinDataDTO State, an Enabled flag and an awaitable Refresh.
 */
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.HighestWin.Services
{
    public interface IHighestWinManager
    {
        bool Enabled { get; }

        HighestWinDataDTO State { get; set; }

        Task Refresh();
    }
}
