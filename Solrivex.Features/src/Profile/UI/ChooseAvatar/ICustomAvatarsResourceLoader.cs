/*
 * Loads custom avatars by integer id on top of the popup loader, with calls to check or start
 * loading, an async create and a non-async TryCreate.
 */
using System.Threading.Tasks;
using Solrivex.Features.Common;
using Pulse.Scene;

namespace Solrivex.Features.Profile.UI.ChooseAvatar
{
    public interface ICustomAvatarsResourceLoader : IPopupResourceLoader<int, Node>
    {
        bool IsLoading( int customAvatarId );
        void LoadIfNeeded( int customAvatarId );
        Task<Node> CreateCustomAvatar( int customAvatarId );
        Node TryCreateCustomAvatar( int customAvatarId );   
    }
}
