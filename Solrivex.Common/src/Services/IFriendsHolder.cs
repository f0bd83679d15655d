/*
 * Refreshable holder of the friends list, with a flag for whether it has loaded.
 */
using Solrivex.Network.Api.Common.Dto;
using System.Collections.Generic;

namespace Solrivex.Common.Services
{
    public interface IFriendsHolder: IRefreshSupport
    {
        IReadOnlyList<UserDTO> Friends { get; set; }
        bool IsLoaded { get; }
    }
}
