/*
 * Mode lifecycle with setup, an async Enter that returns a bool, Exit and teardown; a second,
 * contravariant interface enters with a typed parameter.
 */
using System.Threading.Tasks;

namespace Solrivex.Common.Controllers
{
    public interface IControllerMode
    {
        void Initialize();
        void Setup();

        Task<bool> Enter();
        Task Exit();
        
        void TearDown();
        void Destroy();
    }

    public interface IControllerModeWithParametrizedEnter<in TParameter>
    {
        Task<bool> EnterWithParam(TParameter param);
    }
}
