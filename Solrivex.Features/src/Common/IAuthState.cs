/*
 * Logout state check, asynchronous pre-logout step, logout cancel and relogin.
 */
using System.Threading.Tasks;

namespace Solrivex.Features.Common
{
    public interface IAuthState
    {
        bool IsLogouted();

        Task BeforeLogout();

        void CancelLogout();

        void Relogin();
    }
}
