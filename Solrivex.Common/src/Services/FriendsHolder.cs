/*
 * Caches the friends list and records when it was last assigned; DateTime.MinValue marks the
 * never-loaded state, so assigning even null sets IsLoaded, while ResetData restores the unloaded
 * state.
 */
using System;
using System.Collections.Generic;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Common.Services
{
    public class FriendsHolder : IFriendsHolder, IRefreshSupport
    {
        private IReadOnlyList<UserDTO> _friends;

        public FriendsHolder()
        {
            LastRefresh = DateTime.MinValue;
        }

        public IReadOnlyList<UserDTO> Friends
        {
            get => _friends; set
            {
                _friends = value;
                LastRefresh = DateTime.Now;
            }
        }

        public bool IsLoaded => LastRefresh != DateTime.MinValue;
        public DateTime LastRefresh { get; private set; }

        public void ResetData()
        {
            _friends = null;
            LastRefresh = DateTime.MinValue;
        }
    }
}
